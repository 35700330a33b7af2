/*
 * Shows the progress of a PvE activity that an IPveActivityProgressManager supplies. Init fills
 * the title, icon, description, completed count, progress bar and reward icon once, then sets
 * _inited so that the per-frame Update starts polling the manager. Each frame, Update swaps the
 * no-points panel and the show button. It refreshes the remaining-time text and, while no points
 * are available, the countdown to the next refresh. The dialog hides itself when the left time
 * reaches zero. The button handlers forward to the manager to point at a map location, show the
 * final reward or open an info tooltip.
 */
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.Dialogs.PveActionProgress;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Invasions {
    public class PveActivityProgressDialog : BaseDialog {
        [SerializeField] private Text _warningText;
        [SerializeField] private Image _icon;
        [SerializeField] private Text _leftTimeText;
        [SerializeField] private Text _completedCountText;
        [SerializeField] private BaseProgressBar _progressBar;
        [SerializeField] private Text _description;
        [SerializeField] private Image _rewardIcon;
        [SerializeField] private RectTransform _showButton;
        [SerializeField] private RectTransform _noPointsBack;
        [SerializeField] private Text _noPointsText;
        [SerializeField] private Text _noPointsTimer;
        [SerializeField] private RectTransform _bottomSeparator;
        [SerializeField] private RectTransform _tooltipButton;
        [SerializeField] private RawIconLoader _iconLoader;

        /// <summary>
        /// _leftTime and _noPointsLeftTime cache the last seconds shown, so the texts are rebuilt
        /// only when the value changes.
        /// </summary>
        private int _leftTime;
        private bool _inited;
        private int _noPointsLeftTime;
        private IPveActivityProgressManager _manager;

        protected void Update() {
            // Update can run before Init has supplied _manager, and this guard keeps it from
            // calling into a null manager.
            if (!_inited) {
                return;
            }

            CheckFoAvailablePoints();
            UpdateTime();
            UpdateNoPointsTime();
        }

        private void UpdateNoPointsTime() {
            if (_manager.HasPoints()) {
                return;
            }

            int timeLeft = _manager.GetNextRefreshLeftTime();
            // _noPointsLeftTime is -1 while points exist, so the first frame without points always
            // differs and writes both the message and the timer.
            if (timeLeft == _noPointsLeftTime) {
                return;
            }

            _noPointsText.text = _manager.GetNoPointsMessage();
            _noPointsLeftTime = timeLeft;
            _noPointsTimer.text = Localization.Get(_manager.GetNoPointsTimerLID(), DateUtils.FormatSeconds(_noPointsLeftTime, 2));
        }

        private void CheckFoAvailablePoints() {
            bool hasPoints = _manager.HasPoints();
            _noPointsBack.gameObject.SetActive(!hasPoints);
            _showButton.gameObject.SetActive(hasPoints);
            _bottomSeparator.gameObject.SetActive(!hasPoints);

            if (hasPoints) {
                // Resetting to -1 makes UpdateNoPointsTime rewrite its texts the next time points
                // run out.
                _noPointsLeftTime = -1;
            }
        }

        private void UpdateTime() {
            int timeLeft = _manager.GetLeftTime();
            // At zero the dialog hides, but the text update below still runs in the same frame.
            if (timeLeft == 0) {
                Hide(false);
            }

            if (_leftTime == timeLeft) {
                return;
            }

            _leftTime = timeLeft;
            _leftTimeText.text = _manager.GetLeftTimeText();
        }

        public void Init(IPveActivityProgressManager manager) {
            _manager = manager;
            _inited = true;
            // GetTitle already returns localized text, so it is used as is.
            _warningText.text = _manager.GetTitle();
            // The icon stays hidden until the loader's callback reports that the sprite has
            // loaded.
            _icon.gameObject.SetActive(false);

            _iconLoader.Load(_icon, () => { _icon.gameObject.SetActive(true); }, _manager.GetActionIcon());

            _description.text = _manager.GetDescription();

            _completedCountText.text = _manager.GetCompletedCountText();
            _progressBar.SetProgress(_manager.GetTotalPointsCount(), _manager.GetCompletedPointsCount());

            // Called here so the left-time text is filled before the first Update.
            UpdateTime();

            if (_manager.HasRewardIcon()) {
                _rewardIcon.sprite = _manager.GetRewardIcon();
                _rewardIcon.SetNativeSize();
            }
            else {
                _rewardIcon.gameObject.SetActive(false);
            }

            _tooltipButton.gameObject.SetActive(_manager.HasTooltip());
        }

        public void OnShowButtonClicked() {
            // Hides with true, unlike the other Hide(false) calls, and then asks the manager to
            // point at an available location.
            Hide(true);
            _manager.ShowFirstAvailablePoint();
        }

        public void InfoButtonClicked() {
            // The tooltip is anchored at the info button's world position, and the manager's info
            // text is passed through Localization.Get.
            InvasionTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<InvasionTooltip>(this, _tooltipButton.transform.position);
            tooltip.Init(Localization.Get(_manager.GetInfoText()));
        }

        public void OnIconClicked() {
            _manager.ShowFinalReward();
        }
    }
}
