using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh.Chat
{
	/// <summary>
	/// A player who wrote in a server chat, with the player's clan.
	/// </summary>
	public class PlayerChatMessageAuthor : BaseChatMessageAuthor<PlayerChatMsgAuthor, PlayerChatMessageAuthor>
	{
		protected override PlayerChatMsgAuthor GetExtension(ChatMsgAuthor author)
		{
			return author.GetExtension(PlayerChatMsgAuthor.Ext);
		}

		public override string GetName()
		{
			return GetCharacter().Name;
		}

		public override bool IsIgnored()
		{
			return Main.Instance.Session.Chat.BlackList.Contains(GetCharacter().Id);
		}

		public override IClanData GetClanInfo()
		{
			return Extension.CharacterWithClanInfo.HasClanInfo ? new ClanData(Extension.CharacterWithClanInfo.ClanInfo) : null;
		}

		public override Character GetCharacter()
		{
			return Extension.CharacterWithClanInfo.Character;
		}

		public override bool IsSessionOwner()
		{
			return GetCharacter().Id == Game.Id;
		}
	}

	/// <summary>
	/// The game writing in a chat; its name is a localization id when it has one.
	/// </summary>
	public class SystemChatMessageAuthor : BaseChatMessageAuthor<SystemChatMsgAuthor, SystemChatMessageAuthor>
	{
		protected override SystemChatMsgAuthor GetExtension(ChatMsgAuthor author)
		{
			return author.GetExtension(SystemChatMsgAuthor.Ext);
		}

		public override string GetName()
		{
			return string.IsNullOrEmpty(Extension.Lid) ? Extension.Text : Localization.Get(Extension.Lid);
		}

		public override bool IsIgnored()
		{
			return false;
		}

		public override IClanData GetClanInfo()
		{
			return null;
		}

		public override Character GetCharacter()
		{
			return null;
		}

		public override bool IsSessionOwner()
		{
			return false;
		}
	}

	/// <summary>
	/// The author of local messages and of messages whose author type is unknown.
	/// </summary>
	public class EmptyChatMessageAuthor : IChatMessageAuthor
	{
		public static readonly EmptyChatMessageAuthor Instance = new EmptyChatMessageAuthor();

		public bool IsCharacter()
		{
			return false;
		}

		public Character GetCharacter()
		{
			return null;
		}

		public bool IsSessionOwner()
		{
			return false;
		}

		public string GetName()
		{
			return string.Empty;
		}

		public bool IsIgnored()
		{
			return false;
		}

		public IClanData GetClanInfo()
		{
			return null;
		}
	}

	/// <summary>
	/// A clan member who made a clan event; the member's clan is the player's clan.
	/// </summary>
	public class ClanChatMessageAuthor : IChatMessageAuthor
	{
		private readonly ClanEventParticipant _participant;

		public ClanChatMessageAuthor(ClanEventParticipant participant)
		{
			_participant = participant;
		}

		public bool IsCharacter()
		{
			return _participant.IsValid;
		}

		public Character GetCharacter()
		{
			return _participant.Character;
		}

		public bool IsSessionOwner()
		{
			return _participant.IsPlayer;
		}

		public string GetName()
		{
			return _participant.Name;
		}

		public bool IsIgnored()
		{
			return false;
		}

		public IClanData GetClanInfo()
		{
			return Main.Instance.Session.ClanManager.GetPlayerClan();
		}
	}
}
