using Sh.UI;

namespace Sh
{
    /// <summary>
    /// Tells the player that the server is under maintenance, behind the loading screen; the
    /// button reloads the game.
    /// </summary>
    public class ShowMaintenanceDialogTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            var dialog = GuiFactory.ShowMessage(Localization.Get("LID.Maintenance.Title"), Localization.Get("LID.Maintenance.Description"),
                Localization.Get("LID.Common.Reload"), () => Main.Instance.SceneController.Reload(ReloadReason.FromMaintenance), false);
            dialog.DoNotCloseOnOk();
            Finished();
        }
    }
}
