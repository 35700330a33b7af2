/*
 * Places six attackers and one defender, and at battle time 6.1 or later checks which units carry
 * 7770079. The run passes only if unit 2 carries it and no other unit does. It ends in that same
 * call either way.
 */
namespace BattleTest {
  using BattleEmulation;
  using Sh.Settings;
  using UnityEngine;

  internal class RectZoneTest : BattleTestCase {
    private int _expectedAbility = 7770079;
    private int _affectedUnitId = SECOND_UNIT;
    private int _unexpectedAffectedUnitsCounter;
    private bool _abilityAppliedOnRightUnit;

    protected override void SetTestDescription() {
      TestDescription = "Проверка типа цели RECT_ZONE.";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770077");
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770078");
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770076");
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770076");
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770076");
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770076");
      AddUnit(Side.DEFENDER, "FIGHTER/100", "5147", "7770077, 7770079");
    }

    protected override void ExecuteTest() {
      if (GetBattleTime() >= 6.1f) {
        // Ids run from 1 up to the combined count of both sides, so every unit must have an id in
        // that range.
        for(int i = 1; i <= AttackerUnits.Count + DefenderUnits.Count; i++) {
          if (IsAbilityOnUnit(i, _expectedAbility)) {
            if (i == _affectedUnitId) {
              _abilityAppliedOnRightUnit = true;
            }
            else {
              // The counter is never reset, but the run finishes in this same call, so it is read
              // only once.
              _unexpectedAffectedUnitsCounter++;
            }
          }
        }
        if (_abilityAppliedOnRightUnit && _unexpectedAffectedUnitsCounter == 0) {
          Finish(true);
        }
        else {
          Finish(false, $"Абилка применилась не на того(тех) юнита(ов) или не применилась ни на кого. Лишних юнитов {_unexpectedAffectedUnitsCounter}");
        }
      }
    }
  }
}
