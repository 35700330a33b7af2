/*
 * Displays a miscellaneous shop good. Each refresh greys out the info button when the good's
 * background is disabled, toggles the new-good badge, loads the icon asynchronously behind a
 * throbber, and re-initialises a bonus-view updater that Awake adds. A diamond refresh reruns the
 * whole refresh, and a completed auto-clicker purchase reloads the bonus states.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
    public class ShopGoodContentMisc : ShopGoodContent<IMiscGoodEntity>
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Image _newIcon;

        [SerializeField]
        private Button _infoButton;

        [SerializeField]
        private GameObject _throbber;

        /// <summary>
        /// Created in Awake, so RefreshContent and both event handlers depend on Awake having run
        /// first.
        /// </summary>
        private ShopGoodBonusViewUpdater _bonusViewUpdater;
        /// <summary>
        /// Captured in PrepareData, so the badge shows the good's state when the data was prepared,
        /// not at each refresh.
        /// </summary>
        private bool _isNewShopGood;

        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.Misc;

        private void Awake()
        {
            // These are static events, so OnDestroy removes both handlers to stop the shop manager
            // from calling into a destroyed view.
            ShopManager.RefreshDiamonds += OnRefreshDiamonds;
            ShopManager.OnShopGoodPurchaseComplete += OnPurchaseComplete;

            _bonusViewUpdater = gameObject.AddComponent<ShopGoodBonusViewUpdater>();
        }

        private void OnDestroy()
        {
            ShopManager.RefreshDiamonds -= OnRefreshDiamonds;
            ShopManager.OnShopGoodPurchaseComplete -= OnPurchaseComplete;
        }

        private void OnRefreshDiamonds()
        {
            RefreshContent();
            OnRefreshView();
        }

        private void OnPurchaseComplete(IShopGoodEntity shopGoodEntity)
        {
            // Only an auto-clicker purchase changes the bonus states this view shows, so any other
            // purchase leaves it untouched.
            if (shopGoodEntity is AutoClickerGoodEntity)
            {
                _bonusViewUpdater.Init(ShopGoodEntity.GetBonusViewStates(), OnRefreshView);
                OnRefreshView();
            }
        }

        protected override void PrepareData(IMiscGoodEntity shopGood)
        {
            _isNewShopGood = shopGood.IsNewGood();
        }

        public override void RefreshContent()
        {
            // GetComponentInChildren also searches the button's own object, so the first Image
            // found there or below it gets the material.
            _infoButton.GetComponentInChildren<Image>().material = GetBackgroundState() == ShopGoodCommon.BackgroundStateView.Disabled
                ? Main.Instance.MaterialsCollection.DesaturateMaterial
                : Main.Instance.MaterialsCollection.DefaultUIMaterial;

            _newIcon.gameObject.SetActive(_isNewShopGood);

            // Reuses the loader added by an earlier refresh and adds one only on the first
            // refresh.
            var iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();

            // The icon stays hidden and the throbber visible until the loader's callback swaps
            // them back.
            _icon.gameObject.SetActive(false);
            _throbber.SetActive(true);

            iconLoader.Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, ShopGoodEntity.GetIconName());

            _bonusViewUpdater.Init(ShopGoodEntity.GetBonusViewStates(), OnRefreshView);
        }

        public override string GetLocalizedName()
        {
            return ShopGoodEntity.GetLocalizedName();
        }

        public override string GetLocalizedLongDescription()
        {
            return string.Empty;
        }

        public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
        }

        public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
        {
            return ShopGoodEntity.GetBackgroundState();
        }

        public override void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
        {
            _bonusViewUpdater.RefreshView(bonusViewController);
        }
    }
}
