/*
 * On return from a tourney, asks the current tourney state for its UI helper. The tourney UI opens
 * only if that helper reports it can be shown in the active dialog.
 */
using Sh.Tourney.States;

namespace Sh.Location.BackToLocationExecution
{
    public class BackFromTourneyExecution : IBackToLocationExecution
    {
        public void Execute()
        {
            ITourneyStateUiHelper helper = Main.Instance.Session.TourneyManager.GetState().GetUiHelper();
            if (helper.CanDisplayInActiveDialog())
            {
                helper.TryOpenUi();
            }
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
