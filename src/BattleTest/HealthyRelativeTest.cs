using Sh.Settings;

namespace BattleTest {
  /// <summary>
  /// Checks that the first unit's healthy_relative ability 7770045 lands only on unit 4, the one
  /// with 300 health set alongside its armor.
  /// </summary>
  internal class HealthyRelativeTest : BattleTestCase {
    private int _actualTarget;
    private const int _exepctedTarget = 4;

    protected override void SetTestDescription() {
      TestDescription = "Абилка с healthy_relative срабатывает только по целям у которых здоровье меньше/больше относительно максимального здоровья.";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", "6002", "7770045");
      AddUnit(Side.ATTACKER, "HEALTH/1000000", string.Empty, string.Empty);
      AddUnit(Side.ATTACKER, "FIGHTER/100, MAGICAL_ARMOR/8940", string.Empty, string.Empty);
      AddUnit(Side.ATTACKER, "FIGHTER/100, HEALTH/300, MAGICAL_ARMOR/8940", string.Empty, string.Empty);
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770302/61");
    }

    protected override void SetAdditionalData() {
      IsPassedOnTimeOut = true;
    }

    protected override void ExecuteTest() {
      // A target other than 4 fails the run at once; if the ability never fires, the test passes
      // on timeout.
      if (GetUnitAbilityResultTarget(FIRST_UNIT, 7770045, out _actualTarget) && _actualTarget != _exepctedTarget) {
        Finish(false, string.Format($"Ожидался healthy_relative хил по цели {_exepctedTarget}, на деле {_actualTarget}"));
      }
    }
  }
}
