/*
 * Gives a mob its power straight from its mob settings at its level, instead of the base sum of
 * unit and equipment power. A missing unit, a non-mob unit or a mob without settings scores 0.
 */
using System;
using Sh.ServerInteraction;
using Sh.Units;
using Sh.Data.Mobs;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Units.Power
{
	public class MobsPowerCalculator : PowerCalculator
	{
		private readonly BattleUnit _mob;

		public MobsPowerCalculator(BattleUnit mob, IBattleDataProvider provider) : base(provider)
		{
			_mob = mob;
		}

		protected override PowerDataProvider CreateDataProvider()
		{
			return new BattleObjectPowerDataProvider(_mob, _battleDataProvider);
		}

		public override int Calculate()
		{
			if (_mob == null)
			{
				return 0;
			}

			if (_mob.Type != BattleUnit.Types.Type.MOB)
			{
				return 0;
			}

			IMobSettings mobSettings = _battleDataProvider.GetMobSettings(_mob.SourceId);

			int level = _mob.MobLevel;
			// A level of 0 is logged and treated as level 1, so the zero-based lookup below reads
			// index 0.
			if (level == 0)
			{
				level = 1;
				Logger.Error("Server doesn't sent mob level! ");
			}

			if (mobSettings == null)
			{
				Logger.Error("Mob setting not found! Maybe " + _mob.SourceId + " is a parametrizedMob?");
				return 0;
			}

			// Power entries are indexed from zero, so a level 3 mob reads entry 2.
			return mobSettings.GetPowerAtLevel(level - 1);
		}
	}
}
