/*
 * On return to the location, opens the portal dialog without closing other dialogs first.
 */
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;

namespace Sh.Location.BackToLocationExecution
{
    public class BackFromPortalExecution : IBackToLocationExecution
    {
        public void Execute()
        {
            Main.Instance.GuiManager.ShowDialog<PortalDialog>();
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
