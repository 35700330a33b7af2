/*
 * Gives unit 1 abilities 7770001, 7770003 and 7770004, each also listed with /2. After battle time
 * 10.3, unit 1 must carry exactly three abilities. Its physical armor and damage multiplier must
 * then both exceed their setup readings times 2.95.
 */
using Sh.Settings;

namespace BattleTest {
  internal class SameBuffDoesntStack : BattleTestCase {
    private const int _expectedBuffCount = 3;
    /// <summary>
    /// Stored from a float literal, so the factor is only close to 2.95, and an armor reading of 10
    /// sets the bar near 29.5.
    /// </summary>
    private double _expectedValueModifier = 2.95f;
    private double _unitExpectedArmor;
    private double _unitExpectedDamageMultiplier;

    protected override void SetTestDescription() {
      TestDescription = "Баффы с одинаковым id не складываются, более сильный замещает более слабый";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770001,7770001/2, 7770003,7770003/2, 7770004,7770004/2");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
    }
    
    protected override void SetAdditionalData() {
      _unitExpectedArmor = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR) * _expectedValueModifier;
      _unitExpectedDamageMultiplier = GetUnitDamageMultipler(FIRST_UNIT) * _expectedValueModifier;
    }
    
    protected override void ExecuteTest() {
      if (GetBattleTime() > 10.3f) {
        if (GetAbilitiesOnUnit(FIRST_UNIT).Count == _expectedBuffCount) {
          double unit1Armor = GetUnitFullStat(FIRST_UNIT, UnitStat.PHYSICAL_ARMOR);
          double unit1DamageMult = GetUnitDamageMultipler(FIRST_UNIT);
          // Both values must be strictly greater than their bars; a value equal to its bar fails.
          if (unit1Armor > _unitExpectedArmor && unit1DamageMult > _unitExpectedDamageMultiplier) {
            Finish(true);
          }
          else {
            Finish(false, $"Верное количество баффов, но: броня ожидаемая {unit1Armor} > {_unitExpectedArmor}; урон ожидаемый {unit1DamageMult} > {_unitExpectedDamageMultiplier}");
          }
        }
        else {
          Finish(false, $"Баффов на цели: {GetAbilitiesOnUnit(FIRST_UNIT).Count}, ожидаемый результат {_expectedBuffCount}");
        }
      }
    }
  }
}
