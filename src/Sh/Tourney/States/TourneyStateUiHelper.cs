/*
 * Gives each tourney state its UI behaviour. A subclass reports a DisplayType, and the base class
 * turns it into opening the prepare dialog, opening the active-or-finished dialog, or showing the
 * state's unavailable message. The generic subclass holds the state it serves and reaches the
 * TourneyManager of the current session. The no-tourney helper always uses the prepare dialog,
 * hides the active dialog if it is asked to show there, allows the tutorial and offers no chat. It
 * builds its page from a small adapter that forwards the state's request events and join actions.
 */
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen;
using Sh.UnityUI.Dialogs.Tourney.Pages;
using Sh.UnityUI.GuiSystem;

namespace Sh.Tourney.States {
    /// <summary>
    /// How a tourney state shows itself: in the prepare dialog (no tourney yet, or waiting for
    /// players), in the active-or-finished dialog, or not at all, with a message why.
    /// </summary>
    public abstract class TourneyStateUiHelper : ITourneyStateUiHelper {
        /// <summary>
        /// None means the state has no dialog; TryOpenUi then shows the unavailable message
        /// instead.
        /// </summary>
        protected enum DisplayType {
            None,
            PrepareDialog,
            ActiveDialog,
        }

        public abstract bool CanStartTourneyTutorial();
        public abstract TourneyNotificationPanelController.PanelState GetNotificationPanelState();
        public abstract void UpdateGameTime();
        public abstract void DisplayInPrepareDialog(TourneyDialog tourneyDialog);
        public abstract void DisplayInActiveDialog(TourneyActiveOrFinishedDialog tourneyDialog);
        public abstract bool ChatAvailable();
        public abstract bool CanSendChatMessages();

        protected abstract DisplayType GetDisplayType();
        protected abstract bool ShouldPreloadTourneyDialogBackground();
        protected abstract string GetUiUnavailableMessage();

        /// <summary>
        /// True while a tourney battle is on screen.
        /// </summary>
        public static bool IsInTourneyBattleNow() {
            return Main.Instance.BattleState.IsInBattle() && Main.Instance.BattleState.GetCurrentBattleType() == Sh.Settings.BattleType.TOURNEY_BATTLE_TYPE;
        }

        public void TryOpenUi() {
            // Anything other than the two dialog types, that is None, leads to the unavailable
            // message, which shows nothing when it is empty.
            switch (GetDisplayType()) {
                case DisplayType.PrepareDialog:
                    Main.Instance.GuiManager.ShowDialog<TourneyDialog>();
                    break;
                case DisplayType.ActiveDialog:
                    Main.Instance.GuiManager.ShowDialog<TourneyActiveOrFinishedDialog>();
                    break;
                default:
                    DisplayUiUnavailableMessage();
                    break;
            }
        }

        /// <summary>
        /// By default only states with the active dialog can be opened away from the tourney
        /// location; subclasses may override this.
        /// </summary>
        public virtual bool CanBeOpenedOnOtherLocation() {
            return GetDisplayType() == DisplayType.ActiveDialog;
        }

        public bool CanDisplayInPrepareDialog() {
            return GetDisplayType() == DisplayType.PrepareDialog;
        }

        public bool CanDisplayInActiveDialog() {
            return GetDisplayType() == DisplayType.ActiveDialog;
        }

        public void DisplayUiUnavailableMessage() {
            string message = GetUiUnavailableMessage();
            // A null or empty message shows nothing. This is the case for the no-tourney state,
            // whose message is empty.
            if (!string.IsNullOrEmpty(message)) {
                Main.Instance.GuiManager.ShowMessage(message);
            }
        }

        public virtual void OnEnter() {
            // The first state is set while the session is being built (Main.Instance.Session is not
            // yet this one): its chat follows the state once the session is in place.
            Main.Instance.Session?.Chat.Tourney.CheckState();
        }

        public virtual void OnExit() {
        }
    }

    /// <summary>
    /// The helper of one state type, which it reads through State.
    /// </summary>
    public abstract class TourneyStateUiHelper<TState> : TourneyStateUiHelper where TState : AbstractTourneyState {
        /// <summary>
        /// Set once in the constructor, so each helper serves exactly one state object.
        /// </summary>
        protected readonly TState State;

        protected TourneyStateUiHelper(TState state) {
            State = state;
        }

        protected TourneyManager Manager {
            // Read from Main.Instance.Session on every access, so it follows the current session
            // and needs one to be set.
            get { return Main.Instance.Session.TourneyManager; }
        }
    }

    public class TourneyStateNoTourneyUiHelper : TourneyStateUiHelper<TourneyStateNoTourney> {
        public TourneyStateNoTourneyUiHelper(TourneyStateNoTourney state) : base(state) {
        }

        public override bool CanStartTourneyTutorial() {
            return true;
        }

        public override TourneyNotificationPanelController.PanelState GetNotificationPanelState() {
            return new TourneyNotificationPanelController.PanelState(Localization.Get("LID.Tourney.Panel.NoTourney"), true);
        }

        public override void UpdateGameTime() {
        }

        public override void DisplayInPrepareDialog(TourneyDialog tourneyDialog) {
            // Each display gives the page a new adapter over the same state; the adapter stays
            // subscribed to the state's request events until it is disposed.
            tourneyDialog.ShowPage<TourneyPageNoTourney>(SlidingDialogPageGroup.Default, page => page.Init(new NoTourneyPageState(State)));
        }

        public override void DisplayInActiveDialog(TourneyActiveOrFinishedDialog tourneyDialog) {
            // This state has no active view, so an active dialog that is open anyway is hidden.
            tourneyDialog.Hide();
        }

        public override bool ChatAvailable() {
            return false;
        }

        public override bool CanSendChatMessages() {
            return false;
        }

        protected override DisplayType GetDisplayType() {
            // Because the type is always PrepareDialog, TryOpenUi for this state always opens the
            // prepare dialog and never shows the empty unavailable message.
            return DisplayType.PrepareDialog;
        }

        protected override bool ShouldPreloadTourneyDialogBackground() {
            return false;
        }

        protected override string GetUiUnavailableMessage() {
            return string.Empty;
        }

        /// <summary>
        /// What the no-tourney page asks of the state.
        /// </summary>
        private class NoTourneyPageState : TourneyPageNoTourney.TourneyPageNoTourneyState {
            private readonly TourneyStateNoTourney _state;

            public NoTourneyPageState(TourneyStateNoTourney state) {
                _state = state;
                // Subscribed here and removed only in Dispose; until then the state's event keeps
                // this adapter alive.
                _state.RequestStateChanged += OnRequestStateChanged;
            }

            public override bool NextTourneyIsFree() {
                return _state.NextTourneyIsFree();
            }

            public override bool IsAttackButtonDisabled() {
                // The join button is disabled while the state waits for a response.
                return _state.IsWaitingForResponse();
            }

            public override void Dispose() {
                _state.RequestStateChanged -= OnRequestStateChanged;
            }

            private void OnRequestStateChanged() {
                // Passes the state's event on to the page through the base class.
                CallRequestStateChanged();
            }

            public override void OnJoinButtonClick(Sh.ServerInteraction.TourneyParticipationType participationType) {
                _state.TryStartTourney(participationType, new System.Collections.Generic.List<int>());
            }

            public override ResourcesCollection GetStartTourneyPrice(Sh.ServerInteraction.TourneyParticipationType participationType) {
                // The price for each participation type comes straight from the state.
                return _state.GetStartTourneyPrice(participationType);
            }
        }
    }
}
