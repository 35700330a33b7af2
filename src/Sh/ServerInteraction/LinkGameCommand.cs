/*
 * Sends account-link requests and applies successful replies, keeping the linked-account list and
 * its listeners in step.
 */
using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Links the game to a sign-in account; a linked account joins the linked accounts and is
    /// announced through OnAccountSuccessfullyLinked.
    /// </summary>
    public static class LinkGameCommand
    {
        public static event Action<AccountData> OnAccountSuccessfullyLinked;

        public static void Send(string account, AccountType type, string alias)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<LinkGameRequest>(BaseRequest.Types.Type.LINK_GAME,
                LinkGameRequest.Cmd, new LinkGameRequest(new AccountData(account, type, alias))));
        }

        public static void Process(BaseResponse response)
        {
            LinkGameResponse linkResponse = response.GetExtension(LinkGameResponse.Cmd);
            Utils.Log.Logger.Log("LinkGameCommand.Process " + linkResponse.Status);
            // Any status other than OK stops here, leaving nothing changed except the log line.
            if (linkResponse.Status != LinkGameResponse.Types.LinkGameResponseStatus.OK)
            {
                return;
            }
            // The account is added before the event fires, so handlers already find it in
            // LinkedAccounts.
            AccountsManager.Instance.LinkedAccounts.Add(linkResponse.Account);
            // The event is null when nothing has subscribed.
            if (OnAccountSuccessfullyLinked != null)
            {
                OnAccountSuccessfullyLinked(linkResponse.Account);
            }
        }
    }
}
