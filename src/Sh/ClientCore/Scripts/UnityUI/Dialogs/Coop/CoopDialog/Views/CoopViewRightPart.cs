/*
 * Right-hand panel of the coop dialog that shows the background art, either hints or the
 * apply-invite text, the open and close shop buttons, the ad and free-resource buttons with a
 * cooldown timer, and the player's ether. Refresh receives the dialog view model each time, stores
 * it for the shop buttons and sets every widget from it. The shop button listeners are added once
 * in Awake, while the ad button listeners are re-added on each Refresh.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.Coop;
using Sh.UI.Helpers;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views
{
    public class CoopViewRightPart: MonoBehaviour
    {
        [SerializeField]
        private RectTransform _hintsContainer;
        [SerializeField]
        private RectTransform _applyInviteText;
        [SerializeField]
        private Image _backgroundImage;
        [SerializeField]
        private Button _watchAdsButton;
        [SerializeField]
        private Button _getFreeButton;
        [SerializeField]
        private RectTransform _activeContent;
        [SerializeField]
        private RectTransform _nonActiveContent;
        [SerializeField]
        private Timer _timeLeft;
        [SerializeField]
        private Text _getFreeButtonLabel;
        [SerializeField]
        private PriceView _currentResourceValue;
        [SerializeField]
        private Button _openShopButton;
        [SerializeField]
        private Button _closeShopButton;

        /// <summary>
        /// Null until the first Refresh; the shop handlers use ?. so clicks before then do nothing.
        /// </summary>
        private ICoopDialogViewModel _dialogViewModel;

        protected void Awake()
        {
            _openShopButton.onClick.AddListener(HandleOpenShop);
            _closeShopButton.onClick.AddListener(HandleCloseShop);
        }

        public void Refresh(ICoopDialogViewModel viewModel)
        {
            _dialogViewModel = viewModel;
            LoadBackImage();
            SetActiveVisibility(viewModel.InviteIsActive);
            // On the shop page only the close-shop button shows; on any other page only the
            // open-shop button does.
            SetShopButtonsVisibility(viewModel.PageType != CoopDialogPageType.Shop);
            SetAdsButtonsVisibility(viewModel.AdsProvider);
            _currentResourceValue.Init(Settings.ResourceType.ETHER, viewModel.GetResources().GetEther(), false, false, true);
        }

        private void SetAdsButtonsVisibility(ICoopAdsProvider adsProvider)
        {
            // The two buttons are exclusive: the free-resource button replaces the watch-ads
            // button whenever a resource can be collected.
            _watchAdsButton.gameObject.SetActive(!adsProvider.CanGetResource);
            // Listeners are removed before being added on every Refresh, so one click runs the
            // handler once.
            _watchAdsButton.onClick.RemoveListener(HandleWatchVideo);
            _watchAdsButton.onClick.AddListener(HandleWatchVideo);
            _getFreeButton.gameObject.SetActive(adsProvider.CanGetResource);
            _getFreeButton.onClick.RemoveListener(HandleGetFreeResource);
            _getFreeButton.onClick.AddListener(HandleGetFreeResource);
            
            // When no video can be watched, the button is desaturated and the non-active content
            // is shown instead of the active content.
            Desaturation.SetDesaturated(_watchAdsButton.gameObject, !adsProvider.CanWatchVideo);
            _activeContent.gameObject.SetActive(adsProvider.CanWatchVideo);
                _nonActiveContent.gameObject.SetActive(!adsProvider.CanWatchVideo);
            // The cooldown timer is set only when the time left is positive; otherwise it keeps
            // its previous state.
            if (adsProvider.TimeToWatchLeft > 0)
            {
                _timeLeft.Init(adsProvider.TimeToWatchLeft);
            }

            if (adsProvider.CanGetResource)
            {
                _getFreeButtonLabel.text = Localization.Get("LID.CoopDialog.GetFreeButton.Label");
            }
        }

        private void HandleGetFreeResource()
        {
            
        }

        private void HandleWatchVideo()
        {

        }

        private void SetShopButtonsVisibility(bool value)
        {
            _openShopButton.gameObject.SetActive(value);
            _closeShopButton.gameObject.SetActive(!value);
        }

        private void HandleCloseShop()
        {
            _dialogViewModel?.CloseShop();
        }

        private void HandleOpenShop()
        {
            _dialogViewModel?.ShowShop();
        }

        private void SetActiveVisibility(bool value)
        {
            // Hints show when no invite is active, and the apply-invite text replaces them when
            // one is.
            _hintsContainer.gameObject.SetActive(!value);
            _applyInviteText.gameObject.SetActive(value);
        }
        
        private void LoadBackImage()
        {
            // The background always loads the same named icon, with an automatic loading throbber.
            new DynamicIconApplier("cooperativeMaster").Apply(_backgroundImage, IconApplierOptions.Default.UseAutoThrobber());
        }
    }
}
