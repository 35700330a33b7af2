/*
 * Once unit 1 is seen casting 7770013 on itself, every damage result of 7770006 on unit 1 must be
 * 25 and every result of 7770007 must be 19. Any other value fails the run at once, and the run
 * passes once both have matched.
 */
using Sh.Settings;

namespace BattleTest {
  internal class ShieldRelativeAbsorbtionTest : BattleTestCase {
    private int _actualDamage;
    private bool _shieldActive;
    private bool _defaultAttackChecked;
    private bool _changeHealthChecked;
    private const int _expectedDefaultAttackDamage = 25;
    private const int _expectedChangeHealthDamage = 19;

    protected override void SetTestDescription() {
      TestDescription = "Relative щит сокращает соответствующий получаемый урон";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770013");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770006, 7770007");
    }
    
    protected override void ExecuteTest() {
      // Set once and never cleared, so every later result counts as shielded.
      if (UnitUsedAbilityOnTarget(FIRST_UNIT, 7770013, FIRST_UNIT)) {
        _shieldActive = true;
      }
      // Unlike the absolute shield test, there is no already-checked guard, so every result seen
      // is compared, not just the first.
      if (_shieldActive && GetAbilityResultOnTarget(7770006, FIRST_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedDefaultAttackDamage) {
          _defaultAttackChecked = true;
        }
        else {
          Finish(false, $"Ожидаемый урон дефолтной атаки: {_expectedDefaultAttackDamage}, реальный: {_actualDamage}");
        }
      }
      if (_shieldActive && GetAbilityResultOnTarget(7770007, FIRST_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedChangeHealthDamage) {
          _changeHealthChecked = true;
        }
        else {
          Finish(false, $"Ожидаемый урон change_health атаки: {_expectedChangeHealthDamage}, реальный: {_actualDamage}");
        }
      }
      if (_defaultAttackChecked && _changeHealthChecked) {
        Finish(true);
      }
    }
  }
}
