namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gives the server the device's advertising id once per id: an id already sent (kept in the
    /// account's shared data) is not sent again.
    /// </summary>
    public static class SetAdvertisingIdCommand
    {
        private const string SentIdKey = "SetAdvertisingIdCommand.SentId";

        public static void SendIfNecessary(string advertisingId)
        {
            if (string.IsNullOrEmpty(advertisingId) || SharedData.AccountDependent.LoadString(SentIdKey, string.Empty) == advertisingId)
            {
                return;
            }
            ServerConnector.Instance.Send(new ExtendedGameRequest<SetAdvertisingIdRequest>(BaseRequest.Types.Type.SET_ADVERTISING_ID,
                SetAdvertisingIdRequest.Cmd, new SetAdvertisingIdRequest(advertisingId)));
            SharedData.AccountDependent.SaveString(SentIdKey, advertisingId);
        }
    }
}
