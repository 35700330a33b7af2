/*
 * Tutorial step with no setup and no step data that completes as soon as the dialogs manager
 * reports no active dialogs.
 */
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Waits until the player has closed every dialog.
    /// </summary>
    public class TutorialActionWaitCloseAllWindows : BaseTutorialAction
    {
        public TutorialActionWaitCloseAllWindows(TutorialAction action)
        {
        }

        protected override void OnStart()
        {
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return !((UnityUI.GuiSystem.IDialogsManager) Main.Instance.GuiManager).HasActiveDialogs();
        }
    }
}
