/*
 * After 7.1 seconds of battle, checks which units carry ability 7770080, which only the defender
 * is given. Units 1 and 3 must both carry it, and no other unit may. A single pass over all unit
 * ids counts expected and unexpected carriers, and that one pass decides the test.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestTargeting_TargetType_AoEZone_ReturnsOnlyUnitsInArea : BattleTestCase
    {
        private int _abilityAppliedOn;

        private int _unexpectedAffectedUnitsCounter;
        /// <summary>
        /// The ability looked for on each unit, and the two ids allowed to carry it.
        /// </summary>
        private int _expectedAbility = 7770080;
        private int _affectedUnitIdFirst = 1;
        private int _affectedUnitIdSecond = 3;
        /// <summary>
        /// The required count of allowed carriers, matching the two ids above.
        /// </summary>
        private int _expectedUnitsAffected = 2;


        protected override void SetTestDescription()
        {
            TestDescription = "Проверка типа цели RECT_ZONE.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770078", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770078", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770078", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770077, 7770080", 0);
        }

        protected override void ExecuteTest()
        {
            // The scan happens on the first call at or after 7.1 seconds and always ends in a
            // Finish call.
            if (GetBattleTime() >= 7.1f)
            {
                // Ids run from 1 to the attacker count plus the defender count, which is 1 through
                // 4 here. The bound grows with any unit added.
                for (int i =    1;    i <=    AttackerUnits.Count + DefenderUnits.Count;   i++)
                {
                    if (IsAbilityOnUnit(i, _expectedAbility))
                    {
                        if (i == _affectedUnitIdFirst || i == _affectedUnitIdSecond)
                        {
                            _abilityAppliedOn++;
                        }
                        else
                        {
                            _unexpectedAffectedUnitsCounter++;
                        }
                    }
                }
                // The count must be exactly 2 with no extras. For example, unit 1 alone gives 1
                // and fails, and units 1, 2 and 3 give 2 with one extra and fail.
                if (_abilityAppliedOn == _expectedUnitsAffected && _unexpectedAffectedUnitsCounter == 0)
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
