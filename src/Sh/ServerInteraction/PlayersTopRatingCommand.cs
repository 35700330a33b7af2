/*
 * Asks the server for a players' top by locale string and passes the answer to whoever subscribed
 * to onRatingTopProcess. Both getters only send the request; the result arrives later, when
 * Process is called with the response.
 */
using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// The players' rating: the global top (locale GlobalTopRating) or the top of the player's
    /// locale; the answer goes to onRatingTopProcess.
    /// </summary>
    public static class PlayersTopRatingCommand
    {
        public const string GlobalTopRating = "global";

        public static event Action<PlayersTopResponse> onRatingTopProcess;

        public static void GetGlobalTopRating()
        {
            Send(GlobalTopRating);
        }

        public static void GetLocalTopRating()
        {
            // With no current locale, the global top is requested, so the request always carries a
            // locale string.
            Send(Localization.CurrentLocale != null ? Localization.CurrentLocale.Code : GlobalTopRating);
        }

        public static void Process(BaseResponse response)
        {
            PlayersTopResponse topResponse = response.GetExtension(PlayersTopResponse.Cmd);
            // With no subscribers, the parsed response is dropped.
            if (onRatingTopProcess != null)
            {
                onRatingTopProcess(topResponse);
            }
        }

        private static void Send(string locale)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<TopEntriesRequest>(BaseRequest.Types.Type.GET_PLAYERS_TOP,
                TopEntriesRequest.Cmd, new TopEntriesRequest(locale)));
        }
    }
}
