/*
 * Checks that unit 2 applies 7770047 on unit 1 twice, first near 5 seconds and then near 10.
 * _castCounter selects the expected time for the next application. The second application inside
 * its window passes the test, and any application outside its window fails it.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    internal class TriggerTeamTest : BattleTestCase
    {
        private float[] _expectedCastTime = { 5, 10 };
        private int _castCounter;

        public TriggerTeamTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "ON_ABILITY_USE верно работает с team полем";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770046");
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770047,7770048");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770046,7770048");
        }

        protected override void ExecuteTest()
        {
            if (UnitAppliedAbilityOnUnit(2, 7770047, 1))
            {
                // The window includes both ends. At counter 0, an application anywhere from 5.0 to
                // 6.5 passes.
                if (GetBattleTime() >= _expectedCastTime[_castCounter] && GetBattleTime() <= _expectedCastTime[_castCounter] + 1.5f)
                {
                    if (_castCounter == 1)
                    {
                        Finish(true);
                    }
                    _castCounter++;
                } else
                {
                    Finish(false, $"Ожидалось срабатывание триггера между {_expectedCastTime[_castCounter]} и {_expectedCastTime[_castCounter] + 1.0f}, срабатывание в {GetBattleTime()}");
                }
            }
        }

    }
}
