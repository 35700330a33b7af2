/*
 * Fills an offer's description page and tab from its display settings, and decides whether the
 * offer window may open by itself. The constructor keeps the window scheme, a per-offer
 * display-status record and the close-confirm icon. When a replaced diamond id is set, it also
 * builds a shop diamond modifier from the offer's resource rewards. Titles, backgrounds and icons
 * resolve in layers: a non-empty A/B test change overrides the scheme value, and the first
 * restriction block whose restrictions pass overrides both. A static last battle result is shared
 * by every instance; it is set from outside and cleared when an after-battle auto show happens.
 */
using System;
using JetBrains.Annotations;
using Sh.Offers.Logic;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Offer;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;

namespace Sh.Offers
{
    public class OfferDisplay
    {
        /// <summary>
        /// Stays null when the settings carry no window scheme. CanShow reports this, and the
        /// display methods read it without a check, so callers test CanShow first.
        /// </summary>
        private readonly OfferWindowScheme _scheme;
        /// <summary>
        /// Keyed by the offer id. It records when the offer was displayed and feeds the first-enter
        /// and once-per-day auto show checks.
        /// </summary>
        private readonly OfferStatusStorageData _statusStorageData;
        private readonly Offer _offer;
        private readonly IOfferLogic _logic;
        /// <summary>
        /// Null unless the display settings have a replaced diamond id.
        /// </summary>
        private readonly OfferShopDiamondModifier _shopDiamondModifier;
        private readonly string _oneShotOfferCloseConfirmIcon;

        /// <summary>
        /// Static, so it is shared by all offers. A non-null value means a battle result was
        /// reported after the last after-battle auto show.
        /// </summary>
        [CanBeNull]
        private static BattleResult _lastBattleResultForAutoShow = null;

        public OfferDisplay(Offer offer, Settings.Offer settings, IOfferLogic logic)
        {
            _logic = logic;
            _offer = offer;
            _statusStorageData = new OfferStatusStorageData(_offer.GetId());
            _oneShotOfferCloseConfirmIcon = settings.Display.CloseConfirmIcon;

            // Without a scheme, _scheme stays null and CanShow returns false for this offer.
            if (settings.Display.HasOfferWindowScheme)
            {
                _scheme = settings.Display.OfferWindowScheme;
            }
	
            if (settings.Display.HasReplacedDiamondId)
            {
                // Adds the resources of every resource reward into one collection for the
                // modifier. Any other reward type is logged and contributes nothing.
                var diamonds = new ResourcesCollection();
                var rewards = offer.GetRewardsForUi(false);
                foreach (var reward in rewards)
                {
                    if (reward.Type == Reward.Types.Type.RESOURCES_REWARD)
                    {
                        var rewardResources = reward.GetExtension(ResourcesReward.Ext);
                        ResourcesCollection res = ResourcesCollection.CreateFromData(rewardResources.Resources);
                        diamonds += res;
                    }
                    else
                    {
                        Logger.Error("OfferDisplay.ctor not resources reward in settings");
                    }
                }
                _shopDiamondModifier = new OfferShopDiamondModifier(offer, settings.Display.ReplacedDiamondId, diamonds);
            }
        }

        /// <summary>
        /// Arms the once-per-day-after-battle auto show for all offers at once; passing null
        /// disarms it.
        /// </summary>
        public static void SetLastBattleResult(BattleResult value)
        {
            _lastBattleResultForAutoShow = value;
        }

