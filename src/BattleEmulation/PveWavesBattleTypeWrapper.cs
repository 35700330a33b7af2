/*
 * Rules for PvE battles with waves: hero abilities are automatic except for the attacker, exit is
 * refused, and it is not a crusade. The mode is a waves strategy tagged with the PvE-with-waves
 * type.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
    class PveWavesBattleTypeWrapper : IBattleTypeWrapper
    {
        public PveWavesBattleTypeWrapper ()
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
			return new WavesStrategy(battleCalculator, BattleType.PVE_WITH_WAVES_BATTLE_TYPE);
        }
    }
}
