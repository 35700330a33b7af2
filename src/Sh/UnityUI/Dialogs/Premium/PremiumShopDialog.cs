/*
 * Shows the premium purchase dialog for one premium good and picks one of three content panels for
 * it. Goods not from a NormalShop get the merchant panel, normal-shop goods get the offer panel
 * while their offer is active, and all others get the default panel. Init builds the feature list
 * and calls RefreshView, which redraws the title, panels, icon and price buttons. Button handlers,
 * premium and offer change events and a countdown coroutine all call RefreshView again. Flags set
 * by the offer and merchant buttons let a later refresh or a purchase-complete event close the
 * dialog.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Sh.Offers;
using Sh.Premium;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumShopDialog : BaseDialog
    {
        /// <summary>
        /// Inspector-serialized caption label, price label and loading throbber for one purchase
        /// button, stored inline in the content structs.
        /// </summary>
        [Serializable]
        private struct PriceButton
        {
            [SerializeField] private Text _text;
            [SerializeField] private Text _priceText;
            [SerializeField] private GameObject _throbber;
            
            /// <summary>
            /// Sets the caption and asks ShopManager.DiamondPrices for the purchase's price. An
            /// empty string result shows the throbber in place of the price label; any other
            /// result, null included, shows the label.
            /// </summary>
            public void UpdateView(string text, RealPurchase purchase)
            {
                _text.text = text;
                var price = ShopManager.DiamondPrices.GetPrice(purchase);
                _priceText.text = price;
                if (price == string.Empty) {
                    _throbber.gameObject.SetActive(true);
                    _priceText.gameObject.SetActive(false);
                } else {
                    _throbber.gameObject.SetActive(false);
                    _priceText.gameObject.SetActive(true);
                }
            }
        }
        
        #region IPremiumShopDialogContent__

        /// <summary>
        /// Panel for a normal-shop good without an active offer: a status line or countdown plus
        /// short and long premium buttons.
        /// </summary>
        [Serializable]
        private struct DefaultContent : IPremiumShopDialogContent
        {
            [SerializeField] private GameObject _root;
            
            [SerializeField] private Timer _timer;
            [SerializeField] private Text _timerText;
            [SerializeField] private Text _activatePremiumText;
            [SerializeField] private GameObject _premiumCompleated;
            [SerializeField] private Color _defaultTimeColor;
            [SerializeField] private Color _leftTimeColor;

            [SerializeField] private PriceButton _shortPremiumButton;
            [SerializeField] private PriceButton _longPremiumButton;
            [SerializeField] private GameObject _castleThrobber;
            [SerializeField] private Image _castleImage;
            
            public GameObject CastleThrobber { get { return _castleThrobber; } }
            public Image CastleImage { get { return _castleImage; } }

            /// <summary>
            /// Hides the root and returns at once when not visible, so no premium state or price is
            /// read for hidden panels.
            /// </summary>
            public void SetVisible(bool visible, PremiumGoodEntity shopGood)
            {
                _root.SetActive(visible);
                if (!visible) {
                    return;
                }
                
                var premiumState = Main.Instance.Session.PremiumState;
                var isPremiumActive = premiumState.IsPremiumActive();
                
                // Exactly one of the activate text, the expired marker and the timer is shown.
                // Active premium shows the timer, inactive never-expired premium shows the
                // activate text, and inactive expired premium shows the completed marker.
                _activatePremiumText.gameObject.SetActive(!isPremiumActive && !premiumState.IsPremiumWasExpired());
                _premiumCompleated.gameObject.SetActive(!isPremiumActive && premiumState.IsPremiumWasExpired());
                _timer.gameObject.SetActive(isPremiumActive);
                if (isPremiumActive) {
                    var timeToEnd = premiumState.GetTimeToEnd();
                    _timer.Init(timeToEnd);
                    // The timer switches to _leftTimeColor once the remaining seconds are at or
                    // below the account's RestTimeShowHintToBuy. For example, 3600 left against a
                    // threshold of 86400 picks the left color, while 90000 left keeps the default.
                    _timerText.color = timeToEnd > DataHelper.GetPremiumAccount(premiumState.Id).RestTimeShowHintToBuy ? _defaultTimeColor : _leftTimeColor;
                }
                
                // One localization key serves both buttons; the good's durations, given in
                // seconds, are converted to days so each caption matches its package length.
                var caption = isPremiumActive ? "LID.Premium.RenewPremiumButton" : "LID.Premium.BuyPremiumButton";
                
                var shortPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetSmallPremiumDuration()));
                _shortPremiumButton.UpdateView(shortPremiumCaption, shopGood.GetSmallPremiumRealPurchase());
                
                var longPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetLargePremiumDuration()));
                _longPremiumButton.UpdateView(longPremiumCaption, shopGood.GetLargePremiumRealPurchase());
            }
        }

        /// <summary>
        /// Panel for a normal-shop good whose offer is active; it adds a button for the offer
        /// package next to the short and long ones.
        /// </summary>
        [Serializable]
        private struct OfferContent : IPremiumShopDialogContent
        {
            [SerializeField] private GameObject _root;
            
            [SerializeField] private Text _descriptionLabel;
            [SerializeField] private PriceButton _shortPremiumButton;
            [SerializeField] private PriceButton _longPremiumButton;
            [SerializeField] private PriceButton _offerPremiumButton;
            [SerializeField] private GameObject _castleThrobber;
            [SerializeField] private Image _castleImage;
            
            public GameObject CastleThrobber { get { return _castleThrobber; } }
            public Image CastleImage { get { return _castleImage; } }

            public void SetVisible(bool visible, PremiumGoodEntity shopGood)
            {
                _root.SetActive(visible);
                if (!visible) {
                    return;
                }
                
                var premiumState = Main.Instance.Session.PremiumState;
                var isPremiumActive = premiumState.IsPremiumActive();
                
                // The description and all button captions switch between adding time and
                // activating, based on the current premium state.
                _descriptionLabel.text = Localization.Get(isPremiumActive ? "LID.Premium.AddTime" : "LID.Premium.ActivatePremium");
                
                var caption = isPremiumActive ? "LID.Premium.RenewPremiumButton" : "LID.Premium.BuyPremiumButton";
                
                var shortPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetSmallPremiumDuration()));
                _shortPremiumButton.UpdateView(shortPremiumCaption, shopGood.GetSmallPremiumRealPurchase());
                
                var longPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetLargePremiumDuration()));
                _longPremiumButton.UpdateView(longPremiumCaption, shopGood.GetLargePremiumRealPurchase());

                var offerPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetOfferPremiumDuration()));
                _offerPremiumButton.UpdateView(offerPremiumCaption, shopGood.GetOfferPremiumRealPurchase());
            }
        }
        
        /// <summary>
        /// Panel for goods from any shop other than NormalShop: a single merchant package button
        /// plus the good's localized discount text.
        /// </summary>
        [Serializable]
        private struct MerchantContent : IPremiumShopDialogContent
        {
            [SerializeField] private GameObject _root;
            
            [SerializeField] private Text _descriptionLabel;
            [SerializeField] private PriceButton _buyPremiumButton;
            [SerializeField] private Text _discountLabel;
            [SerializeField] private GameObject _castleThrobber;
            [SerializeField] private Image _castleImage;
            
            public GameObject CastleThrobber { get { return _castleThrobber; } }
            public Image CastleImage { get { return _castleImage; } }

            public void SetVisible(bool visible, PremiumGoodEntity shopGood)
            {
                _root.SetActive(visible);
                if (!visible) {
                    return;
                }
                
                var premiumState = Main.Instance.Session.PremiumState;
                var isPremiumActive = premiumState.IsPremiumActive();
                
                _descriptionLabel.text = Localization.Get(isPremiumActive ? "LID.Premium.AddTime" : "LID.Premium.ActivatePremium");
                
                var caption = isPremiumActive ? "LID.Premium.RenewPremiumButton" : "LID.Premium.BuyPremiumButton";
                
                var shortPremiumCaption = Localization.GetDurationDependent(caption, 
                    DateUtils.GetDaysFromSeconds(shopGood.GetMerchantDuration()));
                _buyPremiumButton.UpdateView(shortPremiumCaption, shopGood.GetMerchantRealPurchase());
                
                _discountLabel.text = shopGood.GetLocalizedDiscount();
            }
        }
        #endregion
        
        [SerializeField] private Text _titleText;
        [SerializeField] private Transform _container;
        [SerializeField] private RectTransform _scrollIcon;
        
        [SerializeField] private PremiumFeatureDescriptionContent _premiumFeaturePrefab;
        
        [SerializeField] private DefaultContent _defaultContent;
        [SerializeField] private OfferContent _offerContent;
        [SerializeField] private MerchantContent _merchantContent;

        /// <summary>
        /// Pending countdown built by RefreshView. It is kept so OnEnable can start it if it was
        /// created while the object was inactive, and so a premium change can stop it.
        /// </summary>
        private IEnumerator _coroutine;
        private PremiumGoodEntity _premiumGoodEntity;

        /// <summary>
        /// Offer state seen by the last RefreshView. It is null until the first refresh, which
        /// forces the first icon load.
        /// </summary>
        private bool? _lastKnownOfferState;
        /// <summary>
        /// Set by the offer button; if a later refresh finds the offer gone, the dialog hides.
        /// </summary>
        private bool _tryBuyOfferNow;
        /// <summary>
        /// Set by the merchant button; lets the purchase-complete event for this good hide the
        /// dialog.
        /// </summary>
        private bool _tryBuyMerchantNow;
        
        /// <summary>
        /// Must run before any refresh, because every other method reads _premiumGoodEntity. Each
        /// call adds one feature row per description of the good's premium account under _container
        /// and does not remove earlier rows.
        /// </summary>
        public void Init(PremiumGoodEntity premiumGoodEntity)
        {
            _premiumGoodEntity = premiumGoodEntity;

            ReadOnlyCollection<PremiumFeatureDescription> descriptionsList = DataHelper.GetPremiumAccount(_premiumGoodEntity.GetPremiumId()).DescriptionsList;
            foreach (var description in descriptionsList) {
                PremiumFeatureDescriptionContent content = Instantiate(_premiumFeaturePrefab, _container);
                content.Init(description);
            }

            RefreshView();
        }
        
        private bool IsGoodFromNormalShop()
        {
            return _premiumGoodEntity.GetShop() is NormalShop;
        }
        
        /// <summary>
        /// Non-normal shops always get the merchant panel. Normal-shop goods get the offer panel
        /// while the offer is active and the default panel otherwise. The struct is returned boxed
        /// as the interface, so it is a copy whose Unity references still point at the same scene
        /// objects.
        /// </summary>
        private IPremiumShopDialogContent GetActiveContent()
        {
            if (!IsGoodFromNormalShop()) {
                return _merchantContent;
            }
            return _premiumGoodEntity.IsOfferActive() ? (IPremiumShopDialogContent)_offerContent : _defaultContent;
        }

        /// <summary>
        /// Hides the current panel's castle image, shows its throbber and loads the good's icon.
        /// The RawIconLoader on this object is reused if present and added otherwise. The callback
        /// swaps the image and throbber back.
        /// </summary>
        private void LoadIcon()
        {
            var dialogContent = GetActiveContent();
            var image = dialogContent.CastleImage;
            var throbber = dialogContent.CastleThrobber;
            
            image.gameObject.SetActive(false);
            throbber.SetActive(true);

            var loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            loader.Load(image, () => {
                image.gameObject.SetActive(true);
                throbber.SetActive(false);
            }, _premiumGoodEntity.GetIconName());
        }

        private void RefreshView()
        {
            var premiumState = Main.Instance.Session.PremiumState;

            var isPremiumActive = premiumState.IsPremiumActive();
            _titleText.text = Localization.Get(isPremiumActive ? "LID.Premium.PremiumActive" : "LID.Premium.PremiumInactive");
            
            var dialogContent = GetActiveContent();
            
            // Equals on the boxed copy compares type and field values, so only the panel returned
            // by GetActiveContent is shown and the other two are hidden.
            _defaultContent.SetVisible(dialogContent.Equals(_defaultContent), _premiumGoodEntity);
            _offerContent.SetVisible(dialogContent.Equals(_offerContent), _premiumGoodEntity);
            _merchantContent.SetVisible(dialogContent.Equals(_merchantContent), _premiumGoodEntity);
            
            var isOfferActive = _premiumGoodEntity.IsOfferActive();
            // The icon is reloaded only on the first refresh and when the offer state flips, since
            // for normal-shop goods a flip swaps the offer and default panels and their castle
            // images.
            if (_lastKnownOfferState == null || _lastKnownOfferState.Value != isOfferActive) {
                _lastKnownOfferState = isOfferActive;
                // If the offer disappears after the offer button was pressed, the dialog closes
                // and the rest of the refresh is skipped.
                if (!isOfferActive && _tryBuyOfferNow) {
                    Hide(false);
                    return;
                }
                LoadIcon();
            }
            
            // With premium active and no offer, a coroutine waits the remaining seconds and
            // refreshes again so the view is redrawn when the time runs out. If the object is
            // inactive, the coroutine is only stored for OnEnable.
            if (!isOfferActive && isPremiumActive) {
                _coroutine = WaitForEndOfTime(premiumState.GetTimeToEnd());
                if (gameObject.activeInHierarchy) {
                    StartCoroutine(_coroutine);
                }
            }
        }
        
        /// <summary>
        /// Shows the scroll indicator while the y value is positive and hides it at zero or below.
        /// </summary>
        public void OnScrollMoved(Vector2 value)
        {
            _scrollIcon.gameObject.SetActive(value.y > 0);
        }

        /// <summary>
        /// Each package button starts the purchase through the good, then refreshes at once so the
        /// view reflects any state the call changed.
        /// </summary>
        public void OnShortPremiumButton()
        {
            _premiumGoodEntity.TryCompletePurchase(_premiumGoodEntity.GetSmallPremiumRealPurchase());
            RefreshView();
        }

        public void OnLongPremiumButton()
        {
            _premiumGoodEntity.TryCompletePurchase(_premiumGoodEntity.GetLargePremiumRealPurchase());
            RefreshView();
        }

        /// <summary>
        /// Buys through the session's offers rather than the good. The flag is set before
        /// purchasing so a refresh from OfferChanged can close the dialog. If no offer premium is
        /// found, it logs an error and leaves the flag unset.
        /// </summary>
        public void OnOfferPremiumButton()
        {
            var offers = Main.Instance.Session.Offers;
            var offerPremium = offers.TryGetOfferPremium();
            if (offerPremium == null) {
                Sh.Utils.Log.Logger.Error("Can not find premium.");
                return;
            }
            _tryBuyOfferNow = true;
            offers.PurchaseOffer(offerPremium.Offer);
            RefreshView();
        }
        
        /// <summary>
        /// The flag is set after the purchase call, so only a completion event arriving after
        /// TryCompletePurchase returns will close the dialog.
        /// </summary>
        public void OnMerchantPremiumButton()
        {
            _premiumGoodEntity.TryCompletePurchase(_premiumGoodEntity.GetMerchantRealPurchase());
            _tryBuyMerchantNow = true;
            RefreshView();
        }
        
        /// <summary>
        /// Waits the given number of seconds in scaled game time, then refreshes.
        /// </summary>
        private IEnumerator WaitForEndOfTime(int cooldown)
        {
            yield return new WaitForSeconds(cooldown);
            RefreshView();
        }
        
        /// <summary>
        /// Unity stops coroutines when the object is disabled, so the stored countdown is started
        /// again here. The subscriptions made here are undone in OnDisable, so a hidden dialog does
        /// not refresh.
        /// </summary>
        private void OnEnable()
        {
            if (_coroutine != null) {
                StartCoroutine(_coroutine);
            }
            
            Main.Instance.Session.PremiumState.PremiumChanged += PremiumStateOnPremiumChanged;
            Main.Instance.Session.Offers.OfferChanged.Add(RefreshView);
            ShopManager.OnShopGoodPurchaseComplete += OnShopGoodPurchaseComplete;
        }
        
        private void OnDisable()
        {
            Main.Instance.Session.PremiumState.PremiumChanged -= PremiumStateOnPremiumChanged;
            Main.Instance.Session.Offers.OfferChanged.Remove(RefreshView);
            ShopManager.OnShopGoodPurchaseComplete -= OnShopGoodPurchaseComplete;
        }

        /// <summary>
        /// Stops the pending countdown before refreshing, because the premium change makes its wait
        /// stale and RefreshView may build a new one.
        /// </summary>
        private void PremiumStateOnPremiumChanged()
        {
            if (_coroutine != null) {
                StopCoroutine(_coroutine);
            }
            RefreshView();
        }

        /// <summary>
        /// Ignores null and any good other than the one this dialog shows, compared by reference,
        /// and closes only if the merchant button was pressed.
        /// </summary>
        private void OnShopGoodPurchaseComplete(IShopGoodEntity shopGood)
        {
            if (shopGood == null || shopGood != _premiumGoodEntity) {
                return;
            }
            
            if (_tryBuyMerchantNow) {
                Hide(false);
            }
        }
        
        #region BaseDialog__

        public override bool ShouldCloseChat()
        {
            return true;
        }
    
        /// <summary>
        /// Returning false keeps clicks outside the dialog from closing it.
        /// </summary>
        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }

        #endregion
    }
}
