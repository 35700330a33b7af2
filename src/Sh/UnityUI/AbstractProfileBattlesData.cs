/*
 * Turns raw battle counters into values ready for display in a profile's battles section. These
 * are the PvP success counts, top spells, fighter classes as strings, an aggression icon and
 * localized name looked up from attack and defence counts, and an efficiency percentage.
 * Everything is computed once in the constructor and exposed read-only. Subclasses supply only
 * Power.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
	public abstract class AbstractProfileBattlesData : IProfileBattlesData
	{
		public int SuccessfulPvpAttacksCount { get; private set; }
		public int SuccessfulPvpDefencesCount { get; private set; }

		public string AggressionIcon { get; private set; }
		public string AggressionLocalizedName { get; private set; }

		public IList<int> TopSpells { get; private set; }
		public IList<string> TopFighters { get; private set; }

		public int CurrentEfficiency { get; private set; }
		public int TotalEfficiency { get; private set; }

		public abstract int Power { get; }

		protected AbstractProfileBattlesData(int allAttacks, int allDefences, IList<int> topSpells, IList<BattleClassType> topFighters, int aggressionAttacks, int aggressionDefences, int efficiencyKills, int efficiencyDeaths)
		{
			SuccessfulPvpAttacksCount = allAttacks;
			SuccessfulPvpDefencesCount = allDefences;

			TopSpells = topSpells;
			// Classes are stored as their enum names, which the battles view uses directly as
			// sprite keys.
			TopFighters = topFighters.Select(battleClass => battleClass.ToString()).ToList();

			var aggression = DataHelper.Profile.GetAggression(aggressionAttacks, aggressionDefences);
			AggressionIcon = aggression.Icon;
			AggressionLocalizedName = aggression.LocalizedDescription;

			// Equal kills and deaths always give 0.5, including 0 and 0; otherwise it is kills
			// over fights, with both floored at 1. Example: 3 kills and 1 death give 3/4 = 0.75,
			// and 0 kills and 2 deaths give 1/2 = 0.5.
			var efficiencyValue =
				efficiencyKills == efficiencyDeaths
					? 1f / 2
					: Mathf.Max(efficiencyKills, 1f) / Mathf.Max(efficiencyKills + efficiencyDeaths, 1f);
			// The cast truncates, so 2 of 3 (0.666…) becomes 66. TotalEfficiency is fixed at 100
			// so the view can divide back to a 0–1 fraction.
			CurrentEfficiency = (int) (efficiencyValue * 100);
			TotalEfficiency = 100;
		}
	}
}
