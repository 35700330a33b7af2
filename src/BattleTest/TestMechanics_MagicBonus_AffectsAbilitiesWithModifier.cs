/*
 * Checks that a MAGIC stat of 100 on unit 1 feeds into three of its abilities. Damage from 7770006
 * must be 100, and damage from 7770007 must be 125. After 7770008 is used by unit 1 on itself, its
 * full PHYSICAL_ARMOR and CRITICAL_CHANCE must each exceed their starting values by 100.
 * SetAdditionalData records those expected stats before the fight, and ExecuteTest compares as
 * results appear. A flag per check lets the test pass only when all three have matched.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_MagicBonus_AffectsAbilitiesWithModifier : BattleTestCase
    {
        /// <summary>
        /// Has the same value as the MAGIC/100 entry given to unit 1 in SetBattleUnits. Changing
        /// one without the other breaks the expected stats.
        /// </summary>
        private const float _magicBonus = 100.0f;
        private const float _magicBonusModifier = 0.5f;
        private const int _expectedDefaultAttackDamage = 100;
        private const int _expectedChangeHealthDamage = 125;

        /// <summary>
        /// Filled once in SetAdditionalData from the stats before any buff, then compared after the
        /// buff is seen.
        /// </summary>
        private double _expectedArmorValue;
        private double _expectedCritValue;
        private bool _defaultAttackChecked;
        private bool _changeHealthChecked;
        private bool _buffChecked;
        private int _actualDamage;

        protected override void SetTestDescription()
        {
            TestDescription = "Магический бонус влияет на дефолтную атаку, change_health, buff (не relative, на них не работает)";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, MAGIC/100", string.Empty, "7770006, 7770007, 7770008", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
        }

        protected override void SetAdditionalData()
        {
            // Expected armor is the base full stat plus two halves of the bonus. With 100 and 0.5
            // that is base + 50 + 50, so a base of 20 gives 120. The crit target on the next line
            // uses the same formula.
            _expectedArmorValue = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR) + _magicBonus * _magicBonusModifier + _magicBonus * _magicBonusModifier;
            _expectedCritValue = GetUnitFullStat(1, UnitStat.CRITICAL_CHANCE) + _magicBonus * _magicBonusModifier + _magicBonus * _magicBonusModifier;
        }

        protected override void ExecuteTest()
        {
            // Each damage check latches its flag on a match and fails at once on a mismatch. The
            // _actualDamage field is overwritten by each query.
            if (GetUnitAbilityResultOnTarget(1, 7770006, 2, out _actualDamage))
            {
                if(_actualDamage == _expectedDefaultAttackDamage)
                {
                    _defaultAttackChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон от дефолтной атаки: {0}, реальный урон: {1}", _expectedDefaultAttackDamage, _actualDamage));
                }
            }

            if (GetUnitAbilityResultOnTarget(1, 7770007, 2, out _actualDamage))
            {
                if (_actualDamage == _expectedChangeHealthDamage)
                {
                    _changeHealthChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон от change_health: {0}, реальный урон: {1}", _expectedChangeHealthDamage, _actualDamage));
                }
            }

            // Target id 1 means the buff must have been used by unit 1 on itself. The stats are
            // read in the same call in which that use is reported.
            if (UnitUsedAbilityOnTarget(1, 7770008, 1))
            {
                var actualArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
                var actualCrit = GetUnitFullStat(1, UnitStat.CRITICAL_CHANCE);
                // Both stats are compared as doubles with ==, so the buffed values must equal the
                // computed sums exactly.
                if (actualArmor == _expectedArmorValue && actualCrit == _expectedCritValue)
                {
                    _buffChecked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемая броня: {0}, реальная броня: {1}; ожидаемый крит: {2}, реальный крит: {3}", _expectedArmorValue, actualArmor, _expectedCritValue, actualCrit));
                }
            }

            if(_defaultAttackChecked && _changeHealthChecked && _buffChecked)
            {
                Finish(true);
            }
        }        
    }
}
