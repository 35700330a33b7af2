/*
 * Gives unit 1 MAGIC/100 and three abilities, then checks each one against a fixed value. 7770006
 * must deal 100 to unit 2 and 7770007 must deal 125. Casting 7770008 on itself must leave physical
 * armor and critical chance each exactly 100 above their setup readings. Each check sets its flag
 * on a match, a mismatch fails the run at once, and the run passes once all three flags are set.
 */
using Sh.Settings;

namespace BattleTest {
  internal class MagiBonusAffectsAbilitiesWithMagicModifier : BattleTestCase {
    private const float _magicBonus = 100;
    private const float _magicBonusModifier = 0.5f;
    private double _expectedArmorValue;
    private double _expectedCritValue;
    private bool _defaultAttackChecked;
    private bool _changeHealthChecked;
    private bool _buffChecked;
    private const int _expectedDefaultAttackDamage = 100;
    private const int _expectedChangeHealthDamage = 125;
    private int _actualDamage;
    
    protected override void SetTestDescription() {
      TestDescription = "Магический бонус влияет на дефолтную атаку, change_health, buff (не relative, на них не работает)";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100, MAGIC/100", string.Empty, "7770006, 7770007, 7770008");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }

    protected override void SetAdditionalData() {
      // Each expected value is the reading taken here plus 50 plus 50, so an armor reading of 20
      // must become exactly 120.
      _expectedArmorValue = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR) + 50 + 50;
      _expectedCritValue = GetUnitFullStat(FIRST_UNIT, UnitStat.CRITICAL_CHANCE) + 50 + 50;
    }

    protected override void ExecuteTest() {
      // The damage checks share _actualDamage, which is overwritten on each read.
      if (GetUnitAbilityResultOnTarget(FIRST_UNIT, 7770006, SECOND_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedDefaultAttackDamage) {
          _defaultAttackChecked = true;
        } else {
          Finish(false, $"Ожидаемый урон от дефолтной атаки: {_expectedDefaultAttackDamage}, реальный урон: {_actualDamage}");
        }
      }

      if (GetUnitAbilityResultOnTarget(FIRST_UNIT, 7770007, SECOND_UNIT, out _actualDamage)) {
        if (_actualDamage == _expectedChangeHealthDamage) {
          _changeHealthChecked = true;
        } else {
          Finish(false, $"Ожидаемый урон от change_health: {_expectedChangeHealthDamage}, реальный урон: {_actualDamage}");
        }
      }

      if (UnitUsedAbilityOnTarget(FIRST_UNIT, 7770008, FIRST_UNIT)) {
        // The stats are read again at the moment the self-cast is seen. They are compared with ==
        // on doubles, so each sum must match exactly.
        double physArmor = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR);
        double critChance = GetUnitFullStat(FIRST_UNIT, UnitStat.CRITICAL_CHANCE);
        if (physArmor == _expectedArmorValue && critChance == _expectedCritValue) {
          _buffChecked = true;
        }
        else {
          Finish(false, $"Ожидаемая броня: {_expectedArmorValue}, реальная броня: {physArmor}; ожидаемый крит: {_expectedCritValue}, реальный крит: {critChance}");
        }
      }

      // A flag once set stays set, but the checks keep running, so a later mismatch can still fail
      // the run before all three flags are set.
      if (_defaultAttackChecked && _changeHealthChecked && _buffChecked) {
        Finish(true);
      }
    }
  }
}
