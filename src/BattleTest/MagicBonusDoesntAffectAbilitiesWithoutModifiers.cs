/*
 * Gives unit 1 MAGIC/100 and abilities 7770009, 7770010 and 7770011, then checks fixed results.
 * The first two must deal 50 and 75 damage to unit 2. The self-cast must raise physical armor and
 * critical chance by exactly 1 over their setup readings. Each check sets a flag on a match and
 * fails the run on a mismatch, and all three flags together end the run with a pass.
 */
using Sh.Settings;

namespace BattleTest {
  internal class MagicBonusDoesntAffectAbilitiesWithoutModifiers : BattleTestCase {
    private double _expectedArmorValue;
    private double _expectedCritValue;
    private bool _defaultAttackChecked;
    private bool _changeHealthChecked;
    private bool _buffChecked;
    private const int _expectedDefaultAttackDamage = 50;
    private const int _expectedChangeHealthDamage = 75;
    private int _actualDamage;
    
    protected override void SetTestDescription() {
      TestDescription = "Проверка того, что магический бонус не влияет на абилки без magicBonusModifier";
    }
    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100, MAGIC/100", string.Empty, "7770009, 7770010, 7770011");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }

    protected override void SetAdditionalData() {
      // An armor reading of 20 here must become exactly 21 once 7770011 lands on unit 1.
      _expectedArmorValue = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR) + 1;
      _expectedCritValue = GetUnitFullStat(FIRST_UNIT, UnitStat.CRITICAL_CHANCE) + 1;
    }

    protected override void ExecuteTest() {
      // Both damage checks reuse the same _actualDamage field.
      if (GetUnitAbilityResultOnTarget(FIRST_UNIT, 7770009, SECOND_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedDefaultAttackDamage) {
          _defaultAttackChecked = true;
        } else {
          Finish(false, $"Ожидаемый урон: {_expectedDefaultAttackDamage}, реальный урон: {_actualDamage}");
        }
      }

      if (GetUnitAbilityResultOnTarget(FIRST_UNIT, 7770010, SECOND_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedChangeHealthDamage) {
          _changeHealthChecked = true;
        } else {
          Finish(false, $"Ожидаемый урон: {_expectedChangeHealthDamage}, реальный урон: {_actualDamage}");
        }
      }

      if (UnitUsedAbilityOnTarget(FIRST_UNIT, 7770011, FIRST_UNIT)) {
        // Both stats must match in the same read, using exact equality on doubles.
        double physArmor = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR);
        double critChance = GetUnitFullStat(FIRST_UNIT, UnitStat.CRITICAL_CHANCE);
        if (physArmor == _expectedArmorValue && critChance == _expectedCritValue) {
          _buffChecked = true;
        }
        else {
          Finish(false, $"Ожидаемая броня: {_expectedArmorValue}, реальная броня: {physArmor}; ожидаемый крит: {_expectedCritValue}, реальный крит: {critChance}");
        }
      }

      if (_defaultAttackChecked && _changeHealthChecked && _buffChecked) {
        Finish(true);
      }
    }
  }
}
