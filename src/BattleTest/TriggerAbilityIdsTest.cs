/*
 * Checks that ability 7770056 on unit 1 fires only inside two time windows, 14.5 to 16.5 and 19.5
 * to 21.5 seconds. The test passes once a use has been seen in each window, and any use outside
 * them fails it at once.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class TriggerAbilityIdsTest : BattleTestCase
    {
        private bool _abilityTriggered1;
        private bool _abilityTriggered2;

        public TriggerAbilityIdsTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "ON_ABILITY_USE с abilityIds триггерится только на указанные id";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770053, 7770054, 7770056");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770053, 7770055");
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770056))
            {

                // Both bounds are exclusive, so a use at exactly 14.5 falls through to the failure
                // below.
                if (GetBattleTime() > 14.5 && GetBattleTime() < 16.5)
                {
                    _abilityTriggered1 = true;
                    return;
                }
                if (GetBattleTime() > 19.5 && GetBattleTime() < 21.5)
                {
                    _abilityTriggered2 = true;
                    return;
                }
                Finish(false, $"7770056 отработала в {GetBattleTime()}");
            }

            // Because of the returns above, this check runs on a later tick than the use that set
            // the second flag.
            if (_abilityTriggered1 && _abilityTriggered2)
            {
                Finish(true);
            }

        }
    }
}
