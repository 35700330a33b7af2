/*
 * Checks that unit 1 switches to another target after ability 7770023 is used on it. Once that is
 * seen, the next use of 7770021 by unit 1 decides the test. On unit 5, the only FIGHTER/100
 * defender, it passes. On unit 2, which holds 7770023, it fails as an unchanged target, and on any
 * other unit it fails as a wrong choice.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class DropTargetTest : BattleTestCase
    {
        private bool _targetDropped = false;
        
        public DropTargetTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Юнит должен дропнуть цель, если на него скастована абилка с dropAttackTarget";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770021");
            AddUnit(Side.DEFENDER, "FIGHTER/80", itmes: "6002", abilities: "7770022, 7770023");
            AddUnit(Side.DEFENDER, "FIGHTER/80", itmes: "6002");
            AddUnit(Side.DEFENDER, "FIGHTER/80", itmes: "6002");
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "6002");
        }

        protected override void ExecuteTest()
        {
            // The flag latches, so the verdict can come in any later call.
            if (AbilityUsedOnUnit(7770023, 1))
            {
                _targetDropped = true;
            }

            if (_targetDropped && UnitUsedAbility(1, 7770021))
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
