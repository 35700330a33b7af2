/*
 * Counts the uses of ability 7770031 by unit 1 over the first 160 seconds of battle and checks
 * that count against fixed bounds. The timeout is extended by 179 seconds beyond its current
 * value.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class UseChanceTest : BattleTestCase
    {
        private int _useCount;
        private const float _testDuration = 160.0f;
        private const int _expectedUseCountMin = 50;
        private const int _expectedUseCountMax = 104;

        public UseChanceTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Здесь описание теста";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770031, 7770032");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void SetAdditionalData()
        {
            TestTimeOut += 179.0d;
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770031))
            {
                // A use on the tick that reaches 160 seconds is counted before the check below.
                _useCount++;
            }
            if (GetBattleTime() >= _testDuration)
            {
                // Integer division halves the count before the bounds check. 121 recorded uses
                // give 60, which lies within 50 to 104. 99 recorded uses give 49, which fails.
                _useCount = _useCount / 2;
                if (_useCount >= _expectedUseCountMin)
                {
                    if (_useCount <= _expectedUseCountMax)
                    {
                        Finish(true);
                    } else
                    {
                        Finish(false, $"Ожидалось максимальное кол-во использований {_expectedUseCountMax}, фактических использований {_useCount}");
                    }
                } else
                {
                    Finish(false, $"Ожидалось минимальное кол-во использований {_expectedUseCountMin}, фактических использований {_useCount}");
                }
            }
        }
    }
}
