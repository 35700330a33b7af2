/*
 * Expects unit 1 to use 7770029, 7770028 and 7770027 in that order and passes once all three are
 * seen. The timeout is 10, and the timeout description collects each use as it is recorded.
 */
using Sh.Settings;

namespace BattleTest {
  internal class PriorityTest : BattleTestCase {
    private int[] _abilityUseOrder = new int[] { 7770029, 7770028, 7770027 };
    private int _abilityPointer;

    protected override void SetTestDescription() {
      TestDescription = "Абилки используются в соответствии с приоритетами.";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, $"7770029, 7770028, 7770027");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }

    protected override void SetAdditionalData() {
      TestTimeOut = 10;
      TimeOutDescription = "Абилки скастовались не по порядку или какая-либо из абилок не была скастована, скастованные абилки:";
    }

    protected override void ExecuteTest() {
      // _abilityPointer advances only on the next expected ability, so a use of 7770028 seen
      // before 7770029 is not counted.
      if (UnitUsedAbility(FIRST_UNIT, _abilityUseOrder[_abilityPointer])) {
        TimeOutDescription += $"\n {_abilityUseOrder[_abilityPointer]} была использована";
        _abilityPointer++;
      }
      if (_abilityPointer == _abilityUseOrder.Length) {
        Finish(true);
      }
    }
  }
}