        public void Show(OfferDescriptionPage page, bool autoShow)
        {
            // Consumes the shared battle result, so no offer using this auto show type passes
            // CanAutoShow again until another result is set.
            if (autoShow && _scheme.AutoShowType == OfferWindowScheme.Types.AutoShowType.AUTO_SHOW_ONCE_PER_DAY_AFTER_BATTLE)
            {
                _lastBattleResultForAutoShow = null;
            }

            // Recorded before the page is built, so manual opens also count for the WasDisplayed
            // and WasDisplayedThisDay checks.
            _statusStorageData.DisplayedNow();

            // Clears the page first so content from a previously shown offer cannot remain.
            page.Clear();

            var title = GetTitle();
            if (!String.IsNullOrEmpty(title))
            {
                page.SetTitle(Localization.Get(title));
            }

            page.SetBackground(GetBackground());
            
            // For a one-shot offer, once diamond prices are set, the active OfferDialog is hidden
            // before the purchase starts. Otherwise the purchase starts with the dialog left open.
            page.SetBuyButton(Localization.Get(_scheme.BuyText), _offer.GetLocalizedPurchasePrice(), () =>
            {
                if (_offer.IsOneShot() && ShopManager.IsDiamondPricesSet())
                {
                    Main.Instance.GuiManager.TryPerformActionOnActiveDialog<OfferDialog>(dialog =>
                    {
                        dialog.Hide(false);
                    });
                }
                Main.Instance.Session.Offers.PurchaseOffer(_offer);
            });
            page.ShowBuyButton();

            page.SetExpiredTime(_offer.IsOneShot(), _offer.GetDeadTime());

            // The offer logic adds its own content before the generic custom display data and the
            // old price.
            _logic.ShowCustomInPage(_offer, page);
            
            var customDisplayData = CreateCustomDisplay();
            if (customDisplayData != null)
            {
                page.SetCustomDisplay(customDisplayData);
            }

            ShowOldPrice(page);
        }

        /// <summary>
        /// Shows a crossed-out style old price only when a description lid is set. SKU info takes
        /// precedence over the multiplier. A multiplier of zero or below, or an empty resolved
        /// price, leaves the page without an old price.
        /// </summary>
        private void ShowOldPrice(OfferDescriptionPage page)
        {
            if (string.IsNullOrEmpty(_scheme.OldPriceDescriptionLid))
            {
                return;
            }
            
            string remotePrice = null;
            if (_scheme.HasOldPriceSkusInfo)
            {
                var skuInfo = new RealPurchase(_scheme.OldPriceSkusInfo);
                remotePrice = ShopManager.DiamondPrices.GetPrice(skuInfo);
                if (!string.IsNullOrEmpty(remotePrice))
                {
                    page.SetOldPrice(Localization.Get(_scheme.OldPriceDescriptionLid), remotePrice);
                }
            }
            else if(_scheme.OldPriceMultiplier > 0)
            {
                remotePrice = GetOldPrice(_offer.GetProductInfo(), _scheme.OldPriceMultiplier);
                if (!string.IsNullOrEmpty(remotePrice))
                {
                    page.SetOldPrice(Localization.Get(_scheme.OldPriceDescriptionLid), remotePrice);
                }
            }
        }

        /// <summary>
        /// Returns null when there is no product info, or when CultureDependedPrice reports through
        /// its out flag that it could not build the multiplied price.
        /// </summary>
        private static string GetOldPrice(ProductsDidFinishedInfo productInfo, double multiplier)
        {
            if (productInfo == null)
            {
                return null;
            }
            
            bool result;
            var oldPrice = new CultureDependedPrice(productInfo.GetLocalizedPrice(), (float) multiplier, out result);
            return result ? oldPrice.ToString() : null;
        }
        
        /// <summary>
        /// The tab shows the small icon resolved through the same layering as the page, plus the
        /// expiry time.
        /// </summary>
        public void Show(OfferPageControlTab tab)
        {
            tab.SetIcon(GetSmallIcon(), true);
            tab.SetExpiredTime(_offer.IsOneShot(), _offer.GetDeadTime());
        }

        public bool CanShow()
        {
            return _scheme != null;
        }

        /// <summary>
        /// Checks run in order: a scheme exists, the base environment checks pass, and status
        /// storage exists. A one-shot offer then auto-shows whatever its AutoShowType is; any other
        /// offer is decided by that type.
        /// </summary>
        public bool CanAutoShow()
        {
            if (!CanShow())
            {
                return false;
            }

            if (!BaseAutoShowChecks())
            {
                return false;
            }

            if (_statusStorageData == null)
            {
                return false;
            }

            if (_offer.IsOneShot())
            {
                return true;
            }
            
            switch (_scheme.AutoShowType)
            {
                case OfferWindowScheme.Types.AutoShowType.AUTO_SHOW_NEVER:
                    return false;
                case OfferWindowScheme.Types.AutoShowType.AUTO_SHOW_ON_FIRST_ENTER:
                    return !_statusStorageData.WasDisplayed();
                // For example, a battle result set earlier today, with no display recorded today,
                // returns true; a second display the same day returns false.
                case OfferWindowScheme.Types.AutoShowType.AUTO_SHOW_ONCE_PER_DAY_AFTER_BATTLE:
                    return _lastBattleResultForAutoShow != null && !_statusStorageData.WasDisplayedThisDay();
            }
            
            // An AutoShowType not handled by the switch is logged and treated as never
            // auto-showing.
            Logger.Error("OfferDisplayType.CanAutoShowDialog wrong autoShowType " + _scheme.AutoShowType);
            return false;
        }
        
