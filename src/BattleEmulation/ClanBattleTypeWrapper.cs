/*
 * Rules for clan battles: hero abilities run automatically for every side, leaving the battle is
 * refused, it is not a crusade, and the mode is a troops strategy built from the initial state's
 * object list.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using BattleResultType = Sh.Settings.BattleResultType;

namespace BattleEmulation
{
    class ClanBattleTypeWrapper : IBattleTypeWrapper
    {
        public ClanBattleTypeWrapper()
        {
        }

        public bool IsAutoHeroAbility(Side heroSide)
        {
            return true;
        }

        public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState)
        {
			return new TroopsStrategy(battleCalculator, BattleType.CLAN_BATTLE_TYPE, initialState.ObjectsList);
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
