/*
 * Builds clan chat lines from clan events rather than from server chat bodies.
 * BaseClanEventChatMessage takes each line's id and creation time from its IClanEvent, replaces a
 * null author with the empty author, and hides the line when that author is ignored. Lines with
 * participant text derive from BaseClanEventTextChatMessage, which wraps the initiator in a
 * ClanChatMessageAuthor. Their payloads (equipment view, craft piece, rune and so on) are stored
 * already resolved, whereas the server-backed classes in ChatMessages look ids up on each read.
 * The other classes wrap one specific event type, expose it or forward calls to it, and each names
 * its carousel content view through GetViewType.
 */
using System;
using Sh.Clans;
using Sh.Clans.Events;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Chat
{
	/// <summary>
	/// A clan chat line made from a clan event: id and time are the event's.
	/// </summary>
	public abstract class BaseClanEventChatMessage : IChatMessage
	{
		private readonly IClanEvent _event;
		private readonly IChatMessageAuthor _author;
		/// <summary>
		/// Null until SetSortTime is called. From then on GetSortTime returns this value instead of
		/// the event's creation time.
		/// </summary>
		private int? _sortTime;

		protected BaseClanEventChatMessage(IClanEvent clanEvent, IChatMessageAuthor author)
		{
			_event = clanEvent;
			// Replacing null here means GetAuthor, ShouldBeIgnored and the tooltip code never have
			// to handle a null author.
			_author = author ?? EmptyChatMessageAuthor.Instance;
		}

		public abstract Type GetViewType();

		public long GetId()
		{
			return _event.Id;
		}

		public int GetTime()
		{
			return _event.CreateTime;
		}

		public int GetSortTime()
		{
			// For an event created at 500, after SetSortTime(900) GetTime still returns 500 while
			// GetSortTime returns 900. Nothing clears the override once it is set.
			return _sortTime ?? GetTime();
		}

		public bool HasCustomSortTime()
		{
			return _sortTime.HasValue;
		}

		/// <summary>
		/// Moves the line in the list without changing the time it shows.
		/// </summary>
		public void SetSortTime(int sortTime)
		{
			_sortTime = sortTime;
		}

		public IChatMessageAuthor GetAuthor()
		{
			return _author;
		}

		public bool ShouldBeIgnored()
		{
			// Whether the line is hidden depends only on its author, not on the event type.
			return _author.IsIgnored();
		}

		public virtual CharacterTooltipContext CreateTooltipContext()
		{
			// Virtual, so a subclass can build its tooltip from another participant than the
			// author; ClanChatMessageMultiUse uses the target.
			return ChatTooltips.ForAuthor(_author);
		}
	}

	/// <summary>
	/// A clan line that carries a participant's text.
	/// </summary>
	public abstract class BaseClanEventTextChatMessage : BaseClanEventChatMessage, ISimpleChatMessage
	{
		private readonly string _text;

		/// <summary>
		/// The initiator becomes the author, so text lines are attributed to, ignored with, and
		/// tooltipped for the participant who sent them.
		/// </summary>
		protected BaseClanEventTextChatMessage(IClanEvent clanEvent, ClanEventParticipant initiator, string text) : base(clanEvent, new ClanChatMessageAuthor(initiator))
		{
			_text = text;
		}

		public string GetText()
		{
			return _text;
		}
	}

	public class ClanChatMessageSimpleChat : BaseClanEventTextChatMessage
	{
		public ClanChatMessageSimpleChat(ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentSimpleMessage);
		}
	}

	public class ClanChatMessageReplay : BaseClanEventTextChatMessage, IReplayChatMessage
	{
		private readonly ReplayMsgBody _body;

		/// <summary>
		/// The body must not be null, because its Text is read in the base call. The rest of the
		/// body is kept for the replay getters below.
		/// </summary>
		public ClanChatMessageReplay(ReplayMsgBody body, ClanEventParticipant initiator, IClanEvent clanEvent) : base(clanEvent, initiator, body.Text)
		{
			_body = body;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentReplayMessage);
		}

		public bool IsAvailable()
		{
			// Same rule as ReplayChatMessage.IsAvailable: missing flags count as allowed, and a
			// DieTime equal to ServerTime already makes the replay unavailable.
			return (!_body.HasSupportedByClient || _body.SupportedByClient) && (!_body.HasDieTime || _body.DieTime > GameTime.ServerTime);
		}

		public long GetReplayId()
		{
			return _body.ReplayId;
		}

		public CharacterWithClanInfo GetAttacker()
		{
			// Null when the body has no attacker; the matching tooltip is then null too.
			return _body.HasAttacker ? _body.Attacker : null;
		}

		public CharacterWithClanInfo GetDefender()
		{
			return _body.HasDefender ? _body.Defender : null;
		}

		public CharacterTooltipContext CreateAttackerTooltipContext()
		{
			return ChatTooltips.ForCharacter(GetAttacker());
		}

		public CharacterTooltipContext CreateDefenderTooltipContext()
		{
			return ChatTooltips.ForCharacter(GetDefender());
		}

		public CopiedLocationChanges GetCopiedLocationChanges()
		{
			// Null when the body carries no location changes.
			return _body.HasCopiedLocationChanges ? _body.CopiedLocationChanges : null;
		}
	}

	public class ClanChatMessageEquipment : BaseClanEventTextChatMessage, IEquipmentChatMessage
	{
		private readonly EquipmentEntry _equipment;

		/// <summary>
		/// The equipment is stored as given and returned without any lookup.
		/// </summary>
		public ClanChatMessageEquipment(EquipmentEntry equipment, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_equipment = equipment;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentEquipmentMessage);
		}

		public EquipmentEntry GetEquipment()
		{
			return _equipment;
		}
	}

	public class ClanChatMessageEquipmentView : BaseClanEventTextChatMessage, IEquipmentViewChatMessage
	{
		private readonly EquipmentView _equipmentView;

		/// <summary>
		/// The caller passes the resolved view; unlike EquipmentViewChatMessage, no id is looked up
		/// on read.
		/// </summary>
		public ClanChatMessageEquipmentView(EquipmentView equipmentView, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_equipmentView = equipmentView;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentEquipmentViewMessage);
		}

		public EquipmentView GetEquipmentView()
		{
			return _equipmentView;
		}
	}

	public class ClanChatMessageGemstone : BaseClanEventTextChatMessage, IGemstoneChatMessage
	{
		private readonly GemstoneEntry _gemstone;

		/// <summary>
		/// Stored as given; a null gemstone is returned as null.
		/// </summary>
		public ClanChatMessageGemstone(GemstoneEntry gemstone, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_gemstone = gemstone;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentGemstoneMessage);
		}

		public GemstoneEntry GetGemstone()
		{
			return _gemstone;
		}
	}

	public class ClanChatMessageResource : BaseClanEventTextChatMessage, IResourceChatMessage
	{
		private readonly ResourceType _resource;
		private readonly int _count;

		/// <summary>
		/// Count is stored as given, with no default or range check.
		/// </summary>
		public ClanChatMessageResource(ResourceType resource, int count, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_resource = resource;
			_count = count;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentResourceMessage);
		}

		public ResourceType GetResourceType()
		{
			return _resource;
		}

		public int GetCount()
		{
			return _count;
		}
	}

	public class ClanChatMessageCraftPiece : BaseClanEventTextChatMessage, ICraftPieceChatMessage
	{
		private readonly CraftPiece _craftPiece;
		private readonly int _count;

		/// <summary>
		/// The count is stored as given. Unlike CraftPieceChatMessage.GetCount, there is no
		/// fallback to 1, so a count of 0 stays 0.
		/// </summary>
		public ClanChatMessageCraftPiece(CraftPiece craftPiece, int count, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_craftPiece = craftPiece;
			_count = count;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentCraftPieceMessage);
		}

		public CraftPiece GetCraftPiece()
		{
			return _craftPiece;
		}

		public int GetCount()
		{
			return _count;
		}
	}

	public class ClanChatMessageRune : BaseClanEventTextChatMessage, IRuneChatMessage
	{
		private readonly Rune _rune;

		/// <summary>
		/// The rune is stored already resolved and returned without any lookup.
		/// </summary>
		public ClanChatMessageRune(Rune rune, ClanEventParticipant initiator, string text, IClanEvent clanEvent) : base(clanEvent, initiator, text)
		{
			_rune = rune;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentRuneMessage);
		}

		public Rune GetRune()
		{
			return _rune;
		}
	}

	public class ClanChatMessageTourneyWin : BaseClanEventTextChatMessage, ITourneyWinChatMessage
	{
		private readonly int _place;
		private readonly bool _hasChest;

		/// <summary>
		/// Passes empty text: the place and the chest flag are the whole content of the line.
		/// </summary>
		public ClanChatMessageTourneyWin(int place, bool hasChest, ClanEventParticipant initiator, IClanEvent clanEvent) : base(clanEvent, initiator, string.Empty)
		{
			_place = place;
			_hasChest = hasChest;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentTourneyWinMessage);
		}

		public int GetPlace()
		{
			return _place;
		}

		public bool HasChest()
		{
			return _hasChest;
		}
	}

	/// <summary>
	/// Join, leave, kick and role change lines: a target, and the member who did it.
	/// </summary>
	public class ClanChatMessageMultiUse : BaseClanEventChatMessage
	{
		/// <summary>
		/// Which membership change the line reports. All four kinds use the same view type.
		/// </summary>
		public enum UseType
		{
			NewMember,
			Leave,
			Kick,
			ChangeRole,
		}

		private readonly UseType _type;
		private readonly ClanEventParticipant _target;
		private readonly ClanEventParticipant _initiator;

		/// <summary>
		/// The initiator is the author, which decides ignoring, while the tooltip is built from the
		/// target.
		/// </summary>
		public ClanChatMessageMultiUse(UseType type, IClanEvent clanEvent, ClanEventParticipant target, ClanEventParticipant initiator) : base(clanEvent, new ClanChatMessageAuthor(initiator))
		{
			_type = type;
			_target = target;
			_initiator = initiator;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanMessageMultiuse);
		}

		public UseType GetEventType()
		{
			return _type;
		}

		public ClanEventParticipant GetTarget()
		{
			return _target;
		}

		public ClanEventParticipant GetInitiator()
		{
			return _initiator;
		}

		/// <summary>
		/// The tooltip is the target's: the line is about the target.
		/// </summary>
		public override CharacterTooltipContext CreateTooltipContext()
		{
			// The tooltip is made only for a valid target that is not the player; otherwise it is
			// null.
			return _target.IsValid && !_target.IsPlayer ? CharacterTooltipContext.CreateDefault(_target.Character) : null;
		}
	}

	public class ClanChatMessageJoinRequest : BaseClanEventChatMessage
	{
		private readonly ClanEventParticipant _character;

		/// <summary>
		/// The requester is both the author of the line and the participant exposed as Character.
		/// </summary>
		public ClanChatMessageJoinRequest(ClanEventParticipant character, IClanEvent clanEvent) : base(clanEvent, new ClanChatMessageAuthor(character))
		{
			_character = character;
		}

		public ClanEventParticipant Character { get { return _character; } }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentJoinRequest);
		}
	}

	public class ClanChatMessageDuelInitiate : BaseClanEventChatMessage
	{
		/// <summary>
		/// The author is passed through, and the base replaces a null author with the empty one.
		/// </summary>
		public ClanChatMessageDuelInitiate(ClanEventDuelInitiate clanEvent, IChatMessageAuthor author) : base(clanEvent, author)
		{
			Event = clanEvent;
		}

		public ClanEventDuelInitiate Event { get; private set; }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanDuelInitiate);
		}
	}

	public class ClanChatMessageDuelAccepted : BaseClanEventChatMessage
	{
		public ClanChatMessageDuelAccepted(ClanEventDuelAccept clanEvent, IChatMessageAuthor author) : base(clanEvent, author)
		{
			Event = clanEvent;
		}

		public ClanEventDuelAccept Event { get; private set; }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanDuelAccepted);
		}
	}

	public class ClanChatMessageDuelResult : BaseClanEventChatMessage
	{
		public ClanChatMessageDuelResult(ClanEventDuelResult clanEvent, IChatMessageAuthor author) : base(clanEvent, author)
		{
			Event = clanEvent;
		}

		public ClanEventDuelResult Event { get; private set; }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanDuelResult);
		}
	}

	public class ClanChatMessageClanGift : BaseClanEventChatMessage
	{
		public ClanChatMessageClanGift(ClanEventClanGift clanEvent, IChatMessageAuthor author) : base(clanEvent, author)
		{
			Data = clanEvent;
		}

		public ClanEventClanGift Data { get; private set; }

		/// <summary>
		/// The gift's settings; the event names only its id.
		/// </summary>
		public ClanGift Gift { get { return DataHelper.GetClanGift(Data.ClanGift.GiftId); } }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanGift);
		}
	}

	public class ClanChatMessageCoopInitiate : BaseClanEventChatMessage
	{
		/// <summary>
		/// Every getter and action below forwards to this event; the line keeps no state of its own
		/// about the cooperation.
		/// </summary>
		private readonly ClanEventCoopInitiate _event;

		public ClanChatMessageCoopInitiate(ClanEventCoopInitiate clanEvent, IChatMessageAuthor author) : base(clanEvent, author)
		{
			_event = clanEvent;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanCoopInitiate);
		}

		public ClanEventParticipant GetInitiator()
		{
			return _event.Initiator;
		}

		public int GetInitiatorPower()
		{
			return _event.GetInitiatorPower();
		}

		public string GetMessage()
		{
			return _event.GetMessage();
		}

		public bool CanAccept()
		{
			return _event.CanAccept();
		}

		public void TryAccept()
		{
			_event.TryAccept();
		}

		public void TryCancel()
		{
			_event.TryCancel();
		}
	}

	/// <summary>
	/// The clan started to search for a clan war; a later cancel line marks it canceled. While the
	/// search runs the line is kept at the top of the chat.
	/// </summary>
	public class ClanChatMessageClanWarSearchStarted : BaseClanEventChatMessage
	{
		/// <summary>
		/// The author comes from the event's initiator, so the event must not be null.
		/// </summary>
		public ClanChatMessageClanWarSearchStarted(ClanEventStartSearchingForClanWar clanEvent) : base(clanEvent, new ClanChatMessageAuthor(clanEvent.Initiator))
		{
			Event = clanEvent;
		}

		public ClanEventStartSearchingForClanWar Event { get; private set; }

		/// <summary>
		/// Starts false and is only ever set to true by SetCanceled; nothing sets it back.
		/// </summary>
		public bool Canceled { get; private set; }

		public void SetCanceled()
		{
			Canceled = true;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanWarSearchStarted);
		}
	}

	/// <summary>
	/// Marks the search line before it as canceled, and shows the reason as a warning line.
	/// </summary>
	public class ClanChatMessageClanWarSearchCanceled : BaseClanEventChatMessage, IWarningChatMessage
	{
		/// <summary>
		/// The participant who canceled the search is the author of this line.
		/// </summary>
		public ClanChatMessageClanWarSearchCanceled(ClanEventCancelSearchingForClanWar clanEvent) : base(clanEvent, new ClanChatMessageAuthor(clanEvent.Initiator))
		{
			Event = clanEvent;
		}

		public ClanEventCancelSearchingForClanWar Event { get; private set; }

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentWarningMessage);
		}

		public string GetLocalizedText()
		{
			// The key is the fixed prefix followed by the string form of CancelReason. A reason
			// whose string form is R gives the key "LID.ClanWars.Chat.SearchCanceled.R", so every
			// reason needs a matching localization entry.
			return Localization.Get("LID.ClanWars.Chat.SearchCanceled." + Event.CancelReason);
		}
	}

	public class ClanRequestDonateChatMessage : BaseClanEventChatMessage
	{
		private readonly ClanEventRequestDonate _event;

		/// <summary>
		/// The author comes from the event's initiator, and the whole event is exposed through
		/// GetEvent.
		/// </summary>
		public ClanRequestDonateChatMessage(ClanEventRequestDonate clanEvent) : base(clanEvent, new ClanChatMessageAuthor(clanEvent.Initiator))
		{
			_event = clanEvent;
		}

		public ClanEventRequestDonate GetEvent()
		{
			return _event;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentClanDonateRequest);
		}
	}
}
