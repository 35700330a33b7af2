/*
 * Base for every tourney state. The manager is injected after construction, and each subclass
 * supplies the type check for server data, loading, time ticks, enter and exit hooks, and its UI
 * helper.
 */
using Sh.ServerInteraction;

namespace Sh.Tourney.States {
    public abstract class AbstractTourneyState {
        protected TourneyManager Manager { get; private set; }

        public void SetTourneyManager(TourneyManager value) {
            Manager = value;
        }
        public abstract bool CanBeLoadedFrom(TourneyState data);
        public abstract void LoadFromServer(TourneyState data);
        public abstract void UpdateGameTime();
        public abstract void OnEnter();
        public abstract void OnExit();
        public abstract ITourneyStateUiHelper GetUiHelper();
    }
}
