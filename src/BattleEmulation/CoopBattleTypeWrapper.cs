/*
 * Rules for co-op battles, with the mode chosen from the optional boss settings handed in by the
 * factory. Without settings, it is a plain waves battle. Otherwise the settings type selects a
 * chase, health-phase or run-from-boss strategy, each fed the boss id and its matching extension.
 * Hero abilities are automatic for every side, and exit is refused.
 */
using System;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
	class CoopBattleTypeWrapper : IBattleTypeWrapper
	{
		private readonly BossBattle _specialRules;

		public CoopBattleTypeWrapper(BossBattle specialRules)
		{
			_specialRules = specialRules;
		}

		public bool IsAutoHeroAbility(Side heroSide)
		{
			return true;
		}

		public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState)
		{
			// Null boss settings fall back to a waves strategy tagged as co-op.
			if (_specialRules == null)
			{
				return new WavesStrategy(battleCalculator, BattleType.COOP_BATTLE_TYPE);
			}

			switch (_specialRules.Settings.Type)
			{
				case BossBattleSettings.Types.Type.CHASE_BOSS:
					return new ChaseBossStrategy(battleCalculator, _specialRules.BossId, _specialRules.Settings.GetExtension<BossWithWaveDurations>(BossWithWaveDurations.Ext));

				case BossBattleSettings.Types.Type.BOSS_PHASES:
					return new BossPhasesStrategy(battleCalculator, _specialRules.BossId,
						_specialRules.Settings.GetExtension<BossWithHealthPhases>(BossWithHealthPhases.Ext), BattleType.COOP_BATTLE_TYPE);

				case BossBattleSettings.Types.Type.RUN_FROM_BOSS:
					return new RunFromBossStrategy(battleCalculator, _specialRules.BossId, _specialRules.Settings.GetExtension<BossWithWaveDurations>(BossWithWaveDurations.Ext));
			}
			
			// A boss settings type without a case throws NotImplementedException rather than
			// returning a default strategy.
			throw new NotImplementedException("Implement boss fight rule for type = " + _specialRules.Settings.Type);
		}

		public bool CanExitFromBattle()
		{
			return false;
		}

		public bool IsCrusade
		{
			get { return false; }
		}
	}
}
