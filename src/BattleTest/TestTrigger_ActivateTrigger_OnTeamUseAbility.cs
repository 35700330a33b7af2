/*
 * Verifies that ability 7770047 between units 2 and 1 fires in two successive windows of battle
 * time, first [5, 6.5] and then [10, 11.5]. The test passes after the second hit and fails on any
 * hit outside the current window.
 */
using UnityEngine;
using Sh.ServerInteraction;

namespace BattleTest
{
    class TestTrigger_ActivateTrigger_OnTeamUseAbility : BattleTestCase
    {
        float[] _expectedCastTime = new float[] { 5, 10 };
        /// <summary>
        /// Index into _expectedCastTime of the window that the next detection must fall in.
        /// </summary>
        int _castCounter = 0;

        public TestTrigger_ActivateTrigger_OnTeamUseAbility() : base()
        { }

        protected override void SetTestDescription()
        {
            TestDescription = "ON_ABILITY_USE верно работает с team полем";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770046");
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770047,7770048");
            AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770046,7770048");
        }

        protected override void ExecuteTest()
        {
            if (UnitAppliedAbilityOnUnit(2, 7770047, 1))
            {
                // Example: a first hit at 5.8 lies in [5, 6.5], so the counter moves to 1. A later
                // hit at 11.2 lies in [10, 11.5] and finishes the test.
                if (GetBattleTime() >= _expectedCastTime[_castCounter]
                    && GetBattleTime() <= _expectedCastTime[_castCounter] + 1.5f)
                {
                    if (_castCounter == _expectedCastTime.Length - 1)
                    {
                        Finish(true);
                    }
                    _castCounter++;
                }
                else
                {
                    Finish(false, string.Format("Ожидалось срабатывание триггера между {0} и {1}, срабатывание в {2}",
                        _expectedCastTime[_castCounter], _expectedCastTime[_castCounter] + 1.5f, GetBattleTime()));
                }
            }
        }
    }
}
