/*
 * Rules for plain PvE battles: the attacking hero is not automatic but every other side is. Exit
 * is refused, not a crusade, and the battle runs as a single fight.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
	class PveBattleTypeWrapper : IBattleTypeWrapper
	{
		public PveBattleTypeWrapper()
		{
		}

		public bool IsAutoHeroAbility(Side heroSide)
		{
			return heroSide != Side.SIDE_ATTACKER;
		}

		public bool CanExitFromBattle()
		{
			return false;
		}

		public bool IsCrusade
		{
			get { return false; }
		}

		public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState)
		{
			return new SingleFightStrategy(battleCalculator, BattleType.PVE_BATTLE_TYPE);
		}
	}
}
