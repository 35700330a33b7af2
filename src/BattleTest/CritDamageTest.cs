/*
 * Checks critical damage for the magic-modified ability 7770012 from unit 1 on unit 2, expecting
 * 250. The first ExecuteTest call that finds a result decides the test: it passes on exactly 250
 * and fails on anything else. Unit 1 gets a CRITICAL_CHANCE stat for this, and the description
 * warns that a false positive is possible.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class CritDamageTest : BattleTestCase
    {
        private int _actualDamage = 0;

        private const int _expectedDamage = 250;
        
        public CritDamageTest() { }

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка верного расчёта крита для абилки с маг. модификатором (есть шанс false positive срабатывания)";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100, CRITICAL_CHANCE/8920000, MAGIC/50", abilities: "7770012");
            AddUnit(Side.DEFENDER, "FIGHTER/1, HEALTH/1000");
        }

        protected override void ExecuteTest()
        {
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
