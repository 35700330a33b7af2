/*
 * Checks the result of 7770099 on unit 2, which is on the attacker side. The result must be 50
 * while unit 2 carries 7770095 and 100 otherwise, and any other value fails the run. Passing
 * relies on the timeout, which counts as a pass only if some result under the buff was seen.
 */
using Sh.Settings;

namespace BattleTest {
  internal class IncomingHealReductionTest : BattleTestCase {
    private int _abilityResultValue;
    private bool _buffWorked;
    private const int _expectedModifiedHeal = 50;
    private const int _expectedBaseHeal = 100;

    protected override void SetTestDescription() {
      TestDescription = "Модификаторы change_health: урезание входящего хила";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100, HEALTH/100000", "6002", "7770095, 7770099");
      AddUnit(Side.ATTACKER, "FIGHTER/100, HEALTH/100000", string.Empty, string.Empty);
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
      if (GetAbilityResultOnTarget(7770099, 2, out _abilityResultValue)) {
        // The buff is checked when the result is read, so a heal that lands just as the buff ends
        // is judged against 100.
        if (IsAbilityOnUnit(SECOND_UNIT, 7770095)) {
          _buffWorked = true;
          if (_abilityResultValue != _expectedModifiedHeal) {
            Finish(false, string.Format($"Ожидался модифицированный хил {_expectedModifiedHeal}, произошёл хил {_abilityResultValue}"));
          }
        }
        else if (_abilityResultValue != _expectedBaseHeal) {
          Finish(false, string.Format($"Ожидался не модифицированный хил {_expectedBaseHeal}, произошёл хил {_abilityResultValue}"));
        }
      }
    }
  }
}
