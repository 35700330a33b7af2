/*
 * The idle location state, shared as a single instance. A click on the location tries to select an
 * object, main buttons and editor switching are allowed, and entering shows only the main screen.
 */
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh.LocationState
{
    using Units;

    public sealed class MainStateDefault : MainStateBase
    {
        #region Singletone instance

        public static readonly MainStateBase Instance = new MainStateDefault();

        private MainStateDefault()
        {
        }

        #endregion

        public override void OnLocationClick(Vector2 screenPosition)
        {
            TrySelectObject(screenPosition);
        }

        protected override bool HasMainButtons()
        {
            return true;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return true;
        }

        public override void OnEnter()
        {
            ShowMainScreenOnly();
            base.OnEnter();
        }

        public override void OnExit()
        {
            // The main buttons are disabled after the base exit runs, the reverse of OnEnter,
            // where the screen is shown before the base call.
            base.OnExit();
            DisableMainButtons();
        }

        public override bool TryForceExitOnShowWindow()
        {
            return true;
        }
    }
}
