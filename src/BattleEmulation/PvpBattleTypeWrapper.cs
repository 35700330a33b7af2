/*
 * Rules for PvP battles: the attacker's hero abilities are not automatic, while every other side's
 * are. Exit is refused, not a crusade, and the battle runs as a single fight tagged as PvP.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
    class PvpBattleTypeWrapper : IBattleTypeWrapper
    {
        public PvpBattleTypeWrapper()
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
			return new SingleFightStrategy(battleCalculator, BattleType.PVP_BATTLE_TYPE);
        }
    }
}
