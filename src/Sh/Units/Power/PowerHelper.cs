/*
 * Static entry points for power values. Each builds a calculator for a unit, unit entry, battle
 * unit or mob against DataHelper.BattleDataProvider and returns its result. Group methods sum the
 * per-unit values and add the hero's power when a hero is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Units.Power
{
	public static class PowerHelper
	{
		private static int FromUnitEntry(UnitEntry unitEntry)
		{
			UnitsPowerCalculator calculator = new UnitsPowerCalculator(unitEntry, DataHelper.BattleDataProvider);
			return calculator.Calculate();
		}

		public static int FromBattleUnit(BattleUnit unit)
		{
			BattleObjectPowerCalculator calculator = new BattleObjectPowerCalculator(unit, DataHelper.BattleDataProvider);
			return calculator.Calculate();
		}

		public static int FromMobs(IList<BattleObject> mobs)
		{
			// Each mob uses the mob calculator; an empty list sums to 0.
			return mobs.Sum(FromMob);
		}

		public static int FromMob(BattleObject mob)
		{
			MobsPowerCalculator calculator = new MobsPowerCalculator(mob.Unit, DataHelper.BattleDataProvider);
			return calculator.Calculate();
		}

		public static int FromUnitsWithHeroFromLocation(IList<Unit> units, bool withoutEquipments = false)
		{
			IHeroData hero;
			if (Game.LocationExists())
			{
				hero = Game.Instance.Location.Heroes.GetHero();
			}
			else
			{
				Logger.Error("PowerHelper.FromUnitsWithHeroFromLocation no location");
				hero = null;
			}

			// With no location the hero is null, so only the units' power is counted.
			return FromUnits(units, hero, withoutEquipments);
		}

		public static int FromUnits(IList<Unit> units, [CanBeNull] IHeroData hero, bool withoutEquipments = false)
		{
			// An empty list returns 0 before the hero is read, so a hero alone adds nothing.
			if (units.Count <= 0)
			{
				return 0;
			}

			int unitsPower = units.Sum(unit => FromUnit(unit, withoutEquipments));
			int heroPower = hero?.GetPower() ?? 0;
			return unitsPower + heroPower;
		}

		public static int FromUnit(Unit unit, bool withoutEquipments = false)
		{
			UnitsPowerCalculator calculator = new UnitsPowerCalculator(unit, withoutEquipments, DataHelper.BattleDataProvider);
			return calculator.Calculate();
		}

		public static int PowerPerTrainedStat(Unit unit, UnitStat stat)
		{
			// Measures the gain from one more point in the stat. It raises the stat, takes power
			// without equipment, restores the stat, then takes power again, so the unit is left as
			// it was. For example, 120 with the extra point and 115 after restoring gives 5.
			unit.GetStats().DeltaBase(stat, 1);
			int withUpgradedStat = FromUnit(unit, true);
			unit.GetStats().DeltaBase(stat, -1);
			int withBaseStat = FromUnit(unit, true);
			return withUpgradedStat - withBaseStat;
		}

		public static int FromSquad(IList<UnitEntry> units, [CanBeNull] IHeroData hero)
		{
			// As in FromUnits, an empty squad returns 0 without adding the hero's power.
			if (units.Count == 0)
			{
				return 0;
			}

			int unitsPower = units.Sum(FromUnitEntry);
			int heroPower = hero?.GetPower() ?? 0;
			return unitsPower + heroPower;
		}
	}
}
