/*
 * Seals OnEnter and OnExit so that the subclass hook always runs first and the UI helper's
 * matching hook runs after it. The helper is built once, on first use, through CreateUiHelper.
 */
namespace Sh.Tourney.States {
    public abstract class AbstractTourneyStateWithUiHelper : AbstractTourneyState {
        private TourneyStateUiHelper _uiHelper;

        public override ITourneyStateUiHelper GetUiHelper() {
            return GetUiHelperInner();
        }

        private TourneyStateUiHelper GetUiHelperInner() {
            // Creates the helper on the first call and reuses the cached instance after that.
            return _uiHelper ?? (_uiHelper = CreateUiHelper());
        }

        protected abstract TourneyStateUiHelper CreateUiHelper();

        public sealed override void OnEnter() {
            OnEnterInner();
            GetUiHelperInner().OnEnter();
        }

        protected abstract void OnEnterInner();

        public sealed override void OnExit() {
            OnExitInner();
            GetUiHelperInner().OnExit();
        }

        protected abstract void OnExitInner();
    }
}
