namespace Sh.ServerInteraction.Commands
{
    /// <summary>
    /// The rewards of a reached level: claimed from the server, shown by the location's level
    /// manager.
    /// </summary>
    public static class LevelCommands
    {
        public static void SendGetLevelRewards(int level, int time)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<ClaimLevelRewardRequest>(BaseRequest.Types.Type.CLAIM_LEVEL_REWARD, time,
                ClaimLevelRewardRequest.Cmd, new ClaimLevelRewardRequest(level)));
        }

        public static void ProcessLevelRewards(BaseResponse response)
        {
            LevelRewardsResponse rewards = response.GetExtension(LevelRewardsResponse.Cmd);
            if (Game.Instance != null)
            {
                Game.Instance.Location.LevelManager.ShowRewardWindow(rewards);
            }
        }
    }
}
