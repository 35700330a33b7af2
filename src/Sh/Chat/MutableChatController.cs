/*
 * Makes ChatController constructible and hands out a channel's concrete BaseChatController by
 * ChatType, using the same (int)type - 1 index.
 */
namespace Sh.Chat
{
    public class MutableChatController : ChatController
    {
        public BaseChatController GetMutableChatController(ServerInteraction.ChatType chatType)
        {
            return AllChats[CastChatTypeToIndex(chatType)];
        }
    }
}
