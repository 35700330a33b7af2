/*
 * Page shown while waiting for a tourney to start: elapsed time, found versus maximum players, and
 * a cancel button. Init stores the state, refreshes once, subscribes Refresh to player count and
 * request state changes, and starts a timer that redraws every half second of real time.
 * Cancelling asks for confirmation and, for paid participation, runs a resource check before
 * LeaveTourney. OnDestroy removes both subscriptions.
 */
using System.Collections;
using Sh;
using Sh.Checkers;
using Sh.Settings;
using Sh.Tourney.States;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
    public class TourneyPageWaitingForStart : SlidingDialogPage
    {
        [SerializeField]
        private Text _timeText;
        [SerializeField]
        private Text _foundPlayersText;
        [SerializeField]
        private GameObject _cancelButton;

        private TourneyStateWaitingForStart _state;

        public void Init(TourneyStateWaitingForStart state)
        {
            _state = state;
            Refresh();
            _state.PlayersCountChanged += Refresh;
            _state.RequestStateChanged += Refresh;
            // The timer coroutine is tied to this component and ends with it.
            StartCoroutine(UpdateTimerDelayed());
        }

        public override string GetCaption()
        {
            return Localization.Get("LID.TourneyDialog.DefaultPage.Caption");
        }

        public override bool HasInfoButton()
        {
            return true;
        }

        public override void HandleInfoButton(GameObject buttonObject)
        {
            SimpleTooltipWithHeaderLeftAligned tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(GetComponentInParent<GuiBase>(), buttonObject.GetComponent<RectTransform>().position);
            tooltip.Init(Localization.Get("LID.TourneyDialog.Tooltip.Caption"), Localization.Get("LID.TourneyDialog.Tooltip.Text"));
        }

        public void OnCancelClick()
        {
            StartLeaveTourney();
        }

        private void OnDestroy()
        {
            if (_state != null)
            {
                _state.PlayersCountChanged -= Refresh;
                _state.RequestStateChanged -= Refresh;
            }
        }

        private IEnumerator UpdateTimerDelayed()
        {
            // The loop stops once the text is destroyed. Realtime waits keep ticking even when the
            // time scale is changed.
            while (_timeText != null)
            {
                UpdateTimer();
                yield return new WaitForSecondsRealtime(0.5f);
            }
        }

        private void UpdateTimer()
        {
            if (_state != null)
            {
                _timeText.text = DateUtils.FormatSeconds(_state.GetTimeFromStart());
            }
        }

        private void Refresh()
        {
            if (_state == null)
            {
                return;
            }

            UpdateTimer();
            // Shows the counts as found/max, for example 3/8.
            _foundPlayersText.text = string.Format("{0}/{1}", _state.GetPlayersCount(), _state.GetMaxPlayersCount());

            // The cancel button's desaturation follows whether a leave request is already pending.
            Desaturation.SetEnabled(_cancelButton, _state.IsWaitingForLeaveTourney());
        }

        private void StartLeaveTourney()
        {
            if (_state == null)
            {
                Sh.Utils.Log.Logger.Error("TourneyDialog.LeaveTourney no state");
                return;
            }

            // A pending leave shows a message instead of opening a second confirmation.
            if (_state.IsWaitingForLeaveTourney())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TourneyDialog.WaitingPage.Wait"));
                return;
            }

            SimpleDialog simpleDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            simpleDialog.OnYesNo = delegate (bool result)
            {
                if (result)
                {
                    OnLeaveTourneyConfirmed(true);
                }
            };
            // Paid participation gets a different description text than free participation.
            string description = Localization.Get(_state.IsFreeParticipation() ? "LID.Tourney.ConfirmCancelDialog.Description" : "LID.Tourney.ConfirmCancelDialog.DescriptionWithResources");
            simpleDialog.InitYesNoDialog(Localization.Get("LID.Tourney.ConfirmCancelDialog.Caption"), description, Localization.Get("LID.Yes"), Localization.Get("LID.No"));
        }

        /// <summary>
        /// The first pass checks resources for a paid entry. The checker dialog's callback
        /// re-enters with false, so the check is not repeated before LeaveTourney.
        /// </summary>
        private void OnLeaveTourneyConfirmed(bool withResourcesCheck)
        {
            if (withResourcesCheck && !_state.IsFreeParticipation())
            {
                var checker = CheckerCaseFactory.CreateForCancelTourney(_state.GetRewardForCancel());
                if (!ComplexChecker.CheckAndShowDialog(checker, () => OnLeaveTourneyConfirmed(false)))
                {
                    return;
                }
            }

            _state.LeaveTourney();
        }

        public override bool HasBackButton()
        {
            return false;
        }

        public override void HandleBackButton()
        {
        }
    }
}
