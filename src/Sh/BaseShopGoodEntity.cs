/*
 * Supplies the shared behaviour of the typed shop goods. A static Create builds the concrete
 * subclass, and Init reads the price, visibility restrictions, id, typed extension and purchase
 * strategy from one ShopGood record. A purchase starts in TryPurchase or TryPurchaseWithResult.
 * These either show the subclass's info dialog and attach a buy component to it, or go straight to
 * TryCompletePurchase. TryCompletePurchase asks the owning shop for permission and then hands the
 * subclass's purchase action to the stored strategy. Price checks, button prices and visibility
 * all go through the virtual GetPrice and the owning IShop, so subclasses change them by
 * overriding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Restrictions;
using Sh.Rewards;
using Sh.Settings;
using Sh.Storage;
using Sh.Tutorial;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using Google.ProtocolBuffers;
using UnityEngine;
using Sh.UI.Helpers;

namespace Sh
{
    public abstract class BaseShopGoodEntity<TProtoMessage, TShopGoodEntity> : BaseShopGoodEntity
        where TProtoMessage : IMessageLite
        where TShopGoodEntity : BaseShopGoodEntity<TProtoMessage, TShopGoodEntity>, new()
    {
        private ShopGoodId _id;
        protected ShopGood ShopGood;
        protected TProtoMessage ShopGoodExtension;
        /// <summary>
        /// Parsed once in Init. Internal callers use GetPrice() instead of this field, so an
        /// override such as the chest's A/B price applies to every check and view.
        /// </summary>
        private ResourcesCollection _price;
        /// <summary>
        /// Null when the ShopGood lists no visibility restrictions; IsVisibleGood passes it to the
        /// shop as it is.
        /// </summary>
        protected RestrictionsCollection VisibilityRestrictions;
        /// <summary>
        /// Protected and mutable so a subclass can swap in another strategy for one purchase and
        /// restore it afterwards.
        /// </summary>
        protected IPurchaseStrategy PurchaseStrategy;
        private IShop _shop;

        public static IShopGoodEntity Create(ShopGood shopGood, IShop shop)
        {
            // An instance made with new() alone stays uninitialized, because Init is private and
            // only Create runs it.
            var entity = new TShopGoodEntity();
            entity.Init(shopGood, shop);
            return entity;
        }

        private void Init(ShopGood shopGood, IShop shop)
        {
            // Assigned first because the price and id below are read from it. _shop is set last,
            // so GetShop() still returns null while GetExtension runs; the strategy is built
            // through the shop parameter instead.
            ShopGood = shopGood;
            _price = ResourcesCollection.CreateFromData(ShopGood.Resources);
            VisibilityRestrictions = !shopGood.VisibilityRestrictionsNullOrEmpty ? new RestrictionsCollection(shopGood.VisibilityRestrictionsList) : null;
            _id = new DefaultShopGoodId(ShopGood.Id);
            ShopGoodExtension = GetExtension(shopGood);
            PurchaseStrategy = shop.CreatePurchaseStrategy(shopGood);

            _shop = shop;
        }

        public override IShop GetShop()
        {
            return _shop;
        }

        protected abstract IPurchaseAction CreatePurchaseAction();

        public sealed override bool TryCompletePurchase()
        {
            // Short-circuits: when the shop refuses, no purchase action is created and the
            // strategy is never called.
            return GetShop().CanPerformPurchase(this)
                   && PurchaseStrategy.TryPerformPurchase(this, CreatePurchaseAction());
        }

        protected abstract TProtoMessage GetExtension(ShopGood shopGood);

        protected virtual Type GetTypeOfBuyComponent()
        {
            return typeof(BuyShopGoodEntityComponent);
        }
        protected void TryAddBuyComponentToPurchaseInfo(IPurchaseInfoDialog purchaseInfo)
        {
            // A null dialog, or one that is not a MonoBehaviour, leaves nothing to attach to and
            // ends here. HandleInfoButton relies on this when no dialog was shown.
            MonoBehaviour purchaseInfoMonoBehaviour = purchaseInfo as MonoBehaviour;
            if (purchaseInfoMonoBehaviour == null)
            {
                return;
            }

            // The type comes from GetTypeOfBuyComponent. If an override returns a type not derived
            // from BuyShopGoodEntityComponent, the component is still added, but the cast yields
            // null and nothing is wired.
            BuyShopGoodEntityComponent buyComponent = purchaseInfoMonoBehaviour.gameObject.AddComponent(GetTypeOfBuyComponent()) as BuyShopGoodEntityComponent;
            if (buyComponent == null)
            {
                return;
            }

            buyComponent.SetShopGoodEntity(this);
            buyComponent.SetHandlerToPurchaseButton(purchaseInfo.GetPurchaseButton());
            BuyShopGoodEntityButton purchaseButton = purchaseInfo.GetPurchaseButton();
            if (purchaseButton != null)
            {
                SetPriceToPurchaseButton(purchaseButton);
            }
        }

        protected virtual void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
        {
            // Only the first resource is shown. An empty price gives the default pair, that is the
            // default ResourceType with 0.
            KeyValuePair<ResourceType, int> firstPrice = GetPrice().FirstOrDefault();
            button.SetPrice(firstPrice.Key, firstPrice.Value);
        }

        public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
            priceView.SetPrice(GetPrice());
        }

        public override string GetLocalizedDiscount()
        {
            if (!ShopGood.HasDiscountView)
            {
                return null;
            }

            string discountLid = ShopGood.DiscountView.DiscountAndroidLid;
            return !string.IsNullOrEmpty(discountLid) ? Localization.Get(discountLid) : null;
        }

        public sealed override void TryPurchase()
        {
            TryPurchaseWithResult();
        }

        public override IPurchaseInfoDialog TryPurchaseWithResult()
        {
            // The base returns null here, so a subclass without its own dialog buys at once. When
            // a dialog is shown, the purchase instead waits for its buy button.
            IPurchaseInfoDialog purchaseInfo = ShowDefaultPurchaseInfo();
            if (purchaseInfo != null)
            {
                TryAddBuyComponentToPurchaseInfo(purchaseInfo);
            }
            else
            {
                TryCompletePurchase();
            }

            return purchaseInfo;
        }

        public override RealPurchase GetRealPurchase()
        {
            return null;
        }

        public override bool HasInfoButton()
        {
            return true;
        }

        public override bool HasOwnInfoButtonHandler()
        {
            // ChestGoodEntity reports Misc for animal-looking chests, so those answer false here.
            return GetShopGoodType() == ShopGoodContentType.Chest;
        }

        public override void HandleInfoButton()
        {
            IPurchaseInfoDialog purchaseInfo = ShowDefaultPurchaseInfo();
            TryAddBuyComponentToPurchaseInfo(purchaseInfo);
        }

        public override bool HasMarkAsNewSeconds()
        {
            return ShopGood.HasMarkAsNewSeconds;
        }

        public override int GetMarkAsNewSeconds()
        {
            return ShopGood.MarkAsNewSeconds;
        }

        protected virtual IPurchaseInfoDialog ShowDefaultPurchaseInfo()
        {
            return null;
        }

        public override ShopGoodId GetId()
        {
            return _id;
        }

        public override CategoryType GetCategory()
        {
            return ShopGood.Category;
        }

        public override string GetTutorialShopGoodObjectName()
        {
            return TutorialActionBuyShopGood.GetTutorialShopGoodObjectName(GetCategory(), GetId().AsInt());
        }

        public override ResourcesCollection GetPrice()
        {
            return _price;
        }

        public override Rarity? GetFakeRarity()
        {
            return ShopGood.HasFakeRarity ? ShopGood.FakeRarity : (Rarity?) null;
        }

        public override bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess)
        {
            // A null price counts as affordable, and no dialog is shown.
            if (GetPrice() == null)
            {
                return true;
            }

            CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(GetPrice(), null);
            return ComplexChecker.CheckAndShowDialog(checker, onSuccess);
        }

        public override bool PriceContainsOnlyDiamonds()
        {
            // True only when the price has exactly one entry and it is a positive diamond amount.
            // For example, a price of 50 diamonds gives true, while 50 diamonds plus any second
            // resource gives false because Count is 2.
            return GetPrice() != null && GetPrice().Count == 1 && GetPrice()[ResourceType.DIAMOND] > 0;
        }

        public override bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess)
        {
            if (GetPrice() == null)
            {
                return true;
            }

            CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(GetPrice(), null);
            // Only diamond-only prices take the dialog path. Any other price is checked without a
            // dialog, and onSuccess is not passed on.
            return PriceContainsOnlyDiamonds() ? ComplexChecker.CheckAndShowDialog(checker, onSuccess) : ComplexChecker.Check(checker);
        }

        public override bool IsNewGood()
        {
            return ShopManager.NewGoods.IsNewGood(this);
        }

        public virtual bool IsCanClaimGood()
        {
            return false;
        }

        public override bool CanBuy()
        {
            return IsVisibleGood();
        }

        public override bool PurchaseExpired()
        {
            return GetShop().IsExpired();
        }

        public override bool IsVisibleGood()
        {
            // Both the restriction check and the shop's custom logic must pass.
            bool visible = GetShop().CheckRestrictions(this, VisibilityRestrictions);
            return visible && GetShop().IsShopGoodVisibleByCustomLogic(this);
        }

        public override bool IsBestChoice()
        {
            return ShopGood.IsBestChoice;
        }

        public override int GetGroupId()
        {
            return ShopGood.GroupId;
        }
    }
}
