/*
 * Sells a single equipment item described by the extension's EquipmentEntry. Buying always shows
 * an items info dialog first. The nested PurchaseAction then adds a stored equipment candidate of
 * count 1 to the location storage. It also shows a message with that candidate's name.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh
{
    public class EquipmentGoodEntity : BaseShopGoodEntity<EquipmentGood, EquipmentGoodEntity>
    {
        private StoredEquipment _storedEquipment;

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override EquipmentGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(EquipmentGood.Ext);
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            // Returns the shown dialog, so TryPurchaseWithResult waits for the dialog's buy button
            // instead of buying at once.
            ItemsInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
            dialog.Init(this);
            return dialog;
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Equipment;
        }

        public override int GetCount()
        {
            return 1;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        public StoredEquipment GetStoredEquipmentCandidate()
        {
            // Created on first use with count 1 and cached, so the storage add and the purchased
            // message use the same candidate.
            return _storedEquipment ?? (_storedEquipment = StoredItemFactory.CreateEquipmentCandidate(ShopGoodExtension.EquipmentEntry, 1));
        }

        private class PurchaseAction : Sh.PurchaseAction
        {
            private readonly EquipmentGoodEntity _shopGood;

            public PurchaseAction(EquipmentGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
            }

            public override void ApplyChangesAfterPurchase()
            {
                // The item id and index are logged under the STORAGE_OPERATION tag before the add.
                StoredEquipment storedEquipmentCandidate = _shopGood.GetStoredEquipmentCandidate();
                Logger.LogFormat("[STORAGE_OPERATION] ADD (ApplayChangesAfterPurchase) equipment good item {0}, index {1}", storedEquipmentCandidate.GetItemId(), storedEquipmentCandidate.Index);
                Game.Instance.Location.Storage.Add(storedEquipmentCandidate);
            }

            public override void NotifyAboutPurchase()
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Shop.Complete.Purchase.Equipment", _shopGood.GetStoredEquipmentCandidate().GetName()));
            }
        }
    }
}
