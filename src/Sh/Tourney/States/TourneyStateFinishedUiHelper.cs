/*
 * Provides the UI behaviour of a finished tourney. It shows a fixed panel text that can be hidden
 * and hides the prepare dialog. It allows chat messages only for a limited time after the last
 * phase ends. On entering the state it shows a tourney-finished message, which is deferred until
 * location load if a tourney battle is in progress.
 */
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;

namespace Sh.Tourney.States {
    public class TourneyStateFinishedUiHelper : TourneyStateUiHelper<TourneyStateFinished> {
        public TourneyStateFinishedUiHelper(TourneyStateFinished state) : base(state) {
        }

        public override bool CanStartTourneyTutorial() {
            return false;
        }

        public override TourneyNotificationPanelController.PanelState GetNotificationPanelState() {
            return new TourneyNotificationPanelController.PanelState(Localization.Get("LID.Tourney.Panel.TourneyFinished"), true);
        }

        public override void UpdateGameTime() {
        }

        protected override TourneyStateUiHelper<TourneyStateFinished>.DisplayType GetDisplayType() {
            return DisplayType.ActiveDialog;
        }

        protected override bool ShouldPreloadTourneyDialogBackground() {
            return true;
        }

        public override void DisplayInPrepareDialog(TourneyDialog tourneyDialog) {
            Utils.Log.Logger.Warning("TourneyStateFinishedUiHelper.DisplayInPrepareDialog autohide");
            tourneyDialog.Hide(false);
        }

        public override void DisplayInActiveDialog(UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.TourneyActiveOrFinishedDialog tourneyDialog) {
            tourneyDialog.SetFinished(State);
        }
        public override bool ChatAvailable() {
            return true;
        }

        /// <summary>
        /// Sending is refused when there is no last phase or while the finish request is pending.
        /// Otherwise it is allowed while the time since the last phase end is within the configured
        /// duration. For example, an end time of 1000 and a duration of 600 allow sending at 1500
        /// (500 ≤ 600) but not at 1700.
        /// </summary>
        public override bool CanSendChatMessages() {
            var lastPhase = State.GetInfo().GetLastPhase();
            if (lastPhase == null) {
                return false;
            }
            if (State.IsWaitingForFinishResponse()) {
                return false;
            }
            return GameTime.ServerTime - lastPhase.EndTime <= DataHelper.Tourney.ChatFinishTimeDuration;
        }

        protected override string GetUiUnavailableMessage() {
            return string.Empty;
        }

        public override void OnEnter() {
            base.OnEnter();
            // The finished message is queued for after location load when a tourney battle is
            // running, so it is not lost during the scene change.
            if (IsInTourneyBattleNow()) {
                AfterLocationLoadedCommands.Instance.Add(ShowMessage);
            } else {
                ShowMessage();
            }
        }

        private static void ShowMessage() {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.NotificationText.TourneyFinished"));
        }
    }
}
