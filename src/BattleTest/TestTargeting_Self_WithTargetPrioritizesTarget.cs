/*
 * Checks that unit 1 aims ability 401 at unit 2 instead of itself. The first report of 401 from
 * unit 1 decides the test: on unit 2 it passes, and on unit 1 it fails.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_Self_WithTargetPrioritizesTarget : BattleTestCase
    {
        protected override void SetTestDescription()
        {
            TestDescription = "В настройке self + target, в приоритете всегда target";
        }

        protected override void SetBattleUnits()
        {
            // Unit 1 starts at FIGHTER/60 and unit 2 at FIGHTER/75, and only unit 1 is given
            // ability 401.
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/60", string.Empty, "7770301/1, 401/20", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/75", string.Empty, "7770301/1", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770301/60", 0);
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbilityOnTarget(1, 401, 2))
            {
                Finish(true);
            }    
            else if(UnitUsedAbilityOnTarget(1, 401, 1))
            {
                Finish(false, "Юнит 1 вылечил самого себя, ожидалось что вылечит юнита 2");
            }
            // This runs on every call, so losing unit 1 or 2 ends the test with a failure even if
            // 401 is never used.
            if(!UnitAliveAndActive(1) || !UnitAliveAndActive(2))
            {
                Finish(false, "Юнит 1 или 2 мертвы, если единичный случай, то не стоит обращать внимания. Если больше одного, стоит проверить");
            }
        }
    }
}
