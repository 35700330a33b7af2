/*
 * Battle profile data for the player's own location. Power is computed here rather than passed in:
 * it comes from the workers of the location's barracks room through PowerHelper, with false as its
 * flag. All other values come from the shared base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Power;

namespace Sh.UnityUI
{
	public class OurNormalLocationProfileBattlesData : AbstractProfileBattlesData
	{
		private readonly int _power;

		public OurNormalLocationProfileBattlesData(int allAttacks, int allDefences, IList<int> topSpells, IList<BattleClassType> topFighters, int aggressionAttacks, int aggressionDefences, int efficiencyKills, int efficiencyDeaths) : base(allAttacks, allDefences, topSpells, topFighters, aggressionAttacks, aggressionDefences, efficiencyKills, efficiencyDeaths)
		{
			// The barracks is read once per instance, so Power reflects the workers present at
			// construction and is not refreshed afterwards.
			var barrackWorkers = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS).GetWorkers();
			_power = PowerHelper.FromUnitsWithHeroFromLocation(barrackWorkers.ToList(), false);
		}

		public override int Power {
			get { return _power; }
		}
	}
}
