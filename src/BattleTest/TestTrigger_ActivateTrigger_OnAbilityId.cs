/*
 * Checks that unit 1's ability 7770056 fires only within two time windows, at least once in each.
 * The windows are 14.5 to 16.5 seconds and 19.5 to 21.5 seconds, with bounds excluded. A use
 * inside a window sets that window's flag and returns early. A use at any other time fails the
 * test with the battle time. The test passes once both flags are set.
 */
using Sh.Settings;
using UnityEngine;

namespace BattleTest
{
    class TestTrigger_ActivateTrigger_OnAbilityId : BattleTestCase
    {        
        
        private bool _abilityTriggered1;  // 7770056 после использования с должна сработать каждые 5 секунд с 15 по 20
        private bool _abilityTriggered2;  // 2 раза

        protected override void SetTestDescription()
        {
            TestDescription = "ON_ABILITY_USE с abilityIds триггерится только на указанные id";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770053, 7770054, 7770056", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770053, 7770055", 0);
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770056))
            {                
                // Both bounds are strict, so a use at exactly 14.5 or 16.5 falls outside the first
                // window and fails.
                if (GetBattleTime() > 14.5f && GetBattleTime() < 16.5f)
                {
                    _abilityTriggered1 = true;
                    // Returning here skips the pass check for this call, so a pass is reached at
                    // the earliest on the following call.
                    return;
                }
                if (GetBattleTime() > 19.5f && GetBattleTime() < 21.5f)
                {
                    _abilityTriggered2 = true;
                    return;
                }
                // For example, a use at 18.0 lies in neither window and fails here, with that time
                // in the message.
                Finish(false, "7770056 отработала в " + GetBattleTime());
            }            

            // Both flags must be set. Uses in only the first window never pass on their own.
            if(_abilityTriggered1 && _abilityTriggered2)
            {
                Finish(true);
            }
        }
    }
}
