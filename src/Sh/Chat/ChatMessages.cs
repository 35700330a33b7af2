/*
 * Turns server chat message bodies into typed chat lines, and adds local lines that never come
 * from the server. Each server-backed class passes three type arguments to BaseChatMessage: its
 * body type, its interface and its carousel content view. Each overrides GetExtension to pull its
 * own body out of the shared ChatMsgBody by that body's Ext key, and its getters then read fields
 * of Extension. LocalChatMessage and its subclasses keep id, time and text themselves and always
 * report an empty author. ChatTooltips holds the one rule, used by every class, for which
 * characters get a tooltip.
 */
using System;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Chat
{
	/// <summary>
	/// A plain text message.
	/// </summary>
	public class SimpleChatMessage : BaseChatMessage<SimpleMsgBody, ISimpleChatMessage, ChatCarouselItemContentSimpleMessage>, ISimpleChatMessage
	{
		/// <summary>
		/// Picks this type's body out of the shared message envelope by its extension key; the
		/// getters below read their fields from Extension.
		/// </summary>
		protected override SimpleMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(SimpleMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	/// <summary>
	/// A message of the game itself; its text is a localization id when it has one.
	/// </summary>
	public class SystemChatMessage : BaseChatMessage<SystemMsgBody, SystemChatMessage, ChatCarouselItemContentSystemMessage>
	{
		protected override SystemMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(SystemMsgBody.Ext);
		}

		public string GetText()
		{
			// A null or empty Lid means the server sent literal text, which is shown as is;
			// otherwise the Lid is resolved through Localization on every call, so a language
			// change shows on the next read.
			return string.IsNullOrEmpty(Extension.Lid) ? Extension.Text : Localization.Get(Extension.Lid);
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			// System lines have no author character, so they never offer a tooltip.
			return null;
		}
	}

	/// <summary>
	/// A shared battle replay with both sides of the battle.
	/// </summary>
	public class ReplayChatMessage : BaseChatMessage<ReplayMsgBody, IReplayChatMessage, ChatCarouselItemContentReplayMessage>, IReplayChatMessage
	{
		protected override ReplayMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(ReplayMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		/// <summary>
		/// A replay the client can't play, or one past its die time, can't be watched.
		/// </summary>
		public bool IsAvailable()
		{
			// A missing flag counts as allowed: a body without SupportedByClient is playable, and
			// one without DieTime never expires. The time test is strict, so with DieTime 1000 and
			// ServerTime 1000 the replay is already unavailable.
			return (!Extension.HasSupportedByClient || Extension.SupportedByClient)
			       && (!Extension.HasDieTime || Extension.DieTime > GameTime.ServerTime);
		}

		public long GetReplayId()
		{
			return Extension.ReplayId;
		}

		public CharacterWithClanInfo GetAttacker()
		{
			// Returns null when the body has no attacker; ForCharacter then gives no tooltip for
			// that side.
			return Extension.HasAttacker ? Extension.Attacker : null;
		}

		public CharacterWithClanInfo GetDefender()
		{
			return Extension.HasDefender ? Extension.Defender : null;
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
			return Extension.HasCopiedLocationChanges ? Extension.CopiedLocationChanges : null;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class EquipmentChatMessage : BaseChatMessage<EquipmentMsgBody, IEquipmentChatMessage, ChatCarouselItemContentEquipmentMessage>, IEquipmentChatMessage
	{
		protected override EquipmentMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(EquipmentMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public EquipmentEntry GetEquipment()
		{
			return Extension.Equipment;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class TourneyWinChatMessage : BaseChatMessage<TourneyWinMsgBody, ITourneyWinChatMessage, ChatCarouselItemContentTourneyWinMessage>, ITourneyWinChatMessage
	{
		protected override TourneyWinMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(TourneyWinMsgBody.Ext);
		}

		public string GetText()
		{
			// Always empty: a tourney win line carries only its place and whether it has a chest.
			return string.Empty;
		}

		public int GetPlace()
		{
			return Extension.TourneyPlace;
		}

		public bool HasChest()
		{
			return Extension.HasChest;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class EquipmentViewChatMessage : BaseChatMessage<EquipmentViewMsgBody, IEquipmentViewChatMessage, ChatCarouselItemContentEquipmentViewMessage>, IEquipmentViewChatMessage
	{
		protected override EquipmentViewMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(EquipmentViewMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public EquipmentView GetEquipmentView()
		{
			// The id is resolved against equipment data on every call; the view itself is never
			// stored on the message.
			return DataHelper.EquipmentData.GetEquipmentView(Extension.EquipmentViewId);
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class ResourceChatMessage : BaseChatMessage<ResourceMsgBody, IResourceChatMessage, ChatCarouselItemContentResourceMessage>, IResourceChatMessage
	{
		protected override ResourceMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(ResourceMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public ResourceType GetResourceType()
		{
			return Extension.Resource;
		}

		public int GetCount()
		{
			return Extension.Count;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class GemstoneChatMessage : BaseChatMessage<GemstoneMsgBody, IGemstoneChatMessage, ChatCarouselItemContentGemstoneMessage>, IGemstoneChatMessage
	{
		protected override GemstoneMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(GemstoneMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public GemstoneEntry GetGemstone()
		{
			// Null when the body carries no gemstone.
			return Extension.HasGemstone ? Extension.Gemstone : null;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class CraftPieceChatMessage : BaseChatMessage<CraftPieceMsgBody, ICraftPieceChatMessage, ChatCarouselItemContentCraftPieceMessage>, ICraftPieceChatMessage
	{
		protected override CraftPieceMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(CraftPieceMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public CraftPiece GetCraftPiece()
		{
			// Looked up from craft data on each call by the id in the body.
			return DataHelper.Craft.GetCraftPiece(Extension.CraftPieceId);
		}

		/// <summary>
		/// A message without a count shares one piece.
		/// </summary>
		public int GetCount()
		{
			return Extension.HasCount ? Extension.Count : 1;
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	public class RuneChatMessage : BaseChatMessage<RuneMsgBody, IRuneChatMessage, ChatCarouselItemContentRuneMessage>, IRuneChatMessage
	{
		protected override RuneMsgBody GetExtension(ChatMsgBody message)
		{
			return message.GetExtension(RuneMsgBody.Ext);
		}

		public string GetText()
		{
			return Extension.Text;
		}

		public Rune GetRune()
		{
			// Looked up from rune data on each call by the id in the body.
			return DataHelper.Runes.GetRune(Extension.RuneId);
		}

		public override CharacterTooltipContext CreateTooltipContext()
		{
			return ChatTooltips.ForAuthor(GetAuthor());
		}
	}

	/// <summary>
	/// A local message that is no server message: welcome and warning lines of a channel.
	/// </summary>
	public abstract class LocalChatMessage : IChatMessage
	{
		/// <summary>
		/// Set once by the constructor; local lines never change after creation.
		/// </summary>
		private readonly long _id;
		private readonly int _time;
		private readonly string _text;

		protected LocalChatMessage(long id, int time, string text)
		{
			_id = id;
			_time = time;
			_text = text;
		}

		public abstract Type GetViewType();

		public long GetId()
		{
			return _id;
		}

		public int GetTime()
		{
			return _time;
		}

		public int GetSortTime()
		{
			// Local lines have no separate sort time, so they always sort by the time they show.
			return _time;
		}

		public IChatMessageAuthor GetAuthor()
		{
			// The shared empty author, so callers never get a null author.
			return EmptyChatMessageAuthor.Instance;
		}

		public bool ShouldBeIgnored()
		{
			// Never hidden, since there is no author an ignore list could match.
			return false;
		}

		public CharacterTooltipContext CreateTooltipContext()
		{
			return null;
		}

		/// <summary>
		/// The localization id of the text.
		/// </summary>
		public string GetText()
		{
			return _text;
		}
	}

	public class WarningChatMessage : LocalChatMessage, IWarningChatMessage
	{
		/// <summary>
		/// Private, so lines are only made through CreateWarningChatMessage.
		/// </summary>
		private WarningChatMessage(long id, int time, string text) : base(id, time, text)
		{
		}

		public static WarningChatMessage CreateWarningChatMessage(long id, int time, string text)
		{
			return new WarningChatMessage(id, time, text);
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentWarningMessage);
		}

		public string GetLocalizedText()
		{
			// The stored text is treated as a localization id and resolved on each call.
			return Localization.Get(GetText());
		}
	}

	/// <summary>
	/// The first line of a channel: a header and a description, both localization ids.
	/// </summary>
	public class WelcomeChatMessage : LocalChatMessage
	{
		/// <summary>
		/// Id 0 and time 0. It is also the source of the default header and description that
		/// CreateWelcomeMessage falls back to, so it must be initialized before that method runs.
		/// </summary>
		public static readonly WelcomeChatMessage Instance = new WelcomeChatMessage(0, 0, "LID.Chat.Welcome.Header", "LID.Chat.Welcome.Description");

		private readonly string _header;

		private WelcomeChatMessage(long id, int time, string header, string description) : base(id, time, description)
		{
			_header = header;
		}

		/// <summary>
		/// A missing header or description falls back to the default welcome text.
		/// </summary>
		public static WelcomeChatMessage CreateWelcomeMessage(long id, int time, string header, string description)
		{
			// Each null argument is replaced on its own. With header null and description "X", the
			// line gets the header "LID.Chat.Welcome.Header" and the description "X".
			return new WelcomeChatMessage(id, time, header ?? Instance._header, description ?? Instance.GetText());
		}

		public static WelcomeChatMessage CreateWithoutHeader(long id, int time, string description)
		{
			// Passes the null header straight to the constructor, bypassing the fallback in
			// CreateWelcomeMessage, so HasHeader is false.
			return new WelcomeChatMessage(id, time, null, description);
		}

		public bool HasHeader { get { return _header != null; } }

		public string GetHeader()
		{
			return _header;
		}

		public override Type GetViewType()
		{
			return typeof(ChatCarouselItemContentWelcomeMessage);
		}
	}

	internal static class ChatTooltips
	{
		/// <summary>
		/// A tooltip is made only for an author that is a character and not the session owner. The
		/// reader's own lines and non-character authors get null.
		/// </summary>
		public static CharacterTooltipContext ForAuthor(IChatMessageAuthor author)
		{
			return author.IsCharacter() && !author.IsSessionOwner() ? CharacterTooltipContext.CreateDefault(author.GetCharacter()) : null;
		}

		public static CharacterTooltipContext ForCharacter(CharacterWithClanInfo character)
		{
			// A null character, or one whose Character.Id equals Game.Id, gets no tooltip. The
			// null test comes first, so a missing side never throws.
			return character != null && character.Character.Id != Game.Id ? CharacterTooltipContext.CreateDefault(character.Character) : null;
		}
	}
}
