/*
 * Defines the chat channels as BaseChatController subclasses. Server channels (global, tourney,
 * clan war) receive message batches from the server, put a welcome line first in their first
 * batch, and clear themselves when they stop being available. The clan chat instead rebuilds its
 * lines from the clan's events whenever those events or its filter change. The coop invites
 * channel rebuilds from the coop provider's friend invitations. These two ignore server batches
 * and skip the ban check. The file also holds the clan chat filter, a filter that passes every
 * line, and the line type for a friend's coop invitation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Clans;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Chat
{
	/// <summary>
	/// A server chat channel: messages arrive from the server in batches, and the first batch gets
	/// the channel's welcome line.
	/// </summary>
	public abstract class ServerChatController : BaseChatController
	{
		private readonly string _welcomeDescription;
		/// <summary>
		/// Set by the first batch and cleared by CheckState when the channel closes.
		/// </summary>
		private bool _welcomeAdded;

		protected ServerChatController(ChatBanChecker banChecker, ChatType chatType, string welcomeDescription, ChatNewMessagesProvider.Mutable newMessagesProvider = null)
			: base(banChecker, chatType, newMessagesProvider: newMessagesProvider)
		{
			_welcomeDescription = welcomeDescription;
		}

		public override void ProcessNewMessages(IList<ChatMsg> messages)
		{
			var messagesList = new List<IChatMessage>();
			foreach (ChatMsg message in messages)
			{
				// Messages the factory cannot build are skipped.
				IChatMessage chatMessage = ChatFactory.CreateMessage(message);
				if (chatMessage != null)
				{
					messagesList.Add(chatMessage);
				}
			}

			if (!_welcomeAdded)
			{
				// Only the first batch is sorted, since the welcome line is built from it. Later
				// batches are appended in the order received.
				messagesList.Sort(ChatMessagesContainer.MessagesComparator);
				messagesList.Insert(0, CreateWelcomeMessageWithoutHeader(messagesList, _welcomeDescription));
				_welcomeAdded = true;
			}
			GetMessages().AddRange(messagesList);
		}

		public override void ProcessFakeEmptyMessages()
		{
			if (IsAvailable())
			{
				// An empty batch lets an open channel get its welcome line before any message
				// arrives; a closed channel gets nothing.
				ProcessNewMessages(new List<ChatMsg>());
			}
		}

		/// <summary>
		/// A channel that closes drops its lines; it gets a new welcome line when it opens again.
		/// </summary>
		public override void CheckState()
		{
			if (!IsAvailable() && GetMessages().Count > 0)
			{
				GetMessages().Clear();
				_welcomeAdded = false;
				// The unread count is reset too, since no lines are left.
				NewMessages.SetNewMessagesCount(0);
			}
		}

		protected override bool MustCheckBan()
		{
			return true;
		}
	}

	/// <summary>
	/// The chat of all players. Besides text it shares replays and items.
	/// </summary>
	public class GlobalChatController : ServerChatController
	{
		public GlobalChatController(ChatBanChecker banChecker) : base(banChecker, ChatType.GLOBAL, "LID.Chat.Global.Welcome.Description")
		{
		}

		public override bool IsAvailable()
		{
			return true;
		}

		/// <summary>
		/// Every kind of message goes through chat commands and is reported as sent at once,
		/// without waiting for the server.
		/// </summary>
		protected override bool TrySendSimpleMessageImpl(string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateSimpleChatMessageBody(text));
			return true;
		}

		protected override bool TrySendReplayMessageImpl(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateReplayChatMessageBody(replayId, text, copiedLocationChanges));
			return true;
		}

		protected override bool TrySendEquipmentMessageImpl(EquipmentEntry equipment, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateEquipmentChatMessageBody(equipment, text));
			return true;
		}

		protected override bool TrySendEquipmentViewMessageImpl(int equipmentViewId, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateEquipmentViewChatMessageBody(equipmentViewId, text));
			return true;
		}

		protected override bool TrySendRuneMessageImpl(int runeId, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateRuneChatMessageBody(runeId, text));
			return true;
		}

		protected override bool TrySendResourceMessageImpl(ResourceType resource, int count, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateResourceChatMessageBody(resource, count, text));
			return true;
		}

		protected override bool TrySendGemstoneMessageImpl(GemstoneEntry gemstone, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateGemstoneChatMessBody(gemstone, text));
			return true;
		}

		protected override bool TrySendCraftPieceMessageImpl(CraftPiece craftPiece, int count, string text)
		{
			ChatCommands.SendChatMessage(ChatFactory.CreateCraftPieceChatMessBody(craftPiece, count, text));
			return true;
		}
	}

	/// <summary>
	/// The chat of the players of the current tourney; open while the tourney runs.
	/// </summary>
	public class TourneyChatController : ServerChatController
	{
		public TourneyChatController(ChatBanChecker banChecker) : base(banChecker, ChatType.TOURNEY, "LID.Chat.Tourney.Welcome.Description")
		{
		}

		public override bool IsAvailable()
		{
			// Open only while the tourney is in its active state.
			return Main.Instance.Session.TourneyManager.GetState() is Sh.Tourney.States.TourneyStateActive;
		}

		protected override bool TrySendSimpleMessageImpl(string text)
		{
			ChatCommands.SendTourneyChatMessage(text);
			return true;
		}
	}

	/// <summary>
	/// The chat of the clans of the current clan war; open while the war's chat lives.
	/// </summary>
	public class ClanWarChatController : ServerChatController
	{
		public ClanWarChatController(ChatBanChecker banChecker) : base(banChecker, ChatType.CLAN_WAR, "LID.Chat.ClanWar.Welcome.Description", new ClanWarChatNewMessagesProvider())
		{
		}

		public override bool IsAvailable()
		{
			// Needs both clan membership and a clan war whose chat is open.
			return Main.Instance.Session.ClanManager.IsPlayerInClan() && Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsChatAvailable();
		}

		protected override bool TrySendSimpleMessageImpl(string text)
		{
			ChatCommands.SendClanWarChatMessage(text);
			return true;
		}
	}

	/// <summary>
	/// The clan chat. Its lines are the clan's events, so sending goes through the clan manager.
	/// </summary>
	public class ClanChatController : BaseChatController
	{
		private readonly ClanChatMessageFilter _filter;
		/// <summary>
		/// The events the chat is bound to; null until the first Subscribe.
		/// </summary>
		private Sh.Clans.ClanEvents _events;

		public ClanChatController(ChatBanChecker banChecker, ClanChatMessageFilter filter) : base(banChecker, ChatType.CLAN, filter: filter)
		{
			_filter = filter;
		}

		public IClanChatMessageFilter Filter { get { return _filter; } }

		public override bool IsAvailable()
		{
			return Main.Instance.Session.ClanManager.IsPlayerInClan();
		}

		/// <summary>
		/// May be called again (each time the chat opens): the old subscriptions are dropped first.
		/// </summary>
		public override void Subscribe()
		{
			Subscribe(Main.Instance.Session.ClanManager.GetClanEvents());
		}

		/// <summary>
		/// Binds the chat to the given clan events; ClanEventsToChatAdapter does it from the session
		/// start, so new lines are counted before the chat is first opened.
		/// </summary>
		public void Subscribe(Sh.Clans.ClanEvents events)
		{
			// Dispose drops the handlers on any earlier events and on the filter, so repeated
			// calls never subscribe twice.
			Dispose();
			_events = events;
			_events.EventsAdded += OnEventsAdded;
			_events.EventsRemoved += OnEventsRemoved;
			_events.EventsReset += Rebuild;
			// Any filter change rebuilds all lines.
			_filter.Changed += Rebuild;
			Rebuild();
		}

		public override void Dispose()
		{
			if (_events != null)
			{
				_events.EventsAdded -= OnEventsAdded;
				_events.EventsRemoved -= OnEventsRemoved;
				_events.EventsReset -= Rebuild;
			}
			// The filter handler is removed even when no events are bound.
			_filter.Changed -= Rebuild;
		}

		private static List<IChatMessage> CreateMessages(IEnumerable<IClanEvent> clanEvents)
		{
			// Events that make no chat line are dropped.
			return clanEvents.Select(clanEvent => clanEvent.CreateClanChatMessage()).Where(message => message != null).ToList();
		}

		private void Rebuild()
		{
			GetMessages().Clear();
			// Outside a clan the list stays empty, with no welcome line.
			if (_events == null || !IsAvailable())
			{
				return;
			}
			List<IChatMessage> messages = CreateMessages(_events.Events);
			messages.Sort(ChatMessagesContainer.MessagesComparator);
			// The welcome line always comes first, even when there are no events.
			messages.Insert(0, CreateWelcomeMessageWithoutHeader(messages, "LID.Chat.Clan.Welcome.Description"));
			GetMessages().AddRange(messages);
		}

		private void OnEventsAdded(ReadOnlyCollection<IClanEvent> clanEvents)
		{
			List<IChatMessage> messages = CreateMessages(clanEvents);
			if (messages.Count == 0)
			{
				return;
			}
			GetMessages().AddRange(messages);
			// Only lines by other players raise the unread count. Example: a count of 2 and three
			// new lines, one by the session owner, give 4. New lines are appended without sorting.
			NewMessages.SetNewMessagesCount(NewMessages.GetCount() + messages.Count(message => !message.GetAuthor().IsSessionOwner()));
		}

		private void OnEventsRemoved(ReadOnlyCollection<IClanEvent> clanEvents)
		{
			// Only clan event lines whose id matches a removed event's id are taken out; other
			// lines stay.
			GetMessages().RemoveAll(message => message is BaseClanEventChatMessage && clanEvents.Any(clanEvent => clanEvent.Id == message.GetId()));
		}

		/// <summary>
		/// Clan lines come with clan events, not with chat message batches.
		/// </summary>
		public override void ProcessNewMessages(IList<ChatMsg> messages)
		{
		}

		public override void ProcessFakeEmptyMessages()
		{
		}

		public override void CheckState()
		{
			// Unlike the server channels, the unread count is left as it is.
			if (!IsAvailable())
			{
				GetMessages().Clear();
			}
		}

		protected override bool MustCheckBan()
		{
			return false;
		}

		protected override bool TrySendSimpleMessageImpl(string text)
		{
			// Sending goes through the clan manager, whose messages come back as clan events. True
			// only means the request was passed on.
			Main.Instance.Session.ClanManager.TrySendChatMessage(text);
			return true;
		}

		protected override bool TrySendReplayMessageImpl(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
		{
			Main.Instance.Session.ClanManager.TrySendReplayChatMessage(replayId, text, copiedLocationChanges);
			return true;
		}

		protected override bool TrySendEquipmentMessageImpl(EquipmentEntry equipment, string text)
		{
			Main.Instance.Session.ClanManager.TrySendEquipmentChatMessage(equipment, text);
			return true;
		}

		protected override bool TrySendEquipmentViewMessageImpl(int equipmentViewId, string text)
		{
			Main.Instance.Session.ClanManager.TrySendEquipmentViewChatMessage(equipmentViewId, text);
			return true;
		}

		protected override bool TrySendRuneMessageImpl(int runeId, string text)
		{
			Main.Instance.Session.ClanManager.TrySendRuneChatMessage(runeId, text);
			return true;
		}

		protected override bool TrySendResourceMessageImpl(ResourceType resource, int count, string text)
		{
			Main.Instance.Session.ClanManager.TrySendResourceChatMessage(resource, count, text);
			return true;
		}

		protected override bool TrySendGemstoneMessageImpl(GemstoneEntry gemstone, string text)
		{
			Main.Instance.Session.ClanManager.TrySendGemstoneChatMessage(gemstone, text);
			return true;
		}

		protected override bool TrySendCraftPieceMessageImpl(CraftPiece craftPiece, int count, string text)
		{
			Main.Instance.Session.ClanManager.TrySendCraftPieceChatMessage(craftPiece, count, text);
			return true;
		}
	}

	/// <summary>
	/// Which clan event lines the clan chat shows. The switches are kept between sessions.
	/// </summary>
	public class ClanChatMessageFilter : IChatMessageFilter, IClanChatMessageFilter
	{
		private const string TourneyKey = "CLAN_CHAT_FILTER_TOURNEY";
		private const string ClanWarKey = "CLAN_CHAT_FILTER_CLAN_WAR";
		private const string ClanWarNewKey = "CLAN_CHAT_FILTER_CLAN_WAR_NEW";

		public event Action Changed;

		public bool CheckEnabled(IChatMessage msg)
		{
			// Tourney win lines and clan war search start or cancel lines depend on their
			// switches; all other lines pass.
			if (msg is ITourneyWinChatMessage)
			{
				return IsTourneyMessagesEnabled();
			}
			if (msg is ClanChatMessageClanWarSearchStarted || msg is ClanChatMessageClanWarSearchCanceled)
			{
				return IsClanWarMessagesEnabled();
			}
			return true;
		}

		private static bool Load(string key)
		{
			// An unset switch reads as enabled.
			return SharedData.Common.LoadBool(key, true);
		}

		private void Save(string key, bool enable)
		{
			// Kept in the common shared data, not the account-dependent one. Changed makes a
			// subscribed clan chat rebuild.
			SharedData.Common.SaveBool(key, enable);
			Changed?.Invoke();
		}

		public bool IsTourneyMessagesEnabled()
		{
			return Load(TourneyKey);
		}

		public void SetTourneyMessagesEnabled(bool enable)
		{
			Save(TourneyKey, enable);
		}

		public bool IsClanWarMessagesEnabled()
		{
			return Load(ClanWarKey);
		}

		public void SetClanWarMessagesEnabled(bool enable)
		{
			Save(ClanWarKey, enable);
		}

		public bool IsClanWarNewMessagesEnabled()
		{
			return Load(ClanWarNewKey);
		}

		public void SetClanWarNewMessagesEnabled(bool enable)
		{
			Save(ClanWarNewKey, enable);
		}
	}

	public class ChatMessageFilterAlwaysTrue : IChatMessageFilter
	{
		/// <summary>
		/// A single shared instance; the filter keeps no state.
		/// </summary>
		public static readonly ChatMessageFilterAlwaysTrue Instance = new ChatMessageFilterAlwaysTrue();

		public bool CheckEnabled(IChatMessage msg)
		{
			return true;
		}
	}

	/// <summary>
	/// Coop invitations from friends, shown as chat lines while invite chat is on.
	/// </summary>
	public class CoopInvitationsChatController : BaseChatController
	{
		private ICoopInviteChatProvider _provider;

		/// <summary>
		/// No ban checker is given, and MustCheckBan returns false.
		/// </summary>
		public CoopInvitationsChatController() : base(null, ChatType.COOP_INVITES)
		{
		}

		public override bool IsAvailable()
		{
			// Off until Subscribe finds a provider.
			return _provider != null && _provider.InviteChatEnable;
		}

		public override void Subscribe()
		{
			Dispose();
			// The provider is read again at each Subscribe, after the old handler is removed.
			_provider = Main.Instance.Session.Coop.CoopInviteChatProvider;
			if (_provider != null)
			{
				_provider.OnInvitesFromFriendsChanged += Rebuild;
			}
			Rebuild();
		}

		public override void Dispose()
		{
			if (_provider != null)
			{
				_provider.OnInvitesFromFriendsChanged -= Rebuild;
			}
		}

		private void Rebuild()
		{
			GetMessages().Clear();
			if (!IsAvailable())
			{
				return;
			}
			// New line objects are made on every rebuild and sorted with the messages comparator.
			var messages = _provider.GetInvitations().Select(invite => (IChatMessage) new CoopInviteFromFriendChatMessage(invite, _provider)).ToList();
			messages.Sort(ChatMessagesContainer.MessagesComparator);
			GetMessages().AddRange(messages);
		}

		public override void ProcessNewMessages(IList<ChatMsg> messages)
		{
		}

		public override void ProcessFakeEmptyMessages()
		{
		}

		protected override bool MustCheckBan()
		{
			return false;
		}

		/// <summary>
		/// Invitations are answered, not written to.
		/// </summary>
		protected override bool TrySendSimpleMessageImpl(string text)
		{
			return false;
		}
	}

	/// <summary>
	/// A friend's invitation to a coop battle. The view accepts or refuses it through the two
	/// callbacks.
	/// </summary>
	public class CoopInviteFromFriendChatMessage : IChatMessage
	{
		private readonly InviteFromFriend _invite;
		private readonly FindFriendsResponse.Types.SocialFriend _socialFriend;

		public event Action OnRefresh;
		public readonly Action<int, int> OnInviteAccepted;
		public readonly Action<int, int> OnInviteRefused;

		public CoopInviteFromFriendChatMessage(InviteFromFriend invite, ICoopInviteChatProvider provider)
		{
			_invite = invite;
			// The friend's social account, matched by character id. It is null when the friend is
			// not in the friends list, which makes AccountId null and AccountType FACEBOOK.
			_socialFriend = Main.Instance.Session.FriendsManager.Friends.FirstOrDefault(friend => friend.FriendInfo.Character.Id == invite.Friend.Character.Id);
			OnInviteAccepted = (initiatorId, startTime) => provider.ShowInviteViewForAcceptor(CoopInviteType.COOP_INVITE_FRIENDS, initiatorId, startTime);
			OnInviteRefused = (initiatorId, startTime) =>
			{
				provider.TryRefuse(initiatorId, startTime);
				// After a refusal the view is told to redraw through OnRefresh.
				OnRefresh?.Invoke();
			};
		}

		/// <summary>
		/// True while a view listens to OnRefresh.
		/// </summary>
		public bool Subscribed { get { return OnRefresh != null; } }
		public Character Friend { get { return _invite.Friend.Character; } }
		public ClanInfo Clan { get { return _invite.Friend.HasClanInfo ? _invite.Friend.ClanInfo : null; } }
		public string Message { get { return _invite.Message; } }
		public bool Refused { get { return _invite.Refused; } }
		public string AccountId { get { return _socialFriend != null ? _socialFriend.Account : null; } }
		public AccountType AccountType { get { return _socialFriend != null ? _socialFriend.AccountType : AccountType.FACEBOOK; } }

		public bool CanAccept()
		{
			// A refused invitation cannot be accepted, and no invitation can while a coop battle
			// map is active.
			return !_invite.Refused && !Main.Instance.Session.Coop.BattleMap.IsActive();
		}

		public Type GetViewType()
		{
			return typeof(ChatCarouselItemContentCoopInviteFromFriend);
		}

		public long GetId()
		{
			// The friend id goes in the upper 32 bits and the time in the lower ones. The uint
			// cast keeps a negative time from filling the upper bits. Example: friend 5 and time
			// 100 give 5 × 2^32 + 100 = 21474836580.
			return ((long) Friend.Id << 32) | (uint) _invite.Time;
		}

		public int GetTime()
		{
			return _invite.Time;
		}

		public int GetSortTime()
		{
			// Sorted by the invitation time, the same time that is shown.
			return _invite.Time;
		}

		public IChatMessageAuthor GetAuthor()
		{
			return EmptyChatMessageAuthor.Instance;
		}

		public bool ShouldBeIgnored()
		{
			return false;
		}

		public CharacterTooltipContext CreateTooltipContext()
		{
			return CharacterTooltipContext.CreateDefault(Friend);
		}
	}
}
