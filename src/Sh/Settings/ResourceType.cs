/*
 * Names resource kinds with fixed numbers from 1 to 32 (0x20), plus UNKNOWN at 0, which is
 * therefore also default(ResourceType).
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum ResourceType
	{
		MANA = 1,
		FOOD = 2,
		GOLD = 3,
		DIAMOND = 4,
		WOOD = 5,
		IRON = 6,
		INK = 7,
		SOUL = 8,
		TOURNEY_TICKET = 9,
		/// <summary>
		/// From here the numbers are written in hex but continue the count: 0xA is 10, 0xF is 15
		/// and 0x20 is 32.
		/// </summary>
		TOURNEY_BADGE = 0xA,
		GEM_DUST_COMMON = 0xB,
		GEM_DUST_UNCOMMON = 0xC,
		GEM_DUST_RARE = 0xD,
		GEM_DUST_EPIC = 0xE,
		GEM_DUST_LEGENDARY = 0xF,
		GEM_SCROLL_COMMON = 0x10,
		GEM_SCROLL_UNCOMMON = 0x11,
		GEM_SCROLL_RARE = 0x12,
		GEM_SCROLL_EPIC = 0x13,
		GEM_SCROLL_LEGENDARY = 0x14,
		PRETZEL = 0x15,
		COMMANDER_STAR = 0x16,
		CRUSADE_COIN = 0x17,
		CHINESE_COIN = 0x18,
		UNICORN_SIGN = 0x19,
		APRIL_FOOLS_CANDY = 0x1A,
		HERO_TOKEN_WARRIOR = 0x1B,
		HERO_TOKEN_ARCHER = 0x1C,
		HERO_TOKEN_MAGE = 0x1D,
		TORCH = 0x1E,
		ETHER = 0x1F,
		RESURRECTION_SCROLL = 0x20,
		// No resource: what an empty resource list reports.
		UNKNOWN = 0
	}
}
