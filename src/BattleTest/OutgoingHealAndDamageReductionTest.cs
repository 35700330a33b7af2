/*
 * Unit 1 holds 7770097, 7770099 and 7770100. The test checks results of 7770099 on unit 1 and of
 * 7770100 on unit 2, which must be 50 while unit 1 carries 7770097 and 100 otherwise. A mismatch
 * fails the run. Otherwise the run ends on timeout and passes only if some result under the buff
 * was seen.
 */
using Sh.Settings;

namespace BattleTest {
  internal class OutgoingHealAndDamageReductionTest : BattleTestCase {
    private int _abilityResultValue;
    private bool _buffWorked;
    private const int _expectedModifiedValue = 50;
    private const int _expectedBaseValue = 100;

    protected override void SetTestDescription() {
      TestDescription = "Модификаторы change_health: срезание исходящего урона и хила";
    }
    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100, HEALTH/100000", "6002", "7770097, 7770099, 7770100");
      AddUnit(Side.DEFENDER, "FIGHTER/100, HEALTH/100000", "6002", string.Empty);
    }

    protected override void OnTimeOut() {
      if (_buffWorked) {
        IsPassedOnTimeOut = true;
      }
    }
    protected override void SetAdditionalData() {
      TestTimeOut += 20f;
    }

    protected override void ExecuteTest() {
      // The second lookup runs only when the first finds nothing, so each call checks one result,
      // and both lookups share _abilityResultValue.
      if (GetAbilityResultOnTarget(7770099, FIRST_UNIT, out _abilityResultValue) || GetAbilityResultOnTarget(7770100, SECOND_UNIT, out _abilityResultValue)) {
        if (IsAbilityOnUnit(FIRST_UNIT, 7770097)) {
          _buffWorked = true;
          if (_abilityResultValue != _expectedModifiedValue) {
            Finish(false, string.Format($"Ожидался модифицированный урон {_expectedModifiedValue}, произошёл урон {_abilityResultValue}"));
          }
        }
        else if (_abilityResultValue != _expectedBaseValue) {
          var time = GetBattleTime();
          Finish(false, string.Format($"Ожидался не модифицированный урон {_expectedBaseValue}, произошёл урон {_abilityResultValue} + {time}"));
        }
      }
    }
  }
}
