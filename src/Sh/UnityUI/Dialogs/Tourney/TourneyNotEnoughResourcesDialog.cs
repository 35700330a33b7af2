/*
 * The OK button hides this dialog, then, if a TourneyDialog is the active dialog, asks it to show
 * navigation to the tourney.
 */
namespace Sh.UnityUI.Dialogs.Tourney {

    public class TourneyNotEnoughResourcesDialog : BaseDialog
    {
        public TourneyNotEnoughResourcesDialog() { }

        public void OnOkClick()
        {
            Hide(true);
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TourneyDialog>(
                delegate(TourneyDialog dialog) {
                    dialog.ShowNavigationToTourney();
                });
        }
    }
}
