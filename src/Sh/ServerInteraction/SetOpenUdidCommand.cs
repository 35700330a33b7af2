namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gives the server the device's open UDID.
    /// </summary>
    public static class SetOpenUdidCommand
    {
        public static void Send(string openUdid)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SetOpenUdidRequest>(BaseRequest.Types.Type.SET_OPEN_UDID,
                SetOpenUdidRequest.Cmd, new SetOpenUdidRequest(openUdid)));
        }
    }
}
