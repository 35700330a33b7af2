/*
 * Unit 1 heals with 7770045 while the lone defender carries 7770302/61. The check compares each
 * target reported by GetUnitAbilityResultTarget against unit 4. A mismatch fails with both ids,
 * and no call passes the test directly.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    /// <summary>
    /// Unit 1's heal 7770045 must choose unit 4 by relative health; the test passes on time-out if
    /// it never targets anyone else.
    /// </summary>
    class TestTargeting_TargetTypeAndGrade_HealthyRelativeMost : BattleTestCase
    {
        /// <summary>
        /// Serves as the out target of the query and holds the latest reported id.
        /// </summary>
        private int _actualTarget;
        private const int _exepctedTarget = 4;

        protected override void SetTestDescription()
        {
            TestDescription = "Абилка с healthy_relative срабатывает только по целям у которых здоровье меньше/больше относительно максимального здоровья.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", "6002", "7770045", 0);
            // The candidates differ only in their stat strings. The second line has just
            // HEALTH/1000000, the third adds MAGICAL_ARMOR/8940, and the fourth adds both
            // HEALTH/300 and MAGICAL_ARMOR/8940.
            AddUnit(Side.SIDE_ATTACKER, "HEALTH/1000000", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, MAGICAL_ARMOR/8940", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, HEALTH/300, MAGICAL_ARMOR/8940", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770302/61", 0);
        }

        protected override void SetAdditionalData()
        {
            // ExecuteTest only ever calls Finish(false), so a pass comes solely through this
            // setting.
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            // Every reported target is checked, so one wrong heal anywhere in the run fails the
            // test.
            if (GetUnitAbilityResultTarget(1, 7770045, out _actualTarget))
            {
                if(_actualTarget != _exepctedTarget)
                {
                    Finish(false, string.Format("Ожидался healthy_relative хил по цели {0}, на деле {1}", _exepctedTarget, _actualTarget));
                }
            }
        }
    }
}
