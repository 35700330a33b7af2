namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gives the server the device's push notification token.
    /// </summary>
    public static class SetPushNotificationTokenCommand
    {
        public static void Send(string token)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SetPushNotificationTokenRequest>(BaseRequest.Types.Type.SET_PUSH_NOTIFICATION_TOKEN,
                SetPushNotificationTokenRequest.Cmd, new SetPushNotificationTokenRequest(token)));
        }
    }
}
