namespace Sh.ServerInteraction
{
    /// <summary>
    /// Achievements: progress the client reports (e.g. a visit of the community page), the
    /// server's whole state and its changes for the session's achievements.
    /// </summary>
    public static class AchievementCommand
    {
        public static void SetAchievementProgress(int achievementId, int value)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<FireAchievementEventRequest>(BaseRequest.Types.Type.FIRE_ACHIEVEMENT_EVENT,
                FireAchievementEventRequest.Cmd, new FireAchievementEventRequest(achievementId, value)));
        }

        public static void ProcessAchievementState(BaseResponse response)
        {
            AchievementStateResponse state = response.GetExtension(AchievementStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Achievements.Init(state.AchievementsList);
            }
        }

        /// <summary>
        /// Changes come in the same message as the state, holding only the changed entries.
        /// </summary>
        public static void ProcessAchievementChanges(BaseResponse response)
        {
            AchievementStateResponse changes = response.GetExtension(AchievementStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Achievements.ApplyChanges(changes.AchievementsList);
            }
        }
    }
}
