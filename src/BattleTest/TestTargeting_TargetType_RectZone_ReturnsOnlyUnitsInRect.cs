/*
 * After 6.1 seconds of battle, checks that ability 7770079, given only to the defender with entry
 * 5147, is present on unit 2 and on no other unit. The seven unit ids are scanned once: a hit on
 * unit 2 is marked and any other carrier is counted. The result of that scan decides the test.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_TargetType_RectZone_ReturnsOnlyUnitsInRect : BattleTestCase
    {

        private int _unexpectedAffectedUnitsCounter;
        private bool _abilityAppliedOnRightUnit;
        private int _expectedAbility = 7770079;
        /// <summary>
        /// The one id allowed to carry _expectedAbility; every other carrier counts as unexpected.
        /// </summary>
        private int _affectedUnitId = 2;


        protected override void SetTestDescription()
        {
            TestDescription = "Проверка типа цели RECT_ZONE.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770077", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770078", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770076", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770076", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770076", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770076", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "5147", "7770077, 7770079", 0);
        }

        protected override void ExecuteTest()
        {
            // The scan runs on the first call at or after 6.1 seconds and always ends in Finish.
            if (GetBattleTime() >= 6.1f)
            {
                // The bound is the total of both unit lists, 6 + 1 = 7 here, so ids 1 through 7
                // are all checked.
                for (int i = 1; i <= AttackerUnits.Count + DefenderUnits.Count; i++)
                {
                    if (IsAbilityOnUnit(i, _expectedAbility))
                    {
                        if (i == _affectedUnitId)
                        {
                            _abilityAppliedOnRightUnit = true;
                        }
                        else
                        {
                            _unexpectedAffectedUnitsCounter++;
                        }
                    }
                }
                // Both conditions are needed. No carrier at all leaves the flag false, and unit 2
                // plus any other carrier leaves the counter above zero. The failure message
                // reports only that counter.
                if (_abilityAppliedOnRightUnit && _unexpectedAffectedUnitsCounter == 0)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false, string.Format("Абилка применилась не на того(тех) юнита(ов) или не применилась ни на кого. Лишних юнитов {0}", _unexpectedAffectedUnitsCounter));
                }
            }
        }
    }
}
