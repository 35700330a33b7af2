/*
 * Sells a diamond package priced by a RealPurchase rather than a resource collection. When the
 * session holds an offer modifier for this diamond id, the real purchase, the shown price and the
 * server path all come from that offer. GetBonusDiamonds then reports how many diamonds the offer
 * adds. Without an offer, a RealPurchase is built from the Diamond record. In a NormalShop no
 * dialog appears and the purchase completes at once; other shops show a resources info dialog with
 * a purchase button.
 */
using Sh.Offers;
using Sh.Rewards;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;

namespace Sh
{
    public class DiamondGoodEntity : BaseShopGoodEntity<DiamondGood, DiamondGoodEntity>
    {
        private Diamond _diamond;

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override DiamondGood GetExtension(ShopGood shopGood)
        {
            return shopGood.GetExtension(DiamondGood.Ext);
        }

        private OfferShopDiamondModifier GetOfferModifier()
        {
            // Looked up on every call rather than cached, so a change in the session's offers
            // shows up on the next call. Null means no offer for this diamond.
            return Main.Instance.Session.Offers.GetShopDiamondModifier(GetDiamondId());
        }

        public int GetBonusDiamonds()
        {
            if (GetOfferModifier() == null)
            {
                return 0;
            }

            ResourcesCollection basePrice = ResourcesCollection.CreateFromData(GetDiamond().Value);
            // Example: a base value of 100 diamonds and an offer total of 120 gives 20 bonus
            // diamonds.
            return GetOfferModifier().GetTotalDiamonds() - basePrice[ResourceType.DIAMOND];
        }

        public override int GetCount()
        {
            // Uses the first value's amount, for example 500 for a package holding 500 diamonds. A
            // record with no values counts as 1.
            return GetDiamond().Value.ValuesNullOrEmpty ? 1 : GetDiamond().Value.ValuesList[0].Value;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Diamond;
        }

        private Diamond GetDiamond()
        {
            return _diamond ?? (_diamond = DataHelper.Diamonds.GetDiamond(ShopGoodExtension.DiamondId));
        }

        public int GetDiamondId()
        {
            return GetDiamond().Id;
        }
        public string GetLocalizedName()
        {
            Diamond result = GetDiamond();
            return result != null ? Localization.Get(result.Name) : string.Empty;
        }

        public string GetLocalizedDescription()
        {
            Diamond result = GetDiamond();
            if (result != null && !string.IsNullOrEmpty(result.Description))
            {
                return Localization.Get(result.Description);
            }

            return string.Empty;
        }

        public override RealPurchase GetRealPurchase()
        {
            return GetOfferModifier() != null ? GetOfferModifier().GetPurchase() : new RealPurchase(GetDiamond());
        }

        public IIconApplier GetIconApplier()
        {
            return new DynamicIconApplier(GetDiamond().Icon);
        }

        public override bool HasInfoButton()
        {
            return false;
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            // The base returns null, so in a NormalShop TryPurchaseWithResult skips the dialog and
            // completes the purchase directly.
            if (GetShop() is NormalShop)
            {
                return base.ShowDefaultPurchaseInfo();
            }

            RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
            dialog.Init(new PurchaseDiamondInfoProvider(this));
            dialog.ShowPurchaseButton();
            return dialog;
        }

        public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
            priceView.SetPrice(GetRealPurchase(), null);
        }

        protected override void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
        {
            button.SetPrice(GetRealPurchase());
        }

        private class PurchaseAction : Sh.PurchaseAction
        {
            private readonly DiamondGoodEntity _shopGood;

            public PurchaseAction(DiamondGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
                // Offer purchases go through the modifier. Otherwise the shop processes a
                // RealPurchase of the plain diamond record.
                if (_shopGood.GetOfferModifier() != null)
                {
                    _shopGood.GetOfferModifier().Purchase();
                }
                else
                {
                    RealPurchase price = new RealPurchase(_shopGood.GetDiamond());
                    _shopGood.GetShop().ProcessRealPurchaseGood(_shopGood, price);
                }
            }

            public override void ApplyChangesAfterPurchase()
            {
            }
        }
    }
}
