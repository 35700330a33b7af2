/*
 * Checks that unit 1's ability 7770044, whose target settings are applied in sequence, ends up on
 * unit 3. Every reported target of that ability other than 3 fails the test. ExecuteTest never
 * calls Finish(true), so passing relies on IsPassedOnTimeOut.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_TargetSettings_CanHaveMultipleSettingsWorkingInSequence : BattleTestCase
    {
        /// <summary>
        /// The only target id that does not fail the test.
        /// </summary>
        private const int _expectedTarget = 3;

        protected override void SetTestDescription()
        {
            TestDescription = "Абилки с несколькими таргет сеттингами прогоняют каждую из настроек, если не найдена подходящая цель.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770044", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/75", "7004", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/80, MAGIC/100", "7004", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "5006", string.Empty, 0);
        }

        protected override void SetAdditionalData()
        {
            // Without this setting the test has no path to success, since ExecuteTest only fails.
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            // The target is re-read on every call, so a wrong pick at any point in the run fails
            // the test, not only the first pick.
            if (GetUnitAbilityResultTarget(1, 7770044, out int actualTarget))
            {
                if (actualTarget != _expectedTarget)
                {
                    Finish(false, string.Format("Ожидалась что юнит атакует противника {0}, атаковал {1}", _expectedTarget, actualTarget));
                }
            }
        }
    }
}
