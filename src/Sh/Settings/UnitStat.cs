/*
 * Names unit stats, numbered 0 to 11 by position and then fixed at 20, 21 and 31 to 33.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum UnitStat
	{
		UNKNOWN_UNIT_STAT,
		FIGHTER,
		BLACKSMITH,
		SCRIBE,
		HAPPINESS,
		HEALTH,
		SPEED,
		COOK,
		ALCHEMIST,
		TREASURER,
		CARPENTER,
		MAGIC,
		PHYSICAL_ARMOR = 20,
		MAGICAL_ARMOR = 21,
		CRITICAL_CHANCE = 0x1F,
		DODGE = 32,
		RADIUS = 33,
		/// <summary>
		/// NONE shares 0 with UNKNOWN_UNIT_STAT, so ToString on that value may print either name.
		/// </summary>
		NONE = UNKNOWN_UNIT_STAT
	}
}
