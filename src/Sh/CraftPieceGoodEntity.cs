/*
 * Sells a stack of craft pieces. The extension gives the piece id and Count, the piece is looked
 * up once and cached, and buying shows a craft piece info dialog first. Its PurchaseAction adds a
 * stored craft piece candidate of that Count to the location storage. It then shows a message with
 * the localized piece name and the count.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh
{
    public class CraftPieceGoodEntity : BaseShopGoodEntity<CraftPieceGood, CraftPieceGoodEntity>
    {
        private CraftPiece _craftPiece;
        private StoredCraftPiece _storedCraftPiece;

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override CraftPieceGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(CraftPieceGood.Ext);
        }

        public override int GetCount()
        {
            // The stack size comes straight from the extension, unlike the fixed 1 used by chests
            // and equipment.
            return ShopGoodExtension.Count;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            CraftPieceInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<CraftPieceInfoDialog>();
            dialog.Init(this);
            return dialog;
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.CraftPiece;
        }
        public StoredCraftPiece GetStoredCraftPieceCandidate()
        {
            // Built on first use from GetCraftPiece and the extension's Count, then cached.
            return _storedCraftPiece ?? (_storedCraftPiece = StoredItemFactory.CreateCraftPieceCandidate(GetCraftPiece(), ShopGoodExtension.Count));
        }

        public CraftPiece GetCraftPiece()
        {
            // Cached after the first non-null lookup by PieceId; a null result is looked up again
            // next time.
            return _craftPiece ?? (_craftPiece = DataHelper.Craft.GetCraftPiece(ShopGoodExtension.PieceId));
        }

        private class PurchaseAction : Sh.PurchaseAction
        {
            private readonly CraftPieceGoodEntity _shopGood;

            public PurchaseAction(CraftPieceGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
            }

            public override void ApplyChangesAfterPurchase()
            {
                // Logs the item id and index under the STORAGE_OPERATION tag before the add, so
                // storage changes can be traced.
                StoredCraftPiece storedCraftPieceCandidate = _shopGood.GetStoredCraftPieceCandidate();
                Logger.LogFormat("[STORAGE_OPERATION] ADD (applayChangesAfterPurchase) craft piece good item {0}, index {1}", storedCraftPieceCandidate.GetItemId(), storedCraftPieceCandidate.Index);
                Game.Instance.Location.Storage.Add(storedCraftPieceCandidate);
            }

            public override void NotifyAboutPurchase()
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Shop.Complete.Purchase.CraftPiece", Localization.Get(_shopGood.GetCraftPiece().Name), _shopGood.ShopGoodExtension.Count));
            }
        }
    }
}
