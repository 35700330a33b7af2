namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gives the server the current account's identifier, kind and alias.
    /// </summary>
    public static class SetAccountDataCommand
    {
        public static void Send(string account, AccountType type, string alias)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SetAccountDataRequest>(BaseRequest.Types.Type.SET_ACCOUNT_DATA,
                SetAccountDataRequest.Cmd, new SetAccountDataRequest(new AccountData(account, type, alias))));
        }
    }
}
