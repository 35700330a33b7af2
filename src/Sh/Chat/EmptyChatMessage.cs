/*
 * Provides a chat message with no content: no text, an unknown body type, the empty author and no
 * tooltip context, shown with the simple message view. The shared Instance is created lazily and
 * has zero id and send time. CreateWelcomeMessage builds a separate instance with a given id and
 * send time, which then serve as its display and sort time.
 */
using Sh.ServerInteraction;

namespace Sh.Chat
{
    public class EmptyChatMessage : IChatMessage
    {
        #region Private members

        private static EmptyChatMessage _instance;

        private long _id;
        private int _sendTime;

        #endregion

        #region Static

        /// <summary>
        /// Created on first access and reused afterwards; nothing sets its id or send time, so both
        /// stay zero.
        /// </summary>
        public static EmptyChatMessage Instance
        {
            get
            {
                if (_instance == null) {
                    _instance = new EmptyChatMessage();
                }
                return _instance;
            }
        }
        public static EmptyChatMessage CreateWelcomeMessage(long id, int sendTime)
        {
            EmptyChatMessage res = new EmptyChatMessage();
            res._id = id;
            res._sendTime = sendTime;
            return res;
        }

        #endregion

        #region IChatMessage implementation

        /// <summary>
        /// Incoming data is ignored, so id and time come only from CreateWelcomeMessage.
        /// </summary>
        public void Init(ChatMsg data)
        {
        }

        public ChatMsgBody.Types.Type GetMessageBodyType()
        {
            return ChatMsgBody.Types.Type.UNKNOWN_CHAT_MSG;
        }

        public long GetId()
        {
            return _id;
        }

        public int GetSendTime()
        {
            return _sendTime;
        }

        public IChatMessageAuthor GetAuthor()
        {
            return EmptyChatMessageAuthor.Instance;
        }

        public string GetText()
        {
            return string.Empty;
        }

        public System.Type GetViewType()
        {
            return typeof(Sh.UnityUI.ChatCarouselItemContentSimpleMessage);
        }

        public int GetTime()
        {
            return _sendTime;
        }

        public int GetSortTime()
        {
            return _sendTime;
        }

        public bool ShouldBeIgnored()
        {
            return false;
        }

        public Sh.UnityUI.CharacterTooltipContext CreateTooltipContext()
        {
            // Callers receive null here and get no tooltip for this message.
            return null;
        }

        #endregion
    }
}
