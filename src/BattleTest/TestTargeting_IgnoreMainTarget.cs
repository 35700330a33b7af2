/*
 * Checks that unit 1's abilities 7770049 and 7770050 are never applied to unit 2, while 7770051
 * and 7770052 both are. A forbidden application fails the test on any call. Applications of the
 * other two are latched in flags. After 10 seconds of battle, the test passes only if both flags
 * are set; otherwise it fails and reports each flag.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_IgnoreMainTarget : BattleTestCase
    {
        private bool _nonIgnoreAbilityUsed1;
        private bool _nonIgnoreAbilityUsed2;


        protected override void SetTestDescription()
        {
            TestDescription = "Абилки с полем ignoreMainTarget... Игнорят мейн таргет!";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770049, 7770050, 7770051, 7770052", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
        }

        protected override void ExecuteTest()
        {
            if(AbilityAppliedOnUnit(7770049, 2) || AbilityAppliedOnUnit(7770050, 2))
            {
                Finish(false, "Абилки 7770049 и 7770050 не должны отрабатывать на mainTarget 2");
            }

            // These flags never reset, so a single application of each ability before the deadline
            // is enough.
            if (AbilityAppliedOnUnit(7770051, 2))
            {
                _nonIgnoreAbilityUsed1 = true;
            }
            if (AbilityAppliedOnUnit(7770052, 2))
            {
                _nonIgnoreAbilityUsed2 = true;
            }
            // The decision waits for this time, so a late application of 7770049 or 7770050 before
            // it can still fail the test.
            if (GetBattleTime() > 10.0f)
            {
                if (_nonIgnoreAbilityUsed1 && _nonIgnoreAbilityUsed2)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false, string.Format("7770051: {0}, 7770052 {1}", _nonIgnoreAbilityUsed1, _nonIgnoreAbilityUsed2));
                }                
            }            
        }
    }
}
