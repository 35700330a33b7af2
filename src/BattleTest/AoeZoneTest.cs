/*
 * Checks that the defender's ability 7770080 ends up on units 1 and 3 and on no other unit.
 * Nothing is judged before battle time 7.1. At the first ExecuteTest call from then on, every unit
 * number from 1 to the total of both sides is checked for the ability. The matches are split into
 * expected and unexpected counts, and Finish is called with the result.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class AoeZoneTest : BattleTestCase
    {
        /// <summary>
        /// Hits on the expected units; a pass needs this to equal _expectedUnitsAffected.
        /// </summary>
        private int _abilityAppliedOn;
        private int _unexpectedAffectedUnitsCounter;
        private int _expectedAbility = 7770080;
        private int _affectedUnitIdFirst = 1;
        private int _affectedUnitIdSecond = 3;
        private int _expectedUnitsAffected = 2;
        
        
        public AoeZoneTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Проверка типа цели RECT_ZONE.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770078");
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770078");
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770078");
            AddUnit(Side.DEFENDER, "FIGHTER/100", abilities: "7770077" + ", " + _expectedAbility);
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() >= 7.1f)
            {
                // With three attackers and one defender the loop covers units 1 to 4, so a hit on
                // unit 2 or 4 counts as unexpected. Example: the ability on units 1, 3 and 4 gives
                // 2 expected and 1 unexpected, and the test fails.
                for (int i = 1; i <= AttackerUnits.Count + DefenderUnits.Count; i++)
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
                
                if (_abilityAppliedOn == _expectedUnitsAffected && _unexpectedAffectedUnitsCounter == 0)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false,
                        "Абилка применилась не на того(тех) юнита(ов) или не применилась ни на кого. Лишних юнитов " +
                        _unexpectedAffectedUnitsCounter);
                }
            }
        }
    }
}
