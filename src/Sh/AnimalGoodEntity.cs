/*
 * Sells an animal for real money. The good's settings extension holds the animal id and the price
 * data. The animal is looked up from game data on each call, and its shop view supplies the
 * localization ids used by the purchase dialog. The price comes from the extension's real purchase
 * record, with an optional old price for the portal view. Buying hands the good and its price to
 * the owning shop, and nothing is applied locally afterwards.
 */
using Sh.Restrictions;
using Sh.Restrictions.Context;

namespace Sh
{
    using System.Collections.Generic;
    using Sh.Settings;
    using Sh.UnityUI;
    using Sh.UnityUI.Dialogs;
    using Sh.UnityUI.GuiSystem;
    using Sh.UnityUI.Portal;
    using static Sh.UnityUI.ShopGoodCommon;
    using BackgroundStateView = Sh.UnityUI.ShopGoodCommon.BackgroundStateView;

    public class AnimalGoodEntity : BaseShopGoodEntity<AnimalGood, AnimalGoodEntity>, IAnimalGoodEntity
    {
        public AnimalGoodEntity()
        {
        }

        protected override IPurchaseAction CreatePurchaseAction()
        {
            return new PurchaseAction(this);
        }

        protected override AnimalGood GetExtension(global::Sh.Settings.ShopGood shopGood)
        {
            return shopGood.GetExtension(AnimalGood.Ext);
        }

        public override RealPurchase GetRealPurchase()
        {
            return new RealPurchase(ShopGoodExtension.RealPurchase);
        }

        public override ShopGoodContentType GetShopGoodType()
        {
            // In the normal shop the animal is listed among miscellaneous goods; in any other shop
            // it gets the Animal type.
            return GetShop() is NormalShop ? ShopGoodContentType.Misc : ShopGoodContentType.Animal;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(GetAnimal().Name);
        }

        public string GetIconName()
        {
            return GetAnimal().Icon;
        }

        public BackgroundStateView GetBackgroundState()
        {
            // Greys the card out while the shop manager has a diamond purchase running.
            return ShopManager.DiamondPurchaseInProgress ? BackgroundStateView.Disabled : BackgroundStateView.Default;
        }

        public override int GetCount()
        {
            return 1;
        }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return false;
        }

        public Animal GetAnimal()
        {
            return DataHelper.Animals.GetById(ShopGoodExtension.AnimalId);
        }

        public override bool HasInfoButton()
        {
            return false;
        }

        protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            AnimalPurchaseInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AnimalPurchaseInfoDialog>();
            dialog.Init(this);
            return dialog;
        }

        protected override void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
        {
            button.SetPrice(GetRealPurchase());
        }

        public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
            // An old price is passed only when the extension marks one, so the view can show the
            // previous price; otherwise it gets null.
            RealPurchase oldPrice = ShopGoodExtension.HasOldPrice ? new RealPurchase(ShopGoodExtension.OldPrice) : null;
            priceView.SetPrice(GetRealPurchase(), oldPrice);
        }

        public IEnumerable<IShopGoodBonusViewState> GetBonusViewStates()
        {
            // Has no bonus states and returns null, not an empty sequence.
            return null;
        }
        
        /// <summary>
        /// This method and the two below fall back to an empty string when the animal or its shop
        /// view is missing.
        /// </summary>
        public string PurchaseHeaderLid()
        {
            AnimalShopGoodView animalShopGoodView = GetAnimalShopGoodView();
            return animalShopGoodView != null ? animalShopGoodView.PurchaseHeaderLid : string.Empty;
        }

        public string PurchaseDescriptionLid()
        {
            AnimalShopGoodView animalShopGoodView = GetAnimalShopGoodView();
            return animalShopGoodView != null ? animalShopGoodView.PurchaseDescriptionLid : string.Empty;
        }

        public string PurchaseButtonLid()
        {
            AnimalShopGoodView animalShopGoodView = GetAnimalShopGoodView();
            return animalShopGoodView != null ? animalShopGoodView.PurchaseButtonLid : string.Empty;
        }

        private AnimalShopGoodView GetAnimalShopGoodView()
        {
            Animal animal = GetAnimal();
            return animal != null ? animal.ShopView : null;
        }
        
        public RestrictionsResult<string> CheckRestrictions()
        {
            // Null when the good has no visibility restrictions; otherwise the result of checking
            // them in the simple context, with descriptions of the conditions not yet met.
            return VisibilityRestrictions == null ? null : VisibilityRestrictions.CheckOrGetNotCompletedDescriptions(RestrictionContext.Simple);
        }

        private class PurchaseAction : global::Sh.PurchaseAction
        {
            private readonly AnimalGoodEntity _shopGood;

            public PurchaseAction(AnimalGoodEntity shopGood)
            {
                _shopGood = shopGood;
            }

            public override void SendPurchaseToServer()
            {
                // Delegates to the shop that owns this good and passes its real-money price.
                _shopGood.GetShop().ProcessRealPurchaseGood(_shopGood, _shopGood.GetRealPurchase());
            }

            public override void ApplyChangesAfterPurchase()
            {

            }
        }
    }
}
