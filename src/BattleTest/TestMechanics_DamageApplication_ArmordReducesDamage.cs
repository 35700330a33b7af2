/*
 * Verifies the exact damage unit 1 deals to unit 2 with three abilities, against a defender
 * carrying a MAGICAL_ARMOR stat. The expected values are 25 for 7770009, 75 for 7770007 and 38 for
 * 7770010. Each ability is checked on its own whenever its result appears. A mismatch calls
 * Finish(false) with the expected and actual numbers, and a match sets a flag. The test passes
 * only after all three flags are set, so the order in which the abilities fire does not matter.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_DamageApplication_ArmordReducesDamage : BattleTestCase
    {
        /// <summary>
        /// Shared out target for all three result queries. Each query overwrites it, so inside a
        /// branch it holds only the value just read.
        /// </summary>
        private int _actualDamage;
        private const int _expectedDefaultAttack1Damage = 25;
        private const int _expectedChangeHealth1Damage1 = 75;
        private const int _expectedChangeHealth1Damage2 = 38;
        private bool _defaultAttackChecked;
        private bool _changeHealth1Checked;
        private bool _changeHealth2Checked;

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка расчёта снижения урона от брони";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, MAGICAL_ARMOR/8920", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770007,7770009,7770010", 0);
        }

        protected override void ExecuteTest()
        {            
            // Ability 7770009 is compared against the constant named for the default attack.
            if (GetUnitAbilityResultOnTarget(1, 7770009, 2, out _actualDamage))
            {
                if(_actualDamage == _expectedDefaultAttack1Damage)
                {
                    _defaultAttackChecked = true;                    
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон от дефолтной атаки юнита 1: {0}, реальный урон: {1}", _expectedDefaultAttack1Damage, _actualDamage));
                }
            }

            if (GetUnitAbilityResultOnTarget(1, 7770007, 2, out _actualDamage))
            {
                if (_actualDamage == _expectedChangeHealth1Damage1)
                {
                    _changeHealth1Checked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон от change_health 2 юнита 1: {0}, реальный урон: {1}", _expectedChangeHealth1Damage1, _actualDamage));
                }
            }

            if (GetUnitAbilityResultOnTarget(1, 7770010, 2, out _actualDamage))
            {
                if (_actualDamage == _expectedChangeHealth1Damage2)
                {
                    _changeHealth2Checked = true;
                }
                else
                {
                    Finish(false, string.Format("Ожидаемый урон от change_health 2 юнита 1: {0}, реальный урон: {1}", _expectedChangeHealth1Damage2, _actualDamage));
                }                
            }

            // The flags persist across calls, so the three matches may arrive in different calls.
            if(_defaultAttackChecked && _changeHealth1Checked && _changeHealth2Checked)
            {
                Finish(true);
            }
        }
    }
}
