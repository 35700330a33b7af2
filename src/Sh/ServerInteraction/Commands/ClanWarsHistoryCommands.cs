using Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory;

namespace Sh.ServerInteraction.Commands
{
    /// <summary>
    /// The clan's past wars: the history shown by the open history dialog, and the final result
    /// of one past war.
    /// </summary>
    public static class ClanWarsHistoryCommands
    {
        public static void RequestGetClanWarsHistory()
        {
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_CLAN_WARS_HISTORY));
        }

        public static void RequestGetClanWarResult(long clanWarId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<GetClanWarResultRequest>(BaseRequest.Types.Type.GET_CLAN_WAR_RESULT,
                GetClanWarResultRequest.Cmd, new GetClanWarResultRequest(clanWarId)));
        }

        public static void ProcessClanWarsHistory(BaseResponse response)
        {
            ClanWarsHistoryResponse history = response.GetExtension(ClanWarsHistoryResponse.Cmd);
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ClanWarsHistoryDialog>(dialog => dialog.Init(history.HistoryList));
        }
    }
}
