/*
 * Checks that units 1, 2 and 3 direct abilities 7770039, 7770040 and 7770041 at units 5, 4 and 7
 * respectively. The four defenders differ in their stats and in the entries 7004, 5004, 6012 and
 * 6008. Each ExecuteTest call runs CheckTarget once per pair, and any reported target that differs
 * fails the test. No call passes the test directly, so passing depends on the IsPassedOnTimeOut
 * setting.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_WeaponRole : BattleTestCase
    {
        private const int _expectedUnit1Target = 5;
        private const int _expectedUnit2Target = 4;
        private const int _expectedUnit3Target = 7;

        protected override void SetTestDescription()
        {
            TestDescription = "Абилки используются только в соответствии с прописанным Weapon role";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770039", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770040", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770041", 0);
            // This defender gets HEALTH/10000 on top of its fighter stat, and its entry is 7004.
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, HEALTH/10000", "7004", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "5004", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "6012", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/80", "6008", string.Empty, 0);
        }

        protected override void SetAdditionalData()
        {
            // Only failures are reported in ExecuteTest, so a run with no wrong target succeeds
            // through this setting.
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            CheckTarget(1, 7770039, _expectedUnit1Target);
            CheckTarget(2, 7770040, _expectedUnit2Target);
            CheckTarget(3, 7770041, _expectedUnit3Target);
        }

        /// <summary>
        /// Does nothing while no target is reported for the pair. Otherwise it compares the
        /// reported id with the expected one and fails with the unit, expected and actual ids, for
        /// example unit 2 hitting 6 instead of 4.
        /// </summary>
        private void CheckTarget(int unitId, int abilityId, int expectedTarget)
        {
            if(GetUnitAbilityResultTarget(unitId, abilityId, out int actualTarget))
            {
                if (actualTarget != expectedTarget)
                {
                    Finish(false, string.Format("Для юнита {0} ожидалась цель {1}, но цель {2}", unitId, expectedTarget, actualTarget));
                }
            }
        }

    }
}
