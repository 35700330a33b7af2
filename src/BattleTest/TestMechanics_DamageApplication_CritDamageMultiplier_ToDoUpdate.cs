/*
 * Checks that unit 1's ability 7770012 deals exactly 250 to unit 2. Unit 1 is given a
 * CRITICAL_CHANCE stat of 8920000 and MAGIC of 50. The first result reported for that pair decides
 * the test: an exact match passes, and anything else fails with both numbers.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_DamageApplication_CritDamageMultiplier_ToDoUpdate : BattleTestCase
    {
        private const int _expectedDamage = 250;
        private int _actualDamage;

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка верного расчёта крита для абилки с маг. модификатором (есть шанс false positive срабатывания)";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, CRITICAL_CHANCE/8920000, MAGIC/50", string.Empty, "7770012", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/1, HEALTH/1000", string.Empty, string.Empty, 0);
        }

        protected override void ExecuteTest()
        {
            // There is no time limit in this check. Until a result for 7770012 on unit 2 exists,
            // the call does nothing.
            if (GetUnitAbilityResultOnTarget(1, 7770012, 2, out _actualDamage))
            {
                if (_actualDamage == _expectedDamage)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false, string.Format("Ожидался крит-урон {0}, прошёл урон {1}", _expectedDamage, _actualDamage));
                }
            }        
        }
    }
}
