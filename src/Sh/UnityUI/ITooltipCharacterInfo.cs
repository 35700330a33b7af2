/*
 * Gives tooltip info about a character: name, level, rating, id, clan details, and copied location
 * changes that may be null.
 */
using JetBrains.Annotations;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	public interface ITooltipCharacterInfo
	{
		string Name { get; }
		int Level { get; }
		int Rating { get; }
		int Id { get; }

		bool HasClan();
		int ClanId { get; }
		ClanMemberRole ClanMemberRole { get; }

		[CanBeNull] CopiedLocationChanges Changes { get; }
	}
}
