/*
 * Expects unit 1, which starts with 7770035 only, to use 7770035, 7770036, 7770038 and 7770037 in
 * that order, and passes once all four are seen.
 */
using Sh.Settings;

namespace BattleTest {
  internal class MultipleSubAbilitiesTest : BattleTestCase {
    private int[] _expectAbilityOrder = new int[] {7770035, 7770036, 7770038, 7770037};
    private int _abilityIndex;

    protected override void SetTestDescription() {
      TestDescription = "Каждая абилка из списка сабабилок должна вызываться";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770035");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }

    protected override void ExecuteTest() {
      // Only the next expected ability is looked for, so uses out of order are ignored, and each
      // success is appended to the timeout text.
      if (UnitUsedAbility(FIRST_UNIT, _expectAbilityOrder[_abilityIndex])) {
        TimeOutDescription += $"\n {_expectAbilityOrder[_abilityIndex]} была использована";
        _abilityIndex++;
      }
      if (_abilityIndex == _expectAbilityOrder.Length) {
        Finish(true);
      }
    }
  }
}