        /// <summary>
        /// Auto show is allowed only in a normal location, outside any tutorial or subtutorial
        /// scheduling, on the main screen, and with no dialog active or queued.
        /// </summary>
        private bool BaseAutoShowChecks()
        {
            if (Game.IsNotOurNormalLocation())
            {
                return false;
            }

            TutorialManager tutorial = Main.Instance.Session.Tutorial;
            if (tutorial.IsUnderAnyTutorial() || tutorial.IsSubtutorialSchedulingNow())
            {
                return false;
            }

            if (!Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
            {
                return false;
            }

            if (Main.Instance.GuiManager.HasActiveDialogs() || Main.Instance.GuiManager.DialogsQueue.HasQueuedDialogs())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the modifier only when its diamond id matches the requested one; otherwise, or
        /// with no modifier, it returns null.
        /// </summary>
        [CanBeNull]
        public OfferShopDiamondModifier GetShopDiamondModifier(int diamondId)
        {
            if (_shopDiamondModifier != null && _shopDiamondModifier.GetDiamondId() == diamondId)
            {
                return _shopDiamondModifier;
            }
            return null;
        }
        
        /// <summary>
        /// Resolution example: with empty A/B changes, the scheme icon is the default, but a
        /// matching restriction block with a non-empty MainScreenIcon replaces it.
        /// </summary>
        public string GetScreenIcon()
        {
            var changes = GetChanges();
            var defaultIcon = changes == null || string.IsNullOrEmpty(changes.MainScreenIcon)
                ? _scheme.MainScreenIcon
                : changes.MainScreenIcon;
            return GetRestrictionedDisplayString(block => block.MainScreenIcon, defaultIcon);
        }

        private string GetBackground()
        {
            var changes = GetChanges();
            var defaultBackground = changes == null || string.IsNullOrEmpty(changes.Background)
                ? _scheme.Background
                : changes.Background;
            return GetRestrictionedDisplayString(block => block.Background, defaultBackground);
        }
        
        private string GetSmallIcon()
        {
            OfferAbTestElement.Types.Changes changes = GetChanges();
            string defaultSmallIcon = changes == null || string.IsNullOrEmpty(changes.SmallIcon) 
                ? _scheme.SmallIcon 
                : changes.SmallIcon;
            return GetRestrictionedDisplayString(block => block.SmallIcon, defaultSmallIcon);
        }

        /// <summary>
        /// The A/B state is read with an end-time check against the offer's activation time, and
        /// the offer maps that state to its changes. The changes may be null.
        /// </summary>
        private OfferAbTestElement.Types.Changes GetChanges()
        {
            ABTestingIntFeature offerViewFeature = Main.Instance.Session.ABTesting.OfferView;
            var nowState = offerViewFeature.GetStateWithCheckEndTime(_offer.GetActivationTime());
            return _offer.GetChanges(nowState);
        }

        [NotNull]
        private string GetTitle()
        {
            return GetRestrictionedDisplayString(block => block.Title, _scheme.Title);
        }

        /// <summary>
        /// The extractor picks one field from the first matching restriction block. An empty or
        /// missing field falls back to defaultValue.
        /// </summary>
        [NotNull]
        private string GetRestrictionedDisplayString(Func<OfferWindowScheme.Types.DisplayByRestrictions, string> extractor, 
            string defaultValue)
        {
            var inner = GetRestrictionedDisplaySettings();
            var innerString = inner == null ? null : extractor(inner);
            return string.IsNullOrEmpty(innerString) ? defaultValue : innerString;
        }

        /// <summary>
        /// Blocks are tested in list order with the simple restriction context. The first block
        /// that passes wins, and null means the list is empty or no block passed.
        /// </summary>
        [CanBeNull]
        private OfferWindowScheme.Types.DisplayByRestrictions GetRestrictionedDisplaySettings()
        {
            if (_scheme.DisplayByRestrictionsNullOrEmpty)
            {
                return null;
            }

            for (int i = 0; i < _scheme.DisplayByRestrictionsList.Count; i++)
            {
                var restrictionsCollection = new RestrictionsCollection(_scheme.DisplayByRestrictionsList[i].RestrictionsList);
                if (restrictionsCollection.Check(RestrictionContext.Simple))
                {
                    return _scheme.DisplayByRestrictionsList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Read from the display settings once, in the constructor.
        /// </summary>
        [NotNull]
        public string GetCloseConfirmIcon()
        {
            return _oneShotOfferCloseConfirmIcon;
        }
        
        private IOfferCustomDisplayData CreateCustomDisplay()
        {
            return CustomDisplayDataFactory.Create(_offer);
        }

        /// <summary>
        /// Maps the offer's custom display scheme type to a display data object. A null result
        /// leaves the page without custom display.
        /// </summary>
        private static class CustomDisplayDataFactory
        {
            public static IOfferCustomDisplayData Create(Offer offer)
            {
                // UNKNOWN_CUSTOM_DYSPLAY means no custom display. A type missing from the switch
                // below also yields null.
                if (offer.Settings.Display.CustomSchemeType == Settings.OfferDisplay.Types.Type.UNKNOWN_CUSTOM_DYSPLAY)
                {
                    return null;
                }

                switch (offer.Settings.Display.CustomSchemeType)
                {
                    case Settings.OfferDisplay.Types.Type.INSTANT_UPGRADE_4_ROOMS_DISPLAY:
                        return CreateInstantUpgradeRoom(offer.Settings);
                    case Settings.OfferDisplay.Types.Type.BOSS_EQUIPMENT_DISPLAY:
                        return CreateBossEquipment(offer.Settings);
                    case Settings.OfferDisplay.Types.Type.REWARDS_WITH_SELECTION_DISPLAY:
                        return CreateRewardsWithSelection(offer);
                    case Settings.OfferDisplay.Types.Type.SPECIAL_PREMIUM_DISPLAY:
                        return CreateSpecialPremium(offer);
                }
                return null;
            }
            
            [CanBeNull]
            private static IOfferCustomDisplayData CreateInstantUpgradeRoom([NotNull] Settings.Offer offer)
            {
                var offerExtension = offer.GetExtension(InstantUpgradeRoomsOffer.Ext);
                var displayExtension = offer.Display.GetExtension(InstantUpgrade4RoomsOfferDisplay.Ext);
                return new OfferInstantUpgradeCustomDisplayData(offerExtension, displayExtension);
            }

            [CanBeNull]
            private static IOfferCustomDisplayData CreateBossEquipment([NotNull] Settings.Offer offer)
            {
                var displayExtension = offer.Display.GetExtension(BossEquipmentOfferDisplay.Ext);
                return new OfferBossEquipmentCustomDisplayData(displayExtension);
            }
            
            [CanBeNull]
            private static IOfferCustomDisplayData CreateRewardsWithSelection([NotNull] Offer offer)
            {
                // The current purchase must be a RewardsWithSelectionOfferPurchase. Any other type
                // is logged and yields no custom display.
                var purchase = offer.GetCurrentPurchase() as RewardsWithSelectionOfferPurchase;
                if (purchase == null)
                {
                    Logger.Error("CustomDisplayDataFactory.CreateRewardsWithSelection: purchase is not SelectRewardOfferPurchase");
                    return null;
                }

                var displayExtension = offer.Settings.Display.GetExtension(RewardsWithSelectionOfferDisplay.Ext);
                return new OfferRewardWithSelectionCustomDisplayData(displayExtension, purchase);
            }
            
            [CanBeNull]
            private static IOfferCustomDisplayData CreateSpecialPremium([NotNull] Offer offer)
            {
                // The premium reward is only checked for existence; the display data is created
                // without it.
                var premiumReward = OfferRewardsLogic.Instance.TryExtractPremium(offer);
                if (premiumReward == null)
                {
                    Logger.Error("CustomDisplayDataFactory.CreateSpecialPremium: premiumReward == null");
                    return null;
                }
                return new OfferSpecialPremiumCustomDisplayData();
            }
        }
    }
}
