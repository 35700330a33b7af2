/*
 * Provides a single shared location state that turns interaction off: it disallows dragging,
 * ignores presses and location clicks, hides the main buttons, blocks switching to the editor and
 * agrees to be exited when a window is shown.
 */
using UnityEngine;

namespace Sh.LocationState
{
    public sealed class MainStateGlobalMap : MainStateBase
    {
        public static readonly MainStateBase Instance = new MainStateGlobalMap();

        /// <summary>
        /// The private constructor keeps Instance as the only object.
        /// </summary>
        private MainStateGlobalMap()
        {
        }

        public override bool DragAllowed
        {
            get { return false; }
        }

        public override void OnStartPress(Vector2 screenPosition, int touchId)
        {
        }

        public override void OnEndPress(Vector2 screenPosition, int touchId)
        {
        }

        public override void OnLocationClick(Vector2 screenPosition)
        {
        }

        protected override bool HasMainButtons()
        {
            return false;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return false;
        }

        public override bool TryForceExitOnShowWindow()
        {
            return true;
        }
    }
}
