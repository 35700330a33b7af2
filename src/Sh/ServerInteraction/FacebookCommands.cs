namespace Sh.ServerInteraction
{
    /// <summary>
    /// The player posted the profile to Facebook: the server gives the rewards of the post.
    /// </summary>
    public static class FacebookCommands
    {
        public static void SendRepostRequest()
        {
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.PLAYER_PROFILE_POSTED_IN_FACEBOOK));
        }

        /// <summary>
        /// The post's rewards come as the response; the location takes them with its next state.
        /// </summary>
        public static void Process(BaseResponse response)
        {
            Utils.Log.Logger.Log("FacebookCommands.Process " + response.Type);
        }
    }
}
