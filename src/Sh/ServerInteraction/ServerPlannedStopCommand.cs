namespace Sh.ServerInteraction
{
    /// <summary>
    /// The server announced a planned stop: the session's planner counts down to it.
    /// </summary>
    public static class ServerPlannedStopCommand
    {
        public static void Process(BaseResponse response)
        {
            ServerStopPlannedResponse stop = response.GetExtension(ServerStopPlannedResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.ServerStop.SetStopTime(stop.StopTime);
            }
        }
    }
}
