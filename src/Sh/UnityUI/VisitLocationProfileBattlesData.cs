/*
 * Battle profile data for a visited location, where Power is the last known value passed to the
 * constructor instead of being computed; every other value comes from the shared base constructor.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public class VisitLocationProfileBattlesData : AbstractProfileBattlesData
	{
		private readonly int _lastKnownPower;

		public VisitLocationProfileBattlesData(int allAttacks, int allDefences, IList<int> topSpells, IList<BattleClassType> topFighters, int aggressionAttacks, int aggressionDefences, int efficiencyKills, int efficiencyDeaths, int lastKnownPower) : base(allAttacks, allDefences, topSpells, topFighters, aggressionAttacks, aggressionDefences, efficiencyKills, efficiencyDeaths)
		{
			_lastKnownPower = lastKnownPower;
		}

		public override int Power {
			get { return _lastKnownPower; }
		}
	}
}
