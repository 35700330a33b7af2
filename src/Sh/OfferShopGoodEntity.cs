/*
 * Wraps an offer as a shop good so it can sit among the regular goods of the normal shop. Price
 * members return empty or neutral values because payment goes through the offer's real purchase.
 * Both visibility and buyability depend only on the offer not being dead by its custom logic.
 * Buying hides the shop dialog and opens the offer dialog, and closing that dialog puts the
 * location back into the shop state. Name, icon and category come from the OfferShopGood data,
 * while the timer and bonus texts come from the offer's display settings.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.LocationState;
using Sh.Offers;
using Sh.Rewards;
using Sh.Settings;
using Sh.Utils.Log;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Offer;
using Sh.UnityUI.Portal;
using static Sh.UnityUI.ShopGoodCommon;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Offer = Sh.Offers.Offer;

namespace Sh
{
    /// <summary>
    /// Витрина для оферов:
    /// - показывает оффер
    /// - реализует те же базовые методы, что и обычная витрина
    /// - при попытке купить, выключает витрину и показывает оффер
    /// </summary>
    public class OfferShopGoodEntity : IMiscGoodEntity, IShopGoodEntity
    {
        private readonly ShopGoodId _id;
        private readonly Offer _offer;
        private readonly OfferShopGood _shopGoodData;

        public OfferShopGoodEntity(Offer offer, OfferShopGood shopGoodData)
        {
            _offer = offer;
            _shopGoodData = shopGoodData;
            // The id is built once from the offer's id, so GetId and the tutorial object name stay
            // the same for the entity's lifetime.
            _id = new OfferShopGoodId(offer.GetId());
        }

        #region ShopGood implementation

        public IShop GetShop()
        {
            return ShopManager.GetShop<NormalShop>();
        }

        public void TryPurchase()
        {
            // CanBuy is the same check as IsVisibleGood, so an offer that died after the card was
            // shown is refused here with a logged error and no dialog changes.
            if (!CanBuy())
            {
                Logger.Error("OfferShopGoodEntity.TryPurchase cannot buy");
                return;
            }
            
            // The shop dialog is hidden before the offer dialog opens; the close callback added
            // below is what brings the shop back afterwards.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ShopDialog>(shopDialog => shopDialog.Hide(false));
            var offerDialog = Main.Instance.GuiManager.ShowDialog<OfferDialog>();
            offerDialog.ShowOffer(_offer, false);
            // Closing the offer dialog, whether the offer was bought or not, leads to
            // TryReopenShop.
            offerDialog.AddCloseCallback(TryReopenShop);
        }

		/// <summary>
		/// No purchase-info dialog exists for offer goods, so callers of this method get null and
		/// must handle it.
		/// </summary>
		public IPurchaseInfoDialog TryPurchaseWithResult ()
		{
			return null;
		}

        private void TryReopenShop()
        {
            // When there is no game instance the shop is simply not reopened.
            if (Game.Instance != null)
            {
                Game.Instance.Location.SetState(new MainStateShop());
            }
        }

        public bool HasInfoButton()
        {
            return false;
        }

        public bool HasOwnInfoButtonHandler()
        {
            return false;
        }

        public void HandleInfoButton()
        {
        }

        public CategoryType GetCategory()
        {
            return _shopGoodData.Category;
        }

        public bool IsInCategory(CategoryType categoryType)
        {
            // A good whose own category is ALL_CATEGORIES matches every requested category;
            // otherwise it matches only its exact category.
            return GetCategory() == categoryType || GetCategory() == CategoryType.ALL_CATEGORIES;
        }

        public ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.Misc;
        }

        public string GetTutorialShopGoodObjectName()
        {
            // For example, an id whose AsInt() is 42 gives the object name "offer_shopgood_42".
            return $"offer_shopgood_{GetId().AsInt()}";
        }

        public bool HasMarkAsNewSeconds()
        {
            return false;
        }

        public int GetMarkAsNewSeconds()
        {
            return 0;
        }

        public ShopGoodId GetId()
        {
            return _id;
        }

        /// <summary>
        /// The price is empty because the cost lives in the real purchase, and the resource checks
        /// below always return true without showing a dialog.
        /// </summary>
        public ResourcesCollection GetPrice()
        {
            return ResourcesCollection.CreateEmpty();
        }

        public RealPurchase GetRealPurchase()
        {
            return _offer.GetPurchase();
        }

        public int GetCount()
        {
            return 1;
        }

        public bool IsVisibleGood()
        {
            return !_offer.IsDeadByCustomLogic();
        }

        public bool CanBuy()
        {
            return IsVisibleGood();
        }

        public bool PurchaseExpired()
        {
            return false;
        }

        public bool IsBestChoice()
        {
            return false;
        }

        public bool IsNewGood()
        {
            return false;
        }

        public int GetGroupId()
        {
            return 0;
        }

        public Rarity? GetFakeRarity()
        {
            return null;
        }

        public bool ContainsResources(ResourceType resourceType)
        {
            // True if any of the offer's UI rewards contains the resource type; an offer with no
            // rewards gives false.
            return _offer.GetRewardsForUi(false).Any(reward => RewardsHelper.RewardContainsResources(reward, resourceType, true));
        }

        public bool PriceContainsOnlyDiamonds()
        {
            return false;
        }

        public bool CheckForHasEnoughResourcesAndShowDialog(System.Action onSuccess)
        {
            return true;
        }

		public bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(System.Action onSuccess)
        {
            return true;
        }
        
        public void PreparePortalPriceView(PortalShopGoodPriceView priceView)
        {
        }

        public bool LockedForSale()
        {
            return false;
        }

        #endregion

        public string GetLocalizedDiscount()
        {
            return null;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(_shopGoodData.NameLid);
        }
        
        public string GetIconName()
        {
            return _shopGoodData.Icon;
        }
        
        public BackgroundStateView GetBackgroundState()
        {
            // The card is greyed while a diamond purchase is in progress.
            return ShopManager.DiamondPurchaseInProgress ? BackgroundStateView.Disabled : BackgroundStateView.Default;
        }

        public IEnumerable<IShopGoodBonusViewState> GetBonusViewStates()
        {
            // Returns null rather than an empty list when the offer has no shop good display, so
            // callers must check for null.
            if (!_offer.Settings.Display.HasShopGood)
            {
                return null;
            }
            
            var bonuses = new List<IShopGoodBonusViewState>();
             
            // The timer is added only for offers that can die by time; the lambda recomputes dead
            // time minus server time each time it is called, so the countdown stays current.
            if (_offer.CanDieByTime())
            {
                bonuses.Add(StateLeftTime.CreateForOffer(() => _offer.GetDeadTime() - GameTime.ServerTime,
                    color: new Color(1f, 101f / 255f, 25f / 255f),
                    expiredColor: new Color(53f / 255f, 53f / 255f, 53f / 255f),
                    duration: _offer.Settings.Display.ShopGood.TimeLeftBonusTextDuration));
            }
            
            // Each configured bonus text becomes a fixed text state, added after the timer in list
            // order.
            foreach (var bonusText in _offer.Settings.Display.ShopGood.BonusTextsList)
            {
                bonuses.Add(new StateSetText(bonusText));
            }

            return bonuses;
        }
    }
}
