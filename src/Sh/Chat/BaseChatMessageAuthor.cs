/*
 * Wraps a chat message's author: Create builds the subclass through its parameterless constructor,
 * then Init stores the message and the typed protocol-buffer extension that the subclass pulls
 * from the author. Subclasses supply the name, ignore, clan, character and session-owner answers,
 * while IsCharacter checks the author type itself.
 */
using Google.ProtocolBuffers;
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh.Chat {
    public abstract class BaseChatMessageAuthor<TProtoAuthor, TAuthor> : IChatMessageAuthor where TProtoAuthor : IMessageLite where TAuthor : BaseChatMessageAuthor<TProtoAuthor, TAuthor>, new() {
        protected ChatMsg Message { get; set; }
        protected TProtoAuthor Extension { get; set; }

        public static TAuthor Create(ChatMsg data) {
            TAuthor author = new TAuthor();
            author.Init(data);
            return author;
        }

        /// <summary>
        /// Message and Extension stay unset until this runs, so an override that skips base.Init
        /// leaves IsCharacter without a message.
        /// </summary>
        public virtual void Init(ChatMsg data) {
            Message = data;
            Extension = GetExtension(data.Author);
        }

        protected abstract TProtoAuthor GetExtension(ChatMsgAuthor author);

        public abstract string GetName();
        public abstract bool IsIgnored();
        public abstract IClanData GetClanInfo();
        public abstract Character GetCharacter();
        public abstract bool IsSessionOwner();

        public bool IsCharacter() {
            return Message.Author.Type == ChatMsgAuthor.Types.Type.PLAYER_AUTHOR;
        }
    }
}
