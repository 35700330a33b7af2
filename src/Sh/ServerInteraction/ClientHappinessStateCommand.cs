namespace Sh.ServerInteraction
{
    /// <summary>
    /// Tells the server the location's happiness, why and as of when. Nothing is sent until the
    /// location's happiness is initialized (EnableSend).
    /// </summary>
    public static class ClientHappinessStateCommand
    {
        private static bool _enabled;

        public static void EnableSend()
        {
            _enabled = true;
        }

        public static void Send(int happiness, int time, string reason)
        {
            if (!_enabled)
            {
                return;
            }
            ServerConnector.Instance.Send(new ExtendedGameRequest<ClientHappinessStateRequest>(BaseRequest.Types.Type.CLIENT_HAPPINESS_STATE, time,
                ClientHappinessStateRequest.Cmd, new ClientHappinessStateRequest(happiness, reason)));
        }
    }
}
