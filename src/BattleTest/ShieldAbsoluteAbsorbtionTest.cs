/*
 * Once unit 1 is seen casting 7770014 on itself, checks the damage results of 7770006 and 7770007
 * on unit 1 once each, against 10 and 35. After both have matched and battle time is past 10, the
 * next result of 7770006 on unit 1 must be 50 for the run to pass.
 */
using Sh.Settings;

namespace BattleTest {
  internal class ShieldAbsoluteAbsorbtionTest : BattleTestCase {
    private int _actualDamage;
    private bool _shieldActive;
    private bool _defaultAttackChecked;
    private bool _changeHealthChecked;
    private const int _expectedDefaultAttackDamage = 10;
    private const int _expectedChangeHealthDamage = 35;
    private const int _expectedShieldExpiredDefaultAttack = 50;

    protected override void SetTestDescription() {
      TestDescription = "Щит с absolute поглащает определённое кол-во урона и исчезает.";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770014");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770006, 7770007");
    }
    
    protected override void ExecuteTest() {
      if (UnitUsedAbilityOnTarget(FIRST_UNIT, 7770014, FIRST_UNIT)) {
        _shieldActive = true;
      }
      // The !_defaultAttackChecked guard means only the first result after the cast is compared,
      // and later ones wait for the final check.
      if (_shieldActive && GetAbilityResultOnTarget(7770006, FIRST_UNIT, out _actualDamage) && !_defaultAttackChecked) {
        if (_actualDamage == _expectedDefaultAttackDamage) {
          _defaultAttackChecked = true;
        }
        else {
          Finish(false, $"Ожидаемый урон дефолтной атаки: {_expectedDefaultAttackDamage}, реальный: {_actualDamage}");
        }
      }
      if (_shieldActive && GetAbilityResultOnTarget(7770007, FIRST_UNIT, out _actualDamage) && !_changeHealthChecked) {
        if (_actualDamage == _expectedChangeHealthDamage) {
          _changeHealthChecked = true;
        }
        else {
          Finish(false, $"Ожидаемый урон change_health атаки: {_expectedChangeHealthDamage}, реальный: {_actualDamage}");
        }
      }
      // _shieldActive is never cleared, so only the time past 10 marks the shield period as over.
      if (_defaultAttackChecked && _changeHealthChecked && GetBattleTime() > 10 && _shieldActive && GetAbilityResultOnTarget(7770006, FIRST_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedShieldExpiredDefaultAttack) {
          Finish(true);
        }
        else {
          Finish(false, $"Ожидаемый урон дефолтной атаки после щита: {_expectedShieldExpiredDefaultAttack}, реальный: {_actualDamage}");
        }
      }
    }
  }
}
