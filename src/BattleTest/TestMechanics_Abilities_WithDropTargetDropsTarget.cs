/*
 * Checks that unit 1 moves its ability 7770021 onto unit 5 once unit 1 has been hit by ability
 * 7770023. The _targetDropped flag latches that hit. The first later use of 7770021 then settles
 * the outcome: unit 5 passes, unit 2 fails as an unchanged target, and any other target fails as a
 * wrong pick.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_Abilities_WithDropTargetDropsTarget : BattleTestCase
    {
        /// <summary>
        /// Stays true once set, so the hit only has to be reported in one call.
        /// </summary>
        private bool _targetDropped;

        protected override void SetTestDescription()
        {
            TestDescription = "Юнит должен дропнуть цель, если на него скастована абилка с dropAttackTarget";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770021", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/80", "6002", "7770022, 7770023", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/80", "6002", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/80", "6002", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "6002", string.Empty, 0);
        }

        protected override void ExecuteTest()
        {
            if (AbilityUsedOnUnit(7770023, 1))
            {
                _targetDropped = true;
            }
            // Uses of 7770021 before the hit are ignored. Once the flag is set, each reported use
            // reaches one of the three Finish calls below.
            if(_targetDropped && UnitUsedAbility(1, 7770021))
            {
                if (UnitUsedAbilityOnTarget(1, 7770021, 5))
                {
                    Finish(true);
                }
                else if (UnitUsedAbilityOnTarget(1, 7770021, 2))
                {
                    Finish(false, "Юнит не сменил цель");
                }
                else
                {
                    Finish(false, "Юнит выбрал не ту цель");
                }
            }
        }
    }
}
