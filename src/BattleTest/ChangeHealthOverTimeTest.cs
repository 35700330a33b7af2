/*
 * Checks that ability 7770101 lands exactly 6 times on unit 1, with 20 damage each time.
 * ExecuteTest counts every call in which a result of the ability on unit 1 is found, and fails at
 * once on a wrong amount. The count is judged only in OnTimeOut, which fails on any other number
 * and otherwise marks the test as passing on timeout.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class ChangeHealthOverTimeTest : BattleTestCase
    {
        private const int _expectedTickCount = 6;
        private const int _expectedDamage = 20;
        
        private int _actualTickCount = 0;
        private int _actualDamage = 0;
        
        public ChangeHealthOverTimeTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Change_health с настроенными тиками должен отрабатывать определённое кол-во раз и наносить конкретный урон за тик.";
        }

        protected override void OnTimeOut()
        {
            if (_actualTickCount != _expectedTickCount)
            {
                Finish(false, string.Format("Ожидалось {0} тиков, произошло {1} тиков", _expectedTickCount, _actualTickCount));
            }
            else
            {
                IsPassedOnTimeOut = true;    
            }
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770101");
            AddUnit(Side.DEFENDER, "FIGHTER/100");
        }

        protected override void ExecuteTest()
        {
            if (GetAbilityResultOnTarget(7770101, 1, out _actualDamage))
            {
                if (_actualDamage != _expectedDamage)
                {
                    Finish(false, string.Format("Ожидался урон {0}, прошёл урон {1}", _expectedDamage, _actualDamage));
                }
                
                // A found result adds one tick whether or not the damage matched. Example: five
                // results in the battle give 5 ticks, and OnTimeOut fails with 6 expected.
                _actualTickCount++;
            }
        }
    }
}
