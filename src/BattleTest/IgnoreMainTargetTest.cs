/*
 * Runs one attacker carrying four abilities against two defenders and checks which of those
 * abilities land on unit 2. If 7770049 or 7770050 is found on unit 2, the run fails at once.
 * 7770051 and 7770052 must each have landed there by the time battle time passes 10, and their
 * flags persist between ExecuteTest calls.
 */
using Sh.Settings;

namespace BattleTest {
  internal class IgnoreMainTargetTest : BattleTestCase {
    private bool _nonIgnoreAbilityUsed1;
    private bool _nonIgnoreAbilityUsed2;

    protected override void SetTestDescription() {
      TestDescription = "Абилки с полем ignoreMainTarget... Игнорят мейн таргет!";
    }
    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770049, 7770050, 7770051, 7770052");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }

    protected override void ExecuteTest() {
      if (AbilityAppliedOnUnit(7770049, SECOND_UNIT) || AbilityAppliedOnUnit(7770050, SECOND_UNIT)) {
        Finish(false, "Абилки 7770049 и 7770050 не должны отрабатывать на mainTarget 2");
      }
      if (AbilityAppliedOnUnit(7770051, SECOND_UNIT)) {
        _nonIgnoreAbilityUsed1 = true;
      }
      if (AbilityAppliedOnUnit(7770052, SECOND_UNIT)) {
        _nonIgnoreAbilityUsed2 = true;
      }
      // Past 10 the run ends either way, so a hit of 7770051 or 7770052 that lands later is never
      // counted.
      if (GetBattleTime() > 10f) {
        if (_nonIgnoreAbilityUsed1 && _nonIgnoreAbilityUsed2) {
          Finish(true);
        }
        else {
          Finish(false, $"7770050: {_nonIgnoreAbilityUsed1}, 7770051 {_nonIgnoreAbilityUsed2}");
        }
      }
    }
  }
}
