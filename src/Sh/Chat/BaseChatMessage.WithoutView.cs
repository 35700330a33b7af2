/*
 * Base for chat messages that wrap a server ChatMsg. Create makes the concrete type and calls
 * Init, which stores the message, pulls the typed protobuf extension through the subclass's
 * GetExtension, and builds the author. The getters read the stored message and author, so Init
 * must run before any of them is used.
 */
using System;
using Sh.ServerInteraction;
using Sh.UnityUI;

namespace Sh.Chat
{
	public abstract class BaseChatMessage<TProtoMessage, TChatMessage> : IChatMessage where TProtoMessage : Google.ProtocolBuffers.IMessageLite where TChatMessage : BaseChatMessage<TProtoMessage, TChatMessage>, new()
	{
		protected ChatMsg Message { get; set; }

		protected TProtoMessage Extension { get; set; }

		protected IChatMessageAuthor Author { get; set; }

		public static TChatMessage Create(ChatMsg data)
		{
			// The new() constraint allows a parameterless construction; Init then supplies all
			// state.
			TChatMessage result = Activator.CreateInstance<TChatMessage>();
			result.Init(data);

			return result;
		}

		public void Init(ChatMsg data)
		{
			Message = data;
			// GetExtension receives only the body. Subclasses pick out their own protobuf
			// extension from it.
			Extension = GetExtension(data.Body);
			Author = ChatFactory.CreateAuthor(data);
		}

		public ChatMsgBody.Types.Type GetMessageBodyType()
		{
			return Message.Body.Type;
		}

		public long GetId()
		{
			return Message.MsgId;
		}

		public int GetSendTime()
		{
			return Message.SendTime;
		}

		public IChatMessageAuthor GetAuthor()
		{
			return Author;
		}

		protected abstract TProtoMessage GetExtension(ChatMsgBody message);

		public abstract string GetText();

		public abstract Type GetViewType();

		public abstract CharacterTooltipContext CreateTooltipContext();

		public int GetTime()
		{
			return Message.SendTime;
		}

		/// <summary>
		/// Defaults to the send time; subclasses may override this to sort differently.
		/// </summary>
		public virtual int GetSortTime()
		{
			return Message.SendTime;
		}

		public bool ShouldBeIgnored()
		{
			// Ignoring depends solely on the author, so Author must be set by Init.
			return Author.IsIgnored();
		}
	}
}
