/*
 * Sends GET requests for the clan top rating and the clan war top, and reports each reply through
 * a static event. The Get methods only send the request. When a reply comes back, the matching
 * Process method is called with the BaseResponse. It pulls out the typed extension and raises the
 * event. Listeners must subscribe before the reply is processed.
 */
using Sh.ServerInteraction;

namespace Scripts.ServerInteraction.Commands
{
   public static class ClansTopRatingCommand
    {
        public delegate void OnRatingTopProcess(ClansTopResponse response);
        public delegate void OnClanWarTopProcess(ClanWarTopResponse response);

        public static event OnRatingTopProcess onRatingTopProcess;
        public static event OnClanWarTopProcess onClanWarTopProcess;
        /// <summary>
        /// A locale value that callers can pass as localeId. It ends up in the "locale" query
        /// parameter.
        /// </summary>
        public static readonly int globalLocaleId = 1;

        public static void GetRating(int localeId)
        {
            // The path is "static" followed by the enum name in lower case. For example,
            // GET_CLANS_TOP_REQUEST becomes static/get_clans_top_request?locale=1 when localeId is
            // 1.
            var request = new SimpleGetRequest().
                AppendUriPath("static").
                AppendUriPath(BaseRequest.Types.Type.GET_CLANS_TOP_REQUEST.ToString().ToLower()).
                AppendUriQuery("locale", localeId.ToString());

            ServerConnector.Instance.SendGet(request);
        }

        public static void ProcessRating(BaseResponse response)
        {
            ClansTopResponse clanTopResponse = response.GetExtension(ClansTopResponse.Cmd);
            // With no subscribers, the null-conditional call does nothing and the response is
            // dropped.
            onRatingTopProcess?.Invoke(clanTopResponse);
        }
        
        public static void GetClanWarsRating(int localeId)
        {
            var request = new SimpleGetRequest().AppendUriPath("static").AppendUriPath(BaseRequest.Types.Type.GET_CLAN_WAR_TOP.ToString().ToLower()).AppendUriQuery("locale", localeId.ToString());

            ServerConnector.Instance.SendGet(request);
        }
        
        public static void ProcessClanWarRating(BaseResponse response)
        {
            ClanWarTopResponse clanTopResponse = response.GetExtension(ClanWarTopResponse.Cmd);
            onClanWarTopProcess?.Invoke(clanTopResponse);
        }
    }
}
