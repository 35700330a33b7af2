/*
 * Rules for portal battles: of the types here, only this one allows exit from the battle. The
 * attacker's hero is not automatic, and the mode is a waves strategy tagged as portal.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
	class PortalBattleTypeWrapper : IBattleTypeWrapper
	{
		public PortalBattleTypeWrapper()
		{
		}

		public bool IsAutoHeroAbility(Side heroSide)
		{
			return heroSide != Side.SIDE_ATTACKER;
		}

		public bool CanExitFromBattle()
		{
			return true;
		}

		public bool IsCrusade
		{
			get { return false; }
		}

		public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState)
		{
			return new WavesStrategy(battleCalculator, BattleType.PORTAL_BATTLE_TYPE);
		}
	}
}
