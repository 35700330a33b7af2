/*
 * Tutorial step that waits until the dialog of one kind, tourney or portal, is no longer active.
 * On every hide event from the GUI manager it asks the dialogs manager whether such a dialog is
 * still active. OnStart subscribes to the event and OnStop must unsubscribe.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Tutorial
{
    /// <summary>
    /// Waits until the player is done with a feature's dialog (the portal or the tourney).
    /// </summary>
    public class TutorialActionDialogWaitToFinish : BaseTutorialAction
    {
        private readonly TutorialDialogWaitToFinish.Types.DialogType _type;
        private bool _finished;

        public TutorialActionDialogWaitToFinish(TutorialAction action)
        {
            _type = action.GetExtension(TutorialDialogWaitToFinish.Ext).Type;
        }

        protected override void OnStart()
        {
            GetGuiManager().OnHideDialog += OnHideDialog;
            // Checked once at start, so the step completes without waiting for a hide event when
            // the dialog is already closed.
            _finished = !IsWaitedDialogOpen();
        }

        protected override void OnStop()
        {
            GetGuiManager().OnHideDialog -= OnHideDialog;
        }

        private void OnHideDialog(BaseDialog dialog)
        {
            if (!IsWaitedDialogOpen())
            {
                _finished = true;
            }
        }

        private bool IsWaitedDialogOpen()
        {
            var dialogs = (IDialogsManager) Main.Instance.GuiManager;
            switch (_type)
            {
                case TutorialDialogWaitToFinish.Types.DialogType.TOURNEY:
                    // Only the call's return value is used here, as "a dialog of this type is
                    // active"; the action itself does nothing.
                    return dialogs.TryPerformActionOnActiveDialog<UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.TourneyActiveOrFinishedDialog>(dialog => { });
                // Every type other than TOURNEY waits on the portal dialog.
                default:
                    return dialogs.TryPerformActionOnActiveDialog<UnityUI.Portal.PortalDialog>(dialog => { });
            }
        }

        public override bool IsComplete()
        {
            return _finished;
        }
    }
}
