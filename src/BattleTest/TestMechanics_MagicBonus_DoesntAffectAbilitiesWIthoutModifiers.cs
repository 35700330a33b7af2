/*
 * Verifies that with MAGIC/100 on unit 1, abilities 7770009, 7770010 and 7770011 are unaffected.
 * Damage to unit 2 must be exactly 50 and 75. After 7770011 is used by unit 1 on itself, its full
 * PHYSICAL_ARMOR and CRITICAL_CHANCE must equal the values captured in SetAdditionalData. Each
 * check latches a flag on a match and fails at once on a mismatch. The test passes only when all
 * three flags are set.
 */
using UnityEngine;
using Sh.Settings;


namespace BattleTest
{
    class TestMechanics_MagicBonus_DoesntAffectAbilitiesWIthoutModifiers : BattleTestCase
    {
        /// <summary>
        /// Fixed damage targets for unit 2. They must hold with MAGIC/100 on the attacker.
        /// </summary>
        private const int ExpectedDefaultAttackDamage = 50;
        private const int ExpectedChangeHealthDamage = 75;

        /// <summary>
        /// Hold unit 1's starting stats. They are the expected values after the buff, not a changed
        /// target.
        /// </summary>
        private double _expectedArmorValue;
        private double _expectedCritValue;
        private bool _defaultAttackChecked;
        private bool _changeHealthChecked;
        private bool _buffChecked;
        private int _actualDamage;


        protected override void SetTestDescription()
        {
            TestDescription = "Проверка того, что магический бонус не влияет на абилки без magicBonusModifier";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, MAGIC/100", string.Empty, "7770009, 7770010, 7770011", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
        }

        protected override void SetAdditionalData()
        {
            // If 7770011 raised either stat, the comparison below fails and prints both pairs of
            // numbers.
            _expectedArmorValue = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
            _expectedCritValue = GetUnitFullStat(1, UnitStat.CRITICAL_CHANCE);
        }

        protected override void ExecuteTest()
        {
            // The out field is reused by both damage queries, so each branch reads only its own
            // fresh value.
            if (GetUnitAbilityResultOnTarget(1, 7770009, 2, out _actualDamage))
            {
                if (_actualDamage == ExpectedDefaultAttackDamage)
                {
                    _defaultAttackChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон: {0}, реальный урон: {1}", ExpectedDefaultAttackDamage, _actualDamage));
                }
            }

            if (GetUnitAbilityResultOnTarget(1, 7770010, 2, out _actualDamage))
            {
                if (_actualDamage == ExpectedChangeHealthDamage)
                {
                    _changeHealthChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон: {0}, реальный урон: {1}", ExpectedChangeHealthDamage, _actualDamage));
                }
            }
            // Target id 1 requires the buff to have been cast by unit 1 on itself.
            if (UnitUsedAbilityOnTarget(1, 7770011, 1))
            {
                var actualArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
                var actualCrit = GetUnitFullStat(1, UnitStat.CRITICAL_CHANCE);
                if (actualArmor == _expectedArmorValue && actualCrit == _expectedCritValue)
                {
                    _buffChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемая броня: {0}, реальная броня: {1}; ожидаемый крит: {2}, реальный крит: {3}", _expectedArmorValue, actualArmor, _expectedCritValue, actualCrit));
                }
            }

            // The three matches may come in separate calls, and the flags keep the earlier
            // successes.
            if (_defaultAttackChecked && _changeHealthChecked && _buffChecked)
            {
                Finish(true);
            }
        }
    }
}
