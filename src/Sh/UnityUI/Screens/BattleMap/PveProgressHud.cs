/*
 * Shows the festival travel zone HUD from a progress manager. Init stores the manager and hides
 * the throbber. Refresh then either hides the whole object or fills the reset button, timer and
 * rewards. It also creates, updates or destroys a global progress bar. The HUD tracks which
 * resource set the full screen should show, and raises ResourcesVisivilityChanged only when that
 * set actually switches. Refresh has to be called again whenever the manager's state changes.
 */
using System;
using System.Linq;
using Sh.Festivals.GlobalProgress;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.PveActionProgress;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Screens.BattleMap.FestivalGlobalProgress;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class PveProgressHud : MonoBehaviour
    {
        public event Action ResourcesVisivilityChanged;
        [SerializeField] private Text _timeLeftLabel;
        [SerializeField] private Timer _timer;
        [SerializeField] private RectTransform _resetButton;
        [SerializeField] private Text _resetButtonText;
        [SerializeField] private RectTransform _throbber;
        [SerializeField] private RewardsSetPanel _rewards;
        [SerializeField] private FestivalGlobalProgressBar _globalProgressBarPrefab;
        [SerializeField] private RectTransform _globalProgressBarParent;

        private FestivalTravelZoneProgressManager _manager;
        private FestivalGlobalProgressBar _globalProgressProgressBar;

        /// <summary>
        /// Starts as the full resource set; the setter compares by reference, so the event fires
        /// only on an actual switch.
        /// </summary>
        private IFullScreenResourcesVisibility _resourcesVisibility = AllResourcesVisibility.Instance;

        public void Init(FestivalTravelZoneProgressManager manager)
        {
            _manager = manager;
            _throbber.gameObject.SetActive(false);
            Refresh();
        }

        public void Refresh()
        {
            var show = _manager.NeedShowSpecialHud;
            // When hidden, resource visibility goes back to the full set, but an existing progress
            // bar is kept and not refreshed.
            gameObject.SetActive(show);
            if (!show)
            {
                SetResourcesVisivility(AllResourcesVisibility.Instance);
                return;
            }
            _resetButton.gameObject.SetActive(_manager.CanForceResetZone);
            _resetButtonText.text = _manager.ForceResetZoneLid;
            _timeLeftLabel.text = _manager.ResetZoneTimeLeftLid;
            _timer.Init(_manager.GetLeftTime(), null);
            _rewards.gameObject.SetActive(_manager.NeedShowRewards);
            if (_manager.NeedShowRewards)
            {
                _rewards.Init(_manager);
            }
            RefreshGlobalProgressBar();
        }

        private void RefreshGlobalProgressBar()
        {
            if (ShouldDisplayGlobalProgress())
            {
                // The bar is created once and reused; later refreshes only re-anchor it to fill
                // its parent and re-init it with current progress.
                if (_globalProgressProgressBar == null)
                {
                    _globalProgressProgressBar = Instantiate(_globalProgressBarPrefab, _globalProgressBarParent);
                    _globalProgressBarParent.gameObject.SetActive(true);
                }
                _globalProgressProgressBar.GetComponent<RectTransform>().SetAnchorsToFullRect();

                _globalProgressProgressBar.Init(_manager.GetGlobalProgress());
                // While the bar is shown, only food and diamonds are listed as visible resources.
                SetResourcesVisivility(FoodAndDiamondsResourcesVisibility.Instance);
            }
            else if (_globalProgressProgressBar != null)
            {
                Destroy(_globalProgressProgressBar.gameObject);
                _globalProgressProgressBar = null;
                SetResourcesVisivility(AllResourcesVisibility.Instance);
            }
        }

        private void SetResourcesVisivility(IFullScreenResourcesVisibility value)
        {
            if (_resourcesVisibility == value)
            {
                return;
            }
            _resourcesVisibility = value;
            ResourcesVisivilityChanged?.Invoke();
        }

        private bool ShouldDisplayGlobalProgress()
        {
            if (!_manager.HasGlobalProgress())
            {
                return false;
            }
            IFestivalGlobalProgressManager progress = _manager.GetGlobalProgress();
            // The bar stays while progress is incomplete or any reward is uncollected. Example:
            // current 100 of max 100 with one uncollected reward still shows it.
            return progress.GetCurrentValue() < progress.GetMaxValue() ||
                progress.GetAllSortedRewards().Any(reward => !reward.IsCollected());
        }

        public void OnResetClickHandler()
        {
            _manager.TryForceResetZone();
        }

        /// <summary>
        /// Only toggles the throbber.
        /// </summary>
        public void Lock()
        {
            _throbber.gameObject.SetActive(true);
        }

        public void Unlock()
        {
            _throbber.gameObject.SetActive(false);
        }

        public IFullScreenResourcesVisibility GetResourcesVisibility()
        {
            return _resourcesVisibility;
        }
    }
}
