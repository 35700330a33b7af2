using Sh.ServerInteraction;

namespace Sh.Clans
{
	/// <summary>
	/// A character named in a clan event, with the role the character held when the event was
	/// made. Invalid stands for an event without a participant.
	/// </summary>
	public class ClanEventParticipant
	{
		public static readonly ClanEventParticipant Invalid = new ClanEventParticipant(null, null, null);

		private readonly Character _character;
		private readonly IClanRole _roleBeforeEvent;
		private readonly IClanRole _roleAfterEvent;

		private ClanEventParticipant(Character character, IClanRole roleBeforeEvent, IClanRole roleAfterEvent)
		{
			_character = character;
			_roleBeforeEvent = roleBeforeEvent;
			_roleAfterEvent = roleAfterEvent;
		}

		public static ClanEventParticipant CreateFromCharacter(Character character, IClanRole roleBeforeEvent)
		{
			return new ClanEventParticipant(character, roleBeforeEvent, roleBeforeEvent);
		}

		/// <summary>
		/// For a role change, where the event moves the character from one role to another.
		/// </summary>
		public static ClanEventParticipant CreateFromCharacter(Character character, IClanRole roleBeforeEvent, IClanRole roleAfterEvent)
		{
			return new ClanEventParticipant(character, roleBeforeEvent, roleAfterEvent);
		}

		public bool IsValid { get { return _character != null; } }
		public Character Character { get { return _character; } }
		public int GameId { get { return IsValid ? _character.Id : 0; } }
		public string Name { get { return IsValid ? _character.Name : string.Empty; } }
		public int Level { get { return IsValid ? _character.Level : 0; } }
		public IClanRole RoleBeforeEvent { get { return _roleBeforeEvent; } }
		public IClanRole RoleAfterEvent { get { return _roleAfterEvent; } }
		public bool IsPlayer { get { return IsValid && _character.Id == Game.Id; } }
	}
}
