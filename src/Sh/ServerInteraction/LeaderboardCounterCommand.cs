namespace Sh.ServerInteraction
{
    /// <summary>
    /// The leaderboards' counters (their state and their changes) for the leaderboards helper.
    /// </summary>
    public static class LeaderboardCounterCommand
    {
        public static void Process(BaseResponse response)
        {
            LeaderboardsHelper.Process(response.GetExtension(LeaderboardCountersResponse.Cmd));
        }
    }
}
