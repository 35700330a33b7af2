/*
 * Generic base for typed chat messages. Init stores the server message, pulls the typed protobuf
 * extension through the subclass's GetExtension, and builds the author through ChatFactory. Id and
 * times are read from the stored message. The view type is the TChatMessageView type argument, so
 * UI code can pick a view from the message alone. Init must run before any getter, since they all
 * read fields that Init sets.
 */
using System;
using Google.ProtocolBuffers;
using Sh.ServerInteraction;
using Sh.UnityUI;

namespace Sh.Chat
{
	public abstract class BaseChatMessage<TProtoMessage, TChatMessage, TChatMessageView> : IChatMessage where TProtoMessage : IMessageLite where TChatMessage : class, IChatMessage where TChatMessageView : ChatCarouselItemContent<TChatMessage>
	{
		private IChatMessageAuthor _author;

		private ChatMsg _message;

		protected TProtoMessage Extension { get; private set; }

		public void Init(ChatMsg data)
		{
			_message = data;
			// Subclasses only supply the lookup from the body; the base class stores the result.
			Extension = GetExtension(data.Body);
			_author = ChatFactory.CreateAuthor(data);
		}


		/// <summary>
		/// Ignoring is decided entirely by the author object built in Init.
		/// </summary>
		public bool ShouldBeIgnored()
		{
			return GetAuthor().IsIgnored();
		}


		public Type GetViewType()
		{
			return typeof(TChatMessageView);
		}


		public long GetId()
		{
			return _message.MsgId;
		}


		public int GetTime()
		{
			return _message.SendTime;
		}


		/// <summary>
		/// Virtual so a subclass can sort by a time other than the send time; by default it equals
		/// GetTime.
		/// </summary>
		public virtual int GetSortTime()
		{
			return _message.SendTime;
		}


		public IChatMessageAuthor GetAuthor()
		{
			return _author;
		}


		protected abstract TProtoMessage GetExtension(ChatMsgBody message);


		public abstract CharacterTooltipContext CreateTooltipContext();
	}
}
