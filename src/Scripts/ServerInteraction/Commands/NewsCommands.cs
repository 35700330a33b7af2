using Sh;
using Sh.ServerInteraction;

namespace Scripts.ServerInteraction.Commands {
    /// <summary>
    /// The administration's news messages for the location's news.
    /// </summary>
    public static class NewsCommands {
        public static void ProcessResponse(BaseResponse response) {
            AdminMessagesResponse messages = response.GetExtension(AdminMessagesResponse.Cmd);
            if (Game.Instance != null) {
                Game.Instance.Location.News.Init(messages);
            }
        }
    }
}
