/*
 * A temporary location state that starts from a touch position. While it is active it shows a
 * switch-to-editor button at that point. Once the configured hold time has passed, it opens the
 * editor if that is allowed, and otherwise falls back to the default state. A drag, a release, a
 * main-button click or a window request also sends it back to the default state. Leaving the state
 * hides the button and disables the main buttons.
 */
namespace Sh.LocationState
{
    using UnityEngine;
    using Sh.UnityUI.Screens;

    public class MainStateSwitchToEditor : MainStateBase
    {
        #region Constructors and Destructors

        public MainStateSwitchToEditor(Vector2 position)
        {
            this._touchPosition = position;
        }

        #endregion

        #region Methods

        public override void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId)
        {
            Game.Instance.Location.StateManager.SetState(
                MainStateDefault.Instance);
        }

        public override void OnEndPress(Vector2 screenPosition, int touchId)
        {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
        }

        public override void OnEnter()
        {
            base.OnEnter();
            // Records the entry time, so the hold timer restarts each time this state is entered.
            this._startTimeStamp = GameTime.MillisecondsFromStart;
        }

        public override void OnExit()
        {
            this.RemoveGui();
            this.DisableMainButtons();
        }

        public override void Update()
        {
            // The button is shown on the first Update rather than in OnEnter, and the flag keeps
            // it from being shown again.
            if (!this._guiShown)
            {
                this.ShowGui();
            }

            var timePassed = GameTime.MillisecondsFromStart
                         - this._startTimeStamp;
            // The check is strictly greater than. For example, with a 1000 ms setting and a start
            // time of 500, the switch fires once the clock passes 1500.
            if (timePassed > DataHelper.GlobalSettings
                    .MillisecondsBeforeSwitchToEditor)
            {
                if (MainStateBase.CanOpenEditor(true))
                {
                    Game.Instance.Location.Editor.Open();
                }
                else
                {
                    Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
                }
            }
        }

        protected override void AnyButtonClick()
        {
            Game.Instance.Location.StateManager.SetState(
                MainStateDefault.Instance);
        }

        protected override bool HasMainButtons()
        {
            return true;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return false;
        }

        private void RemoveGui()
        {
            // If the state exits before its first Update, the button was never shown, so nothing
            // is hidden.
            if (this._guiShown)
            {
                var mainScreen = Game.Instance.GetMainScreen();
                mainScreen.HideSwitchToEditorButton();
            }
        }

        private void ShowGui()
        {
            this._guiShown = true;

            var mainScreen = Game.Instance.GetMainScreen();
            // The button gets the same duration that Update checks, so its timing matches the
            // switch threshold.
            mainScreen.ShowSwitchToEditorButton(
                DataHelper.GlobalSettings.MillisecondsBeforeSwitchToEditor,
                this._touchPosition);
        }

        public override bool TryForceExitOnShowWindow()
        {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
            // Returns true only after this state has already been switched to the default state.
            return true;
        }

        #endregion

        #region Fields

        private readonly Vector2 _touchPosition;

        private float _startTimeStamp;

        private bool _guiShown;

        #endregion
    }
}
