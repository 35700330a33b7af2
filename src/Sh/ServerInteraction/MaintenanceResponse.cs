namespace Sh.ServerInteraction
{
    /// <summary>
    /// The server is under maintenance: the running loading stops and the maintenance chain
    /// shows it.
    /// </summary>
    public static class MaintenanceResponse
    {
        public static void Process(BaseResponse response)
        {
            Main.Instance.PauseAllActivity();
            Main.Instance.SceneController.ShowMaintenance();
        }
    }
}
