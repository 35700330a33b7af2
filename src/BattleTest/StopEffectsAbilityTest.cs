/*
 * Checks that a stopping ability removes every ability applied to unit 2. Between 9.7 and 11
 * seconds, unit 2 must carry exactly four abilities, which sets _continueTest. After 12 seconds
 * the count must have dropped to zero. If the first check never passes, the second check never
 * runs.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class StopEffectsAbilityTest : BattleTestCase
    {

        private int _abilitiesOnUnitBefore = 4;
        /// <summary>
        /// This stays at its default of zero, so no abilities may remain after the stop.
        /// </summary>
        private int _abilitiesOnUnitAfter;
        private bool _continueTest;

        public StopEffectsAbilityTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Абилка STOP_EFFECTS должна снимать все наложенные абилки.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "6660000, 6660001");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "6660002, 6660003, 6660004, 6660005");
        }
        protected override void ExecuteTest()
        {
            // The count is checked on every tick inside this window, so a count other than four on
            // any one of those ticks fails the test.
            if (GetBattleTime() > 9.7f && GetBattleTime() < 11)
            {
                if (GetAbilitiesOnUnit(2).Count == _abilitiesOnUnitBefore)
                {
                    _continueTest = true;
                } else
                {
                    Finish(false, $"Было наложено {GetAbilitiesOnUnit(2).Count} абилок, а ожидалось что будет {_abilitiesOnUnitBefore}");
                }
            }

            if (GetBattleTime() > 12 && _continueTest)
            {
                if (GetAbilitiesOnUnit(2).Count == _abilitiesOnUnitAfter)
                {
                    Finish(true);
                } else
                {
                    Finish(false, $"Осталось наложено {GetAbilitiesOnUnit(2).Count} абилок, а ожидалось что останется {_abilitiesOnUnitAfter}");
                }
            }
        }
    }

}
