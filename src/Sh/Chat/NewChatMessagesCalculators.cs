using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.Coop;

namespace Sh.Chat
{
	/// <summary>
	/// Counts the lines other players write into one chat, for its new-messages badge.
	/// </summary>
	public abstract class NewChatMessagesCalculator
	{
		protected readonly BaseChatController Chat;
		private bool _subscribed;

		protected NewChatMessagesCalculator(BaseChatController chat)
		{
			Chat = chat;
		}

		public virtual void SubscribeAutoUpdate()
		{
			if (_subscribed)
			{
				return;
			}
			_subscribed = true;
			Chat.GetMessages().OnAfterNewMessages += OnAfterNewMessages;
		}

		public virtual void Dispose()
		{
			if (_subscribed)
			{
				Chat.GetMessages().OnAfterNewMessages -= OnAfterNewMessages;
				_subscribed = false;
			}
		}

		private void OnAfterNewMessages(List<IChatMessage> messages)
		{
			AddNewMessages(messages.Count(IsFromOtherPlayer));
		}

		protected void AddNewMessages(int count)
		{
			if (count > 0 && Chat.IsAvailable())
			{
				Chat.UpdateNewMessagesCount(Chat.GetNewMessages().GetCount() + count);
			}
		}

		private static bool IsFromOtherPlayer(IChatMessage message)
		{
			var author = message.GetAuthor();
			return author != null && author.IsCharacter() && !author.IsSessionOwner();
		}
	}

	public class NewClanWarChatMessages : NewChatMessagesCalculator
	{
		public NewClanWarChatMessages(BaseChatController clanWarChat) : base(clanWarChat)
		{
		}
	}

	public class NewTourneyChatMessages : NewChatMessagesCalculator
	{
		public NewTourneyChatMessages(BaseChatController tourneyChat) : base(tourneyChat)
		{
		}
	}

	public class NewActiveCoopChatMessageCalculator : NewChatMessagesCalculator
	{
		public NewActiveCoopChatMessageCalculator(BaseChatController coopChat) : base(coopChat)
		{
		}

		/// <summary>
		/// The active coop chat follows the coop's battle map from here on.
		/// </summary>
		public void SetCoops(ICoopController coops)
		{
			var coopChat = Chat as ActiveCoopChatController;
			if (coopChat != null)
			{
				coopChat.SetCoop(coops);
			}
		}
	}

	/// <summary>
	/// Counts coop invitations from friends that arrived since they were last listed (the invite
	/// lines are rebuilt on each change, so they are counted by invitation, not by line).
	/// </summary>
	public class NewCoopInviteChatMessageCalculator : NewChatMessagesCalculator
	{
		private ICoopController _coops;
		private ICoopInviteChatProvider _provider;
		private readonly HashSet<string> _knownInvites = new HashSet<string>();

		public NewCoopInviteChatMessageCalculator(BaseChatController coopInvitesChat) : base(coopInvitesChat)
		{
		}

		public void SetCoops(ICoopController coops)
		{
			_coops = coops;
		}

		public override void SubscribeAutoUpdate()
		{
			_provider = _coops != null ? _coops.CoopInviteChatProvider : null;
			if (_provider == null)
			{
				return;
			}
			_provider.OnInvitesFromFriendsChanged += OnInvitesChanged;
			OnInvitesChanged();
		}

		public override void Dispose()
		{
			if (_provider != null)
			{
				_provider.OnInvitesFromFriendsChanged -= OnInvitesChanged;
				_provider = null;
			}
			base.Dispose();
		}

		private void OnInvitesChanged()
		{
			var current = new HashSet<string>(_provider.GetInvitations().Select(invite => invite.Friend.Character.Id + ":" + invite.Time));
			var added = current.Count(key => !_knownInvites.Contains(key));
			_knownInvites.Clear();
			_knownInvites.UnionWith(current);
			AddNewMessages(added);
		}
	}

	/// <summary>
	/// Keeps the clan chat bound to the clan's events from the moment the player is in a clan, so
	/// its lines and new-line count exist before the chat is first opened.
	/// </summary>
	public class ClanEventsToChatAdapter
	{
		private readonly IClanManager _clanManager;
		private readonly ClanChatController _clanChat;

		public ClanEventsToChatAdapter(IClanManager clanManager, BaseChatController clanChat)
		{
			_clanManager = clanManager;
			_clanChat = clanChat as ClanChatController;
			_clanManager.EventDispatcher.PlayerEntersOrLeavesClan += Bind;
		}

		private void Bind()
		{
			if (_clanChat != null)
			{
				_clanChat.Subscribe(_clanManager.GetClanEvents());
			}
		}

		public void Dispose()
		{
			_clanManager.EventDispatcher.PlayerEntersOrLeavesClan -= Bind;
			if (_clanChat != null)
			{
				_clanChat.Dispose();
			}
		}
	}
}
