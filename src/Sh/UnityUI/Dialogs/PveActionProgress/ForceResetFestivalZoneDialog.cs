/*
 * Asks the player to confirm paying diamonds to force-reset a zone, with a countdown to the zone's
 * end. Init stores the callback and the limits, shows the price and the timer, and greys out the
 * force button when forcing is disabled. When the time at opening lies inside the warning
 * interval, the first force click swaps in a warning and shows the cancel button. A later click
 * runs the callback and hides the dialog.
 */
using Sh;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.PveActionProgress {
    public class ForceResetFestivalZoneDialog : BaseDialog {
        [SerializeField] private Timer _timer;
        [SerializeField] private PriceView _price;
        [SerializeField] private Text _title;
        [SerializeField] private Text _description;
        [SerializeField] private RectTransform _forceButton;
        [SerializeField] private RectTransform _cancelButton;

        private string _timerLocalization;
        private System.Action _onForceConfirmed;
        private int _warningInterval;
        private int _timeLeft;
        private bool _warningShown;
        private bool _forceEnabled;

        public void Init(int timeToEnd, int forcePrice, bool forceEnabled, int warningInterval, System.Action onForceConfirmed) {
            _timerLocalization = Localization.Get("LID.ForceResetTravelZoneDialog.TimeLeft");
            _onForceConfirmed = onForceConfirmed;
            _timeLeft = timeToEnd;
            _forceEnabled = forceEnabled;
            _warningInterval = warningInterval;
            _price.Init(Settings.ResourceType.DIAMOND, forcePrice, true, true, true);
            Desaturation.SetDesaturated(_forceButton.gameObject, !forceEnabled);
            // On each tick the timer calls OnTimeTicked, which builds the label from the localized
            // prefix cached in Init.
            _timer.Init(timeToEnd, OnTimeTicked);
            _cancelButton.gameObject.SetActive(false);
        }

        private string OnTimeTicked(int secondsLeft) {
            return $"{_timerLocalization} {DateUtils.FormatSeconds(secondsLeft, 2)}";
        }

        public void OnForceClick() {
            // When forcing is disabled, a restriction message is shown and the dialog closes
            // without invoking the callback.
            if (!_forceEnabled) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.FestivalTravelZone.Refresh.Restricted"));
                Hide(false);
                return;
            }

            // _timeLeft is set only in Init, so this compares the time at opening. For example,
            // timeToEnd 50 and warningInterval 60 make the first click show the warning and the
            // second click confirm.
            var show = _timeLeft <= _warningInterval;
            if (!_warningShown && show) {
                _title.text = Localization.Get("LID.Attention");
                _description.text = Localization.Get("LID.ForceResetTravelZoneDialog.WarningDescription");
                _timer.gameObject.SetActive(false);
                _cancelButton.gameObject.SetActive(true);
                _warningShown = true;
            }
            else {
                _onForceConfirmed?.Invoke();
                Hide(false);
            }
        }
    }
}
