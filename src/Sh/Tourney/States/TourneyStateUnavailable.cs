/*
 * Two tourney states built from server data. Each checks that a server state has its type, loads
 * its extension into a private field, and supplies a nested UiHelper that tells the tourney UI
 * what to show. The unavailable state keeps only the reason, turns it into a localized message and
 * hides both tourney dialogs. The waiting state keeps the whole server message and raises
 * PlayersCountChanged when the found-player count moves. It also runs one leave request at a time,
 * raising RequestStateChanged when the request starts and again when it ends.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen;
using Sh.UnityUI.Dialogs.Tourney.Pages;

namespace Sh.Tourney.States {
    /// <summary>
    /// No tourney can be played: tourneys are off, under maintenance, or the player does not meet
    /// their requirements yet.
    /// </summary>
    public class TourneyStateUnavailable : AbstractTourneyStateWithUiHelper {
        /// <summary>
        /// Reason last read from the server; a new instance holds the enum's default until
        /// LoadFromServer or CreateDisabled sets it.
        /// </summary>
        private ServerInteraction.TourneyStateUnavailable.Types.Reason _reason;

        /// <summary>
        /// Builds the state locally, without server data, with the disabled reason already set.
        /// </summary>
        public static TourneyStateUnavailable CreateDisabled() {
            return new TourneyStateUnavailable { _reason = ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_DISABLED };
        }

        public ServerInteraction.TourneyStateUnavailable.Types.Reason GetReason() {
            return _reason;
        }

        /// <summary>
        /// Matches on the server state's type tag alone; LoadFromServer reads the unavailable
        /// extension, so it belongs with data this accepts.
        /// </summary>
        public override bool CanBeLoadedFrom(TourneyState data) {
            return data.Type == TourneyStateType.TOURNEY_STATE_UNAVAILABLE;
        }

        public override void LoadFromServer(TourneyState data) {
            var unavailable = data.GetExtension(ServerInteraction.TourneyStateUnavailable.Ext);
            // When the extension or its reason is missing, the previous reason stays in place
            // rather than being reset.
            if (unavailable != null && unavailable.HasReason) {
                _reason = unavailable.Reason;
            }
        }

        public override void UpdateGameTime() {
        }

        protected override void OnEnterInner() {
        }

        protected override void OnExitInner() {
        }

        protected override TourneyStateUiHelper CreateUiHelper() {
            return new UiHelper(this);
        }

        private class UiHelper : TourneyStateUiHelper<TourneyStateUnavailable> {
            public UiHelper(TourneyStateUnavailable state) : base(state) {
            }

            public override bool CanStartTourneyTutorial() {
                return false;
            }

            public override TourneyNotificationPanelController.PanelState GetNotificationPanelState() {
                return new TourneyNotificationPanelController.PanelState(GetUiUnavailableMessage(), true);
            }

            public override void UpdateGameTime() {
            }

            /// <summary>
            /// Nothing can be prepared or followed while unavailable, so both tourney dialogs are
            /// hidden.
            /// </summary>
            public override void DisplayInPrepareDialog(TourneyDialog tourneyDialog) {
                tourneyDialog.Hide();
            }

            public override void DisplayInActiveDialog(TourneyActiveOrFinishedDialog tourneyDialog) {
                tourneyDialog.Hide();
            }

            public override bool ChatAvailable() {
                return false;
            }

            public override bool CanSendChatMessages() {
                return false;
            }

            protected override DisplayType GetDisplayType() {
                return DisplayType.None;
            }

            protected override bool ShouldPreloadTourneyDialogBackground() {
                return false;
            }

            /// <summary>
            /// The key is built from the reason enum's name, e.g.
            /// TOURNEY_UNAVAILABLE_REASON_DISABLED gives
            /// LID.Tourney.Unavailable.TOURNEY_UNAVAILABLE_REASON_DISABLED, so each reason needs
            /// its own localization entry.
            /// </summary>
            protected override string GetUiUnavailableMessage() {
                return Localization.Get("LID.Tourney.Unavailable." + State.GetReason());
            }
        }
    }

    /// <summary>
    /// The player joined a tourney that waits for enough players to start.
    /// </summary>
    public class TourneyStateWaitingForStart : AbstractTourneyStateWithUiHelper {
        /// <summary>
        /// Raised from LoadFromServer only when the found-player count differs from the one in the
        /// previous data.
        /// </summary>
        public event System.Action PlayersCountChanged;
        /// <summary>
        /// Raised when a leave request is sent and again when its response or error arrives, so UI
        /// can follow IsWaitingForLeaveTourney.
        /// </summary>
        public event System.Action RequestStateChanged;

        /// <summary>
        /// Starts as the default instance so reads before the first load return default values
        /// instead of failing on null.
        /// </summary>
        private ServerInteraction.TourneyStateWaitingForStart _data = ServerInteraction.TourneyStateWaitingForStart.DefaultInstance;
        /// <summary>
        /// True from sending a leave request until its response or error arrives; it blocks
        /// duplicate requests.
        /// </summary>
        private bool _leaveRequestSent;

        public override bool CanBeLoadedFrom(TourneyState data) {
            return data.Type == TourneyStateType.TOURNEY_STATE_WAITING_FOR_START;
        }

        public override void LoadFromServer(TourneyState data) {
            var waiting = data.GetExtension(ServerInteraction.TourneyStateWaitingForStart.Ext);
            // The comparison runs before _data is replaced; on the first load it compares against
            // the default instance.
            bool countChanged = waiting.FoundPlayersCount != _data.FoundPlayersCount;
            _data = waiting;
            if (countChanged && PlayersCountChanged != null) {
                PlayersCountChanged();
            }
        }

        /// <summary>
        /// Server time elapsed since the tourney's start time, e.g. a start time of 1000 and a
        /// server time of 1045 give 45.
        /// </summary>
        public int GetTimeFromStart() {
            return GameTime.ServerTime - _data.StartTime;
        }

        public int GetPlayersCount() {
            return _data.FoundPlayersCount;
        }

        public int GetMaxPlayersCount() {
            return _data.MaxPlayers;
        }

        /// <summary>
        /// A free entry has nothing to give back when the player leaves.
        /// </summary>
        public bool IsFreeParticipation() {
            return _data.ParticipationDetails.ParticipationType == TourneyParticipationType.FREE;
        }

        /// <summary>
        /// What leaving gives back: the participation price for the throne grade the player joined
        /// with (empty for a free entry).
        /// </summary>
        public ResourcesCollection GetRewardForCancel() {
            if (IsFreeParticipation()) {
                return new ResourcesCollection();
            }
            return DataHelper.Tourney.GetParticipationPrice(_data.ParticipationDetails.ParticipationType, _data.ParticipationDetails.ThroneRoomGrade);
        }

        public bool IsWaitingForLeaveTourney() {
            return _leaveRequestSent;
        }

        /// <summary>
        /// Sends at most one leave request at a time; further calls return until the first one is
        /// answered.
        /// </summary>
        public void LeaveTourney() {
            if (_leaveRequestSent) {
                return;
            }
            _leaveRequestSent = true;
            // The same handler takes both the response and the error, so the flag clears whichever
            // way the request ends.
            Sh.ServerInteraction.Commands.TourneyCommands.LeaveTourney(OnResponseOrError, OnResponseOrError);
            if (RequestStateChanged != null) {
                RequestStateChanged();
            }
        }

        /// <summary>
        /// Does not inspect the response: success and failure both just end the waiting period and
        /// notify listeners.
        /// </summary>
        private void OnResponseOrError(object responseOrError) {
            _leaveRequestSent = false;
            if (RequestStateChanged != null) {
                RequestStateChanged();
            }
        }

        public override void UpdateGameTime() {
        }

        protected override void OnEnterInner() {
        }

        protected override void OnExitInner() {
        }

        protected override TourneyStateUiHelper CreateUiHelper() {
            return new UiHelper(this);
        }

        private class UiHelper : TourneyStateUiHelper<TourneyStateWaitingForStart> {
            public UiHelper(TourneyStateWaitingForStart state) : base(state) {
            }

            public override bool CanStartTourneyTutorial() {
                return false;
            }

            public override TourneyNotificationPanelController.PanelState GetNotificationPanelState() {
                return new TourneyNotificationPanelController.PanelState(Localization.Get("LID.Tourney.Panel.WaitingForStart"), true);
            }

            /// <summary>
            /// The state itself does nothing per tick; the helper refreshes the notification panel,
            /// if shown, so its content stays current.
            /// </summary>
            public override void UpdateGameTime() {
                Manager.NotificationPanelController.RefreshIfDisplayed();
            }

            public override void DisplayInPrepareDialog(TourneyDialog tourneyDialog) {
                // Opens the waiting page in the prepare dialog and hands it this state through
                // Init.
                tourneyDialog.ShowPage<TourneyPageWaitingForStart>(SlidingDialogPageGroup.Default, page => page.Init(State));
            }

            /// <summary>
            /// The active dialog has nothing to show before the tourney starts, so it is hidden.
            /// </summary>
            public override void DisplayInActiveDialog(TourneyActiveOrFinishedDialog tourneyDialog) {
                tourneyDialog.Hide();
            }

            public override bool ChatAvailable() {
                return false;
            }

            public override bool CanSendChatMessages() {
                return false;
            }

            protected override DisplayType GetDisplayType() {
                return DisplayType.PrepareDialog;
            }

            protected override bool ShouldPreloadTourneyDialogBackground() {
                return false;
            }

            /// <summary>
            /// Empty, because this state is not an unavailability.
            /// </summary>
            protected override string GetUiUnavailableMessage() {
                return string.Empty;
            }
        }
    }
}
