/*
 * Counts how often unit 1 uses ability 7770031 during the first 160 seconds of battle, and passes
 * only if the halved count lies between 50 and 104 inclusive. Each call of ExecuteTest adds one
 * when UnitUsedAbility reports the use. The time check turns the count into a result once
 * GetBattleTime reaches _testDuration.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_Abilities_UseChance : BattleTestCase
    {
        /// <summary>
        /// Running tally of reported uses. It is not reset between calls, so it accumulates over
        /// the whole run.
        /// </summary>
        private int _useCount;
        private const float _testDuration = 160.0f;
        private const int _expectedUseCountMin = 50;
        private const int _expectedUseCountMax = 104;

        protected override void SetTestDescription()
        {
            TestDescription = "Здесь описание теста";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770031, 7770032", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
        }

        protected override void SetAdditionalData()
        {
            // TestTimeOut is raised by 179 rather than replaced, so any value set by the base
            // class is kept.
            TestTimeOut += 179;
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770031))
            {
                _useCount++;            
            }

            if(GetBattleTime() >= _testDuration)
            {
                // Integer division halves the raw tally before the range check. For example, 121
                // reported uses become 60 and pass, 99 become 49 and fail the minimum, and 211
                // become 105 and fail the maximum.
                _useCount /= 2;
                if(_useCount >= _expectedUseCountMin)
                {
                    if(_useCount <= _expectedUseCountMax)
                    {
                        Finish(true);                   
                    }
                    else
                    {
                        Finish(false, string.Format("Ожидалось максимальное кол-во использований {0}, фактических использований {1}", _expectedUseCountMax, _useCount));
                    }
                }
                else
                {
                    Finish(false, string.Format("Ожидалось минимальное кол-во использований {0}, фактических использований {1}", _expectedUseCountMin, _useCount));
                }
            }
        }

    }
}
