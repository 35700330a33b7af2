/*
 * Builds chat requests and routes chat responses to the session's chat. Every message send uses
 * the same SendChatMsgRequest extension whatever the channel, so only the request type tells the
 * channels apart. Incoming messages of all four channels share one response shape. The Process
 * method that is called decides which ChatType they belong to. Responses that arrive while there
 * is no session are dropped without error.
 */
using System.Collections.Generic;
using Sh.Chat;

namespace Sh.ServerInteraction.Commands
{
    /// <summary>
    /// Chat traffic: a message to a channel, a complaint about a message, and the server's new
    /// messages, channel states and complaint results handed to the session's chat.
    /// </summary>
    public static class ChatCommands
    {
        /// <summary>
        /// Takes a ready-made body. The tourney, clan war and coop senders below instead build a
        /// simple body from plain text.
        /// </summary>
        public static void SendChatMessage(ChatMsgBody body)
        {
            Send(BaseRequest.Types.Type.SEND_CHAT_MSG, body);
        }

        public static void SendTourneyChatMessage(string text)
        {
            Send(BaseRequest.Types.Type.SEND_TOURNEY_CHAT_MSG, ChatFactory.CreateSimpleChatMessageBody(text));
        }

        public static void SendClanWarChatMessage(string text)
        {
            Send(BaseRequest.Types.Type.SEND_CLAN_WAR_CHAT_MSG, ChatFactory.CreateSimpleChatMessageBody(text));
        }

        public static void SendCoopChatMessage(string text)
        {
            Send(BaseRequest.Types.Type.SEND_COOP_CHAT_MSG, ChatFactory.CreateSimpleChatMessageBody(text));
        }

        /// <summary>
        /// The complaint names the message by its id and its author by game id. No delegate is set
        /// on this request, so nothing here waits for the answer.
        /// </summary>
        public static void SendComplainChatMessage(long messageId, int authorGameId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<ComplainChatMsgRequest>(BaseRequest.Types.Type.COMPLAIN_CHAT_MSG,
                ComplainChatMsgRequest.Cmd, new ComplainChatMsgRequest(messageId, authorGameId)));
        }

        /// <summary>
        /// Each of these four methods only fixes the channel: global, tourney, clan war or coop.
        /// </summary>
        public static void ProcessChatMessages(BaseResponse response)
        {
            ProcessMessages(response, ChatType.GLOBAL);
        }

        public static void ProcessTourneyChatMessages(BaseResponse response)
        {
            ProcessMessages(response, ChatType.TOURNEY);
        }

        public static void ProcessClanWarChatMessages(BaseResponse response)
        {
            ProcessMessages(response, ChatType.CLAN_WAR);
        }

        public static void ProcessCoopChatMessages(BaseResponse response)
        {
            ProcessMessages(response, ChatType.COOP);
        }

        public static void ProcessChatStatus(BaseResponse response)
        {
            // The extension is read before the session check, so it is parsed even when the result
            // is then ignored.
            ChatStatusResponse statusResponse = response.GetExtension(ChatStatusResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Chat.ProcessStatus(statusResponse.StatusList);
            }
        }

        public static void ProcessComplainResult(BaseResponse response)
        {
            ComplainChatMsgResultResponse resultResponse = response.GetExtension(ComplainChatMsgResultResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Chat.ProcessComplainResult(resultResponse.ResultType);
            }
        }

        private static void Send(BaseRequest.Types.Type type, ChatMsgBody body)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SendChatMsgRequest>(type, SendChatMsgRequest.Cmd, new SendChatMsgRequest(body)));
        }

        /// <summary>
        /// Messages of one channel go to that channel's controller of the session.
        /// </summary>
        private static void ProcessMessages(BaseResponse response, ChatType chatType)
        {
            ChatMessagesResponse messagesResponse = response.GetExtension(ChatMessagesResponse.Cmd);
            // The chat must be a MutableChatController. For any other controller the as cast
            // yields null and the messages are dropped, just as when there is no session.
            var chat = Main.Instance.Session != null ? Main.Instance.Session.Chat as MutableChatController : null;
            if (chat != null)
            {
                IList<ChatMsg> messages = messagesResponse.MessagesList;
                // The whole list goes to the given channel's controller in one call.
                chat.GetMutableChatController(chatType).ProcessNewMessages(messages);
            }
        }
    }
}
