/*
 * Tutorial step that hands control to the active dialog implementing ICustomTutorialDialog. It
 * starts that dialog's tutorial, passes input on to it, and completes when the dialog reports
 * itself complete.
 */
using UnityEngine;

namespace Sh.Tutorial
{
    /// <summary>
    /// Hands the tutorial over to the open dialog that runs its own steps (ICustomTutorialDialog).
    /// </summary>
    public class TutorialActionStartCustomDialogTutorial : BaseTutorialAction
    {
        private ICustomTutorialDialog _dialog;

        protected override void OnStart()
        {
            ((UnityUI.GuiSystem.IDialogsManager) Main.Instance.GuiManager)
                .TryPerformActionOnActiveDialog<ICustomTutorialDialog>(dialog => _dialog = dialog);
            // When no such dialog is active the field stays null, so nothing starts and the step
            // completes at once.
            if (_dialog != null)
            {
                _dialog.StartTutorial();
            }
        }

        protected override void OnStop()
        {
        }

        public override void OnInput(GameObject ui)
        {
            if (_dialog != null)
            {
                _dialog.OnInput(ui);
            }
        }

        public override bool IsComplete()
        {
            return _dialog == null || _dialog.IsComplete();
        }
    }
}
