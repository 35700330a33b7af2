/*
 * Builds the tourney state object that matches a server state type, gives it the manager, and
 * loads it from the same server data. Unknown types are logged and fall back to a disabled
 * unavailable state.
 */
using System;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;

namespace Sh.Tourney.States {
    public class TourneyStateFactory {
        private readonly TourneyManager _manager;

        public TourneyStateFactory(TourneyManager manager) {
            _manager = manager;
        }

        /// <summary>
        /// The manager is set before LoadFromServer, so loading code can already use Manager.
        /// </summary>
        public AbstractTourneyState CreateFromServerData(TourneyState serverData) {
            var state = CreateInner(serverData.Type);
            state.SetTourneyManager(_manager);
            state.LoadFromServer(serverData);
            return state;
        }

        private static AbstractTourneyState CreateInner(TourneyStateType serverDataType) {
            switch (serverDataType) {
                case TourneyStateType.TOURNEY_STATE_UNAVAILABLE:
                    return TourneyStateUnavailable.CreateDisabled();
                case TourneyStateType.TOURNEY_STATE_WAITING_FOR_START:
                    return new TourneyStateWaitingForStart();
                case TourneyStateType.TOURNEY_STATE_NO_TOURNEY:
                    return new TourneyStateNoTourney();
                case TourneyStateType.TOURNEY_STATE_ACTIVE:
                    return new TourneyStateActive();
                case TourneyStateType.TOURNEY_STATE_FINISHED:
                    return new TourneyStateFinished();
                // An unrecognised type does not throw. It produces the same disabled state as
                // TOURNEY_STATE_UNAVAILABLE.
                default:
                    Utils.Log.Logger.Error("AbstractTourneyState.CreateInner unknown type " + serverDataType);
                    return TourneyStateUnavailable.CreateDisabled();
            }
        }
    }
}
