/*
 * Pits two high-health units against each other and checks each damage result of 7770098 on unit 2
 * and of 7770100 on unit 1. The result must be 150 while unit 1 carries 7770096 and 100 otherwise,
 * and any mismatch fails the run. If no mismatch appears, the run passes on timeout only if some
 * result under the buff was seen.
 */
using Sh.Settings;

namespace BattleTest {
  internal class IncomingAndOutgoinDamageIncreaseTest : BattleTestCase {
    private int _abilityResultValue;
    private bool _buffWorked;
    private const int _expectedModifiedDamage = 150;
    private const int _expectedBaseDamage = 100;

    protected override void SetTestDescription() {
      TestDescription = "Модификаторы change_health: усиление входящего/исходящего урона";
    }
    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100, HEALTH/100000", "6002", "7770096, 7770098");
      AddUnit(Side.DEFENDER, "FIGHTER/100, HEALTH/100000", "6002", "7770100");
    }

    protected override void OnTimeOut() {
      if (_buffWorked) {
        IsPassedOnTimeOut = true;
      }
    }
    protected override void SetAdditionalData() {
      // Adds 20 to the timeout already set, giving the buffed case more time to occur.
      TestTimeOut += 20f;
    }

    protected override void ExecuteTest() {
      // Both lookups write into the same field, and the second runs only when the first returns
      // false, so each call checks a single result.
      if (GetAbilityResultOnTarget(7770098, 2, out _abilityResultValue) || GetAbilityResultOnTarget(7770100, 1, out _abilityResultValue)) {
        if (IsAbilityOnUnit(FIRST_UNIT, 7770096)) {
          _buffWorked = true;
          if (_abilityResultValue != _expectedModifiedDamage) {
            Finish(false, string.Format($"Ожидался модифицированный урон {_expectedModifiedDamage}, произошёл урон {_abilityResultValue}"));
          }
        }
        else if (_abilityResultValue != _expectedBaseDamage) {
          var time = GetBattleTime();
          Finish(false, string.Format($"Ожидался не модифицированный урон {_expectedBaseDamage}, произошёл урон {_abilityResultValue} + {time}"));
        }
      }
    }
  }
}
