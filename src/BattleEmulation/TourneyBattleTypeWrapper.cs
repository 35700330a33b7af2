/*
 * Supplies fixed rules for tourney battles: hero abilities run automatically for either side,
 * leaving the battle is not allowed, the battle never counts as a crusade, and each battle runs as
 * a single fight tagged with the tourney battle type.
 */
using Sh.Settings;
using UnityEngine;

namespace BattleEmulation
{
    /// <summary>
    /// Это класс - обертка, реализующий обработку боя для открытого турнира
    /// </summary>
    class TourneyBattleTypeWrapper : IBattleTypeWrapper
    {
        public TourneyBattleTypeWrapper()
        {
        }

        public bool IsAutoHeroAbility(Side heroSide)
        {
            return true;
        }

        public bool CanExitFromBattle()
        {
            return false;
        }

        public bool IsCrusade
        {
            get
            {
                return false;
            }
        }

        public IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, Sh.ServerInteraction.BattleInitialState initialState)
        {
            // The mode depends only on the calculator and the tourney type constant; the initial
            // state does not influence it.
            return new SingleFightStrategy(battleCalculator, Sh.Settings.BattleType.TOURNEY_BATTLE_TYPE);
        }
    }
}
