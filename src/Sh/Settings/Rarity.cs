/*
 * Names six rarity grades numbered by position, from COMMON at 0 to ANCIENT at 5, so reordering
 * the members changes their numbers.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum Rarity
	{
		COMMON,
		UNCOMMON,
		RARE,
		EPIC,
		LEGENDARY,
		ANCIENT
	}
}
