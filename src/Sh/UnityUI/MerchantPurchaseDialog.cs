/*
 * Shows a merchant festival shop as a dialog. It has a title, a countdown timer, an animated
 * merchant loaded from an asset bundle, and a lazily built scroll list of an optional banner
 * followed by the goods categories. Init checks the location and the shop's visual settings,
 * starts the bundle load and subscribes to shop and diamond changes. Those events only set a dirty
 * flag, which LateUpdate turns into at most one category refresh per frame. OnDestroy undoes the
 * subscriptions and unloads the bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.AssetBundles;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    using Shop;
    using Utils;

    public static class MerchantPurchaseDialogPrefabHelper
    {
        public const string DefaultPrefab = "donkey_cny";

        /// <summary>
        /// The path is "assets/donkeys/" + platform + "/" + name + "_" + platform + ".unity3d".
        /// With platform P and no custom prefab, that gives assets/donkeys/P/donkey_cny_P.unity3d.
        /// </summary>
        private static string GetCustomPrefabPath(Settings.FestivalShopVisualMerchant merchantSettings)
        {
            var platform = DeviceUtils.Platform();
            return $"{"assets/donkeys/"}{platform}/{GetAssetName(merchantSettings)}_{platform}.unity3d";
        }

        public static string GetAssetName(Settings.FestivalShopVisualMerchant merchantSettings)
        {
            // Falls back to DefaultPrefab when the settings are null or name no prefab, and
            // lowercases either choice. The same name is later used to load the asset from the
            // bundle.
            return (merchantSettings != null && !string.IsNullOrEmpty(merchantSettings.DialogAnimationPrefab)
                ? merchantSettings.DialogAnimationPrefab
                : DefaultPrefab).ToLower();
        }

        public static IAssetBundleWrapper GetPrefabPath(Settings.FestivalShopVisualMerchant merchantSettings)
        {
            var prefabPath = GetCustomPrefabPath(merchantSettings);
            return Main.Instance.ResourcesManager.AssetBundles.GetAssetBundleAsync(prefabPath, true);
        }
    }

    public class MerchantPurchaseDialog : BaseDialog
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private LazyScrollRect _lazyScroll;
        [SerializeField]
        private PortalShopGoodsCategoryContent _categoryPrefab;
        [SerializeField]
        private MerchantBannerView _bannerPrefab;
        [SerializeField]
        private RectTransform _donkeyHolder;
        [SerializeField]
        private GameObject _donkeyThrobber;
        [SerializeField]
        private Timer _timeLeftTimer;

        private int _shopId;
        private bool _hasChanges;

        private readonly List<PortalShopGoodsCategoryContent> _categories =
            new List<PortalShopGoodsCategoryContent>();

        /// <summary>
        /// Resolved by id on each access rather than cached.
        /// </summary>
        private IFestivalShop Shop
        {
            get { return Main.Instance.Session.ShopManager.GetOrCreateFestivalShop(_shopId); }
        }

        private IAssetBundleWrapper _donkeyBundleHolder;
        private IEnumerator _donkeyBundleLoader;

        protected void Awake()
        {
            _donkeyThrobber.SetActive(true);
        }

        public void Init(int shopId)
        {
            this._shopId = shopId;
            // Each guard failure logs an error, hides the dialog and returns before any
            // subscription. OnDestroy still removes the handlers it would have added.
            if (Game.IsNotOurNormalLocation())
            {
                Sh.Utils.Log.Logger.Error("Show MerchantPurchaseDialog while Game.IsNotOurNormalLocation");
                Hide(true);
                return;
            }

            var shop = Shop;
            if (shop.VisualSettingsType != Settings.FestivalShopVisual.Types.Type.MERCHANT)
            {
                Sh.Utils.Log.Logger.Error("Show MerchantPurchaseDialog while shop.VisualSettingsType != FestivalShopVisual.Types.Type.MERCHANT");
                Hide(true);
                return;
            }

            var visual = shop.VisualSettings.GetExtension(Settings.FestivalShopVisualMerchant.Ext);
            if (visual == null)
            {
                Sh.Utils.Log.Logger.Error("Show MerchantPurchaseDialog while visual == null");
                Hide(true);
                return;
            }

            // The null checks keep a second Init from requesting the bundle or starting the loader
            // again.
            if (_donkeyBundleHolder == null)
            {
                _donkeyBundleHolder = MerchantPurchaseDialogPrefabHelper.GetPrefabPath(visual);
            }

            if (_donkeyBundleLoader == null)
            {
                _donkeyBundleLoader = LoadDonkeyAnimation(MerchantPurchaseDialogPrefabHelper.GetAssetName(visual));
                StartCoroutine(_donkeyBundleLoader);
            }

            _titleLabel.text = Localization.Get(visual.TitleLid);

            _lazyScroll.SetFactoryMethods(GetFactoryMethods());

            shop.OnChanged.Add(OnMerchantStateChanged);

            // The timer gets the seconds left until the shop's end time on the server clock.
            _timeLeftTimer.Init(shop.GetEndTime() - GameTime.ServerTime, FormatTime);

            ShopManager.RefreshDiamonds += OnDiamondsChanged;
        }

        private IEnumerator LoadDonkeyAnimation(string assetName)
        {
            // Polls once per frame until the bundle is ready. A null holder ends the wait and
            // skips instantiation.
            while (_donkeyBundleHolder != null && !_donkeyBundleHolder.IsReady())
            {
                yield return null;
            }

            if (_donkeyBundleHolder != null)
            {
                var prefab = _donkeyBundleHolder.LoadAsset<GameObject>(assetName);
                var donkey = Instantiate(prefab, _donkeyHolder, false);

                var donkeyTransform = donkey.GetComponent<RectTransform>();
                var donkeyPosition = donkeyTransform.anchoredPosition;
                // Only the horizontal anchored position is reset to 0; the prefab's vertical
                // position is kept.
                donkeyPosition.x = 0f;
                donkeyTransform.anchoredPosition = donkeyPosition;

                // The true argument includes inactive children, so every image in the prefab uses
                // the default UI material.
                foreach (var image in donkey.GetComponentsInChildren<Image>(true))
                {
                    image.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                }

                _donkeyThrobber.SetActive(false);
            }

            // Cleared so OnEnable does not restart a finished load.
            _donkeyBundleLoader = null;
        }

        protected void Start()
        {
            _lazyScroll.ScrollToIndex(0);
        }

        protected void OnDestroy()
        {
            Shop.OnChanged.Remove(OnMerchantStateChanged);
            ShopManager.RefreshDiamonds -= OnDiamondsChanged;

            if (_donkeyBundleHolder != null)
            {
                _donkeyBundleHolder.Unload(true);
            }
        }

        protected void OnEnable()
        {
            // Forces a refresh on the next LateUpdate, because changes made while the dialog was
            // disabled were not applied.
            _hasChanges = true;

            // Unity stops coroutines when an object is disabled. Restarting the stored enumerator
            // resumes an unfinished load.
            if (_donkeyBundleLoader != null)
            {
                StartCoroutine(_donkeyBundleLoader);
            }
        }

        private static string FormatTime(int seconds)
        {
            return DateUtils.FormatSeconds(seconds, 3);
        }

        private void OnMerchantStateChanged()
        {
            if (Game.IsNotOurNormalLocation())
            {
                Sh.Utils.Log.Logger.Error("Call MerchantPurchaseDialog.OnMerchantStateChanged while Game.IsNotOurNormalLocation");
                Hide(true);
                return;
            }

            _hasChanges = true;

            // Once the shop's end time has passed on the server clock, the dialog hides and shows
            // the merchant-leaving message.
            if (Shop.GetEndTime() <= GameTime.ServerTime)
            {
                Hide(false);
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Merchant.Leave"));
            }
        }

        private void OnDiamondsChanged()
        {
            _hasChanges = true;
        }

        protected void LateUpdate()
        {
            // Several change events in one frame lead to a single RefreshGoods call.
            if (!_hasChanges)
            {
                return;
            }

            RefreshGoods();

            this._hasChanges = false;
        }

        private void RefreshGoods()
        {
            // Only categories the lazy scroll has already created are registered here, so rows not
            // yet built are not refreshed.
            foreach (var category in _categories)
            {
                category.RefreshGoods();
            }
        }

        private PortalShopGoodsCategoryContent CreateCategoryView(AdditionalShopCategoryWrapper data)
        {
            var shop = Shop;
            var categoryView = Instantiate(_categoryPrefab);
            categoryView.Init(data);
            categoryView.WaitForUpdate(shop.IsWaitForUpdate, shop.ReplaceableGoods.IsReplaceableShopGood);
            // Registering the view lets later shop or diamond changes reach it through
            // RefreshGoods.
            _categories.Add(categoryView);
            return categoryView;
        }

        private MerchantBannerView CreateBannerView(IBannerData bannerData)
        {
            var bannerView = Instantiate(_bannerPrefab);
            bannerView.SetShopGood(bannerData.GetShopGood(), Localization.Get(bannerData.GetDiscountLid()), bannerData.GetOldPrice());

            foreach (var simpleReward in bannerData.GetSimpleRewards())
            {
                bannerView.AddSimpleReward(simpleReward);
            }

            foreach (var equipmentReward in bannerData.GetEquipmentRewards())
            {
                bannerView.AddEquipmentReward(equipmentReward);
            }

            bannerView.SetDescription(Localization.Get(bannerData.GetDescriptionLid()));
            bannerView.SetBackground(bannerData.GetBackgroundSpriteName());

            return bannerView;
        }

        /// <summary>
        /// Returns factories rather than views, so LazyScrollRect creates each row only when
        /// needed. The banner, if any, comes first, at index 0, which Start scrolls to.
        /// </summary>
        private IEnumerable<LazyScrollRect.InstantiateAndInitElement> GetFactoryMethods()
        {
            var shopWrapper = Shop.GetShopWrapper();
            if (shopWrapper == null)
            {
                // Without a shop wrapper the list is empty, and no banner is offered either.
                return new List<LazyScrollRect.InstantiateAndInitElement>();
            }

            var result = new List<LazyScrollRect.InstantiateAndInitElement>();

            var bannerData = Shop.GetBanner();
            if (bannerData != null)
            {
                // A banner is added only when its category has a visible good, since SetShopGood
                // needs one.
                if (bannerData.GetShopGood() != null)
                {
                    result.Add(new LazyScrollRect.InstantiateAndInitElement(() => CreateBannerView(bannerData)));
                }
            }

            // One factory per non-empty category, in the wrapper's order, after the banner.
            result.AddRange(shopWrapper.GetNotEmptyCategoriesList().Select(
                    category => new LazyScrollRect.InstantiateAndInitElement(() => CreateCategoryView(category)))
                .ToList());

            return result;
        }
    }
}
