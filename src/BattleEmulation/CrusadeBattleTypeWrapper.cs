/*
 * Rules for crusade battles: hero abilities are automatic for every side except the attacker, exit
 * is refused, and each battle runs as a single fight. Of the types here, only this one reports
 * IsCrusade as true.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
    class CrusadeBattleTypeWrapper : IBattleTypeWrapper
	{
        public CrusadeBattleTypeWrapper ()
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
			get { return true; }
		}

        public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState)
        {
			return new SingleFightStrategy(battleCalculator, BattleType.CRUSADE_BATTLE_TYPE);
		}
    }
}
