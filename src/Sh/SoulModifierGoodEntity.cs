/*
 * Represents a shop good that sets the portal's soul modifier to a fixed value. Buying sends
 * nothing to the server; the purchase action writes the value into the portal and shows a
 * confirmation message. The portal also decides whether the good is visible and whether it counts
 * as active.
 */
using Sh.Settings;
using UnityEngine;


namespace Sh
{
    public class SoulModifierGoodEntity: BaseShopGoodEntity<SoulModifierGood, SoulModifierGoodEntity>
    {
        public SoulModifierGoodEntity()
        {
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override SoulModifierGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(SoulModifierGood.Ext);
        }
        
        protected override Sh.UnityUI.IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.SoulModifierInfoDialog>();
            dialog.Init(this);
            return dialog;
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.SoulModifier;
        }

        public override int GetCount()
        {
            return 1;
        }

        public bool IsActiveSoulModifier()
        {
            // Compares within float.Epsilon, which in practice needs an exact match. For example,
            // 1.5 against a current 1.5 is true, while 1.5 against 1.51 is false.
            return Mathf.Abs(GetSoulModifierValue() - Main.Instance.Session.TravelMap.Portal.GetCurrentSoulModifier()) <= float.Epsilon;
        }

        public float GetSoulModifierValue()
        {
            return ShopGoodExtension.SoulModifier;
        }

        public string GetSoulModifierFormatedString()
        {
            // Prints at most one decimal: 2 becomes "2", 1.5 becomes "1.5" and 1.26 becomes "1.3".
            return string.Format("{0:0.#}", GetSoulModifierValue());
        }

        public string GetName()
        {
            return Localization.Get(ShopGoodExtension.Name);
        }
        
        public override bool IsVisibleGood()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            // The portal hides values it does not offer before the base visibility rules are
            // checked.
            if (!portal.IsSoulModifierVisible(GetSoulModifierValue()))
            {
                return false;
            }
            
            return base.IsVisibleGood();
        }

        public override bool ContainsResources(Settings.ResourceType resourceType)
        {
            return false;
        }

        private class PurchaseAction: Sh.PurchaseAction
        {
            private readonly SoulModifierGoodEntity _shopGood;

            public PurchaseAction(SoulModifierGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            /// <summary>
            /// Left empty, so the purchase reaches no server from this action.
            /// </summary>
            public override void SendPurchaseToServer()
            {
                
            }

            public override void ApplyChangesAfterPurchase()
            {
                // After this runs, IsActiveSoulModifier returns true for this good's value.
                Main.Instance.Session.TravelMap.Portal.SetCurrenSoulModifier(_shopGood.GetSoulModifierValue());
            }
            
            public override void NotifyAboutPurchase()
            {
                // The localized message receives the value in the same one-decimal form as
                // GetSoulModifierFormatedString.
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Shop.Complete.Purchase.SoulModifier", _shopGood.GetSoulModifierFormatedString()));
            }
        }
    }
}
