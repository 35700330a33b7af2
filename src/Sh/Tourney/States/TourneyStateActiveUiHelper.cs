/*
 * Drives the notification panel and the dialog for the active tourney state. The panel text and
 * whether the panel can be hidden depend on the time left, whether the player attacked this phase,
 * and whether this is the last phase. While the player has not attacked and 30 seconds or less
 * remain, every tick forces the panel to show. The helper subscribes to PhaseChanged only between
 * OnEnter and OnExit, and shows a new-phase message that is deferred until location load if a
 * tourney battle is in progress.
 */
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh.Tourney.States {
    public class TourneyStateActiveUiHelper : TourneyStateUiHelper<TourneyStateActive> {
        /// <summary>
        /// The number of seconds to phase end at or below which the select-opponent panel cannot be
        /// hidden and is forced to show.
        /// </summary>
        public const int DoNotHideNotificationPanelThreshold = 30;

        public TourneyStateActiveUiHelper(TourneyStateActive state) : base(state) {
        }

        public override bool CanStartTourneyTutorial() {
            return false;
        }

        public override TourneyNotificationPanelController.PanelState GetNotificationPanelState() {
            var timeToPhaseEnd = State.GetTimeToPhaseEnd();
            bool phaseFinished = State.PhaseFinished();
            bool playerHadAttackedThisPhase = State.PlayerHadAttackedThisPhase();
            bool isLastPhase = State.IsLastPhase();
            string panelText;
            bool canBeHidden;
            // The waiting-for-tourney-end text is used only in the last phase once the player has
            // attacked or the phase has finished. Every other case falls into this branch.
            if (!isLastPhase || (!playerHadAttackedThisPhase && !phaseFinished)) {
                if (phaseFinished) {
                    panelText = Localization.Get("LID.TourneyScreen.NextPhaseWaiting");
                    canBeHidden = true;
                } else if (playerHadAttackedThisPhase) {
                    panelText = Localization.Get("LID.Tourney.Panel.WaitingForPhaseEnd$1", DateUtils.FormatSeconds(timeToPhaseEnd, 2));
                    canBeHidden = true;
                } else {
                    panelText = Localization.Get("LID.Tourney.Panel.SelectOpponent$1", DateUtils.FormatSeconds(timeToPhaseEnd, 2));
                    // For example, 20 seconds left without an attack keeps the panel pinned, while
                    // 45 seconds left lets the player hide it.
                    canBeHidden = timeToPhaseEnd > DoNotHideNotificationPanelThreshold;
                }
            } else {
                panelText = Localization.Get("LID.Tourney.Panel.WaitingForTourneyEnd");
                canBeHidden = true;
            }
            return new TourneyNotificationPanelController.PanelState(panelText, canBeHidden);
        }

        public override void UpdateGameTime() {
            // This matches the canBeHidden rule above, so the panel is forced to show exactly when
            // it may not be hidden.
            if (!State.PlayerHadAttackedThisPhase() && State.GetTimeToPhaseEnd() <= DoNotHideNotificationPanelThreshold) {
                Manager.NotificationPanelController.RefreshAndDisplay();
            } else {
                Manager.NotificationPanelController.RefreshIfDisplayed();
            }
        }

        protected override TourneyStateUiHelper<TourneyStateActive>.DisplayType GetDisplayType() {
            return DisplayType.ActiveDialog;
        }

        protected override bool ShouldPreloadTourneyDialogBackground() {
            return true;
        }

        /// <summary>
        /// The prepare dialog has no content for this state, so it is hidden with a warning.
        /// </summary>
        public override void DisplayInPrepareDialog(TourneyDialog tourneyDialog) {
            Utils.Log.Logger.Warning("TourneyStateActiveUiHelper.DisplayInPrepareDialog autohide");
            tourneyDialog.Hide(false);
        }

        public override void DisplayInActiveDialog(UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.TourneyActiveOrFinishedDialog tourneyDialog) {
            tourneyDialog.SetActive(State);
        }

        public override bool ChatAvailable() {
            return true;
        }

        public override bool CanSendChatMessages() {
            return true;
        }

        protected override string GetUiUnavailableMessage() {
            return string.Empty;
        }

        /// <summary>
        /// Subscribes after the base enter logic and unsubscribes before the base exit logic, so
        /// the handler is attached only while the state is current.
        /// </summary>
        public override void OnEnter() {
            base.OnEnter();
            State.PhaseChanged += OnPhaseChanged;
        }

        public override void OnExit() {
            State.PhaseChanged -= OnPhaseChanged;
            base.OnExit();
        }

        private void OnPhaseChanged() {
            Manager.NotificationPanelController.RefreshAndDisplay();
            // The phase number is captured now, so a deferred message shows the phase that started
            // at this moment.
            var lastPhaseNumber = State.GetInfo().GetLastPhaseNumber();
            // During a tourney battle the message waits until the location has loaded.
            if (IsInTourneyBattleNow()) {
                AfterLocationLoadedCommands.Instance.Add(() => ShowMessage(lastPhaseNumber));
            } else {
                ShowMessage(lastPhaseNumber);
            }
        }

        private static void ShowMessage(int lastPhaseNumber) {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.NotificationText.NewPhase$1",
                lastPhaseNumber));
        }
    }
}
