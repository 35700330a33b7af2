/*
 * Sets up one attacker and one defender that starts with two abilities, then checks the defender's
 * abilities by battle time. Between about 9.7 and 11 seconds the defender must still hold both
 * abilities; each tick there either sets the flag or fails the test. After 11.5 seconds, once the
 * flag is set, exactly one ability must remain, and its id must match the expected one.
 */
using Sh.Settings;

namespace BattleTest {

    internal class StopEffectsByIdTest : BattleTestCase {
        private bool _continueTest;
        private int _abilitiesOnUnitBefore = 2;
        private int _abilitiesOnUnitAfter = 1;
        /// <summary>
        /// One of the defender's two ids; this is the ability expected to survive.
        /// </summary>
        private int _abilityId = 6660003;

        protected override void SetTestDescription() {
            TestDescription = "Проверка абилки STOP_EFFECTS. By id.";
        }

        protected override void SetBattleUnits() {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "6660007", 0);
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "6660003, 6660006", 0);
        }

        // Units are numbered from 1, attackers first, so the only defender is SECOND_UNIT.
        protected override void ExecuteTest() {
            //Проверяем, что оба баффа прожили до 10 секунд
            if (GetBattleTime() > 9.7f && GetBattleTime() < 11f) {
                if (GetAbilitiesOnUnit(SECOND_UNIT).Count == _abilitiesOnUnitBefore) {
                    _continueTest = true;
                } else {
                    Finish(false, $"Было наложено {GetAbilitiesOnUnit(SECOND_UNIT).Count} абилок, а ожидалось {_abilitiesOnUnitBefore}");
                }
            }

            //Проверяем, что одна из абилок ушла, а осталась нужная
            if (GetBattleTime() > 11.5f && _continueTest) {
                // The count test runs first, so index 0 is only read once exactly one ability
                // remains, and the failure branches below keep that order.
                if (GetAbilitiesOnUnit(SECOND_UNIT).Count == _abilitiesOnUnitAfter && GetAbilitiesOnUnit(SECOND_UNIT)[0].AbilityData.Ability.Id == _abilityId) {
                    Finish(true);
                } else if(GetAbilitiesOnUnit(SECOND_UNIT).Count != _abilitiesOnUnitAfter) {
                    Finish(false, $"Осталось {GetAbilitiesOnUnit(SECOND_UNIT).Count} абилок, а ожидалось что {_abilitiesOnUnitAfter}");
                } else if (GetAbilitiesOnUnit(SECOND_UNIT)[0].AbilityData.Ability.Id != _abilityId) {
                    Finish(false, $"Осталась наложена абилка id {GetAbilitiesOnUnit(SECOND_UNIT)[0].AbilityData.Ability.Id}, а должна была {_abilityId}");
                }
            }
        }
    }
}
