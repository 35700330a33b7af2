/*
 * Declares view data for random equipment: icon, name, descriptions, a sale lock, rarity, required
 * stat ranges and a gemstone slot range.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IRandomEquipmentViewData
	{
		string GetIcon();

		string GetName();

		string GetDescription();

		bool LockedForSale();

		Rarity GetRarity();

		string GetRarityDescription();

		Dictionary<UnitStat, IntRange> GetRequiredStatRanges();

		IntRange GetGemstoneSlots();
	}
}
