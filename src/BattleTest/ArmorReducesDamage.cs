/*
 * Checks the damage unit 1 deals to unit 2 with three abilities: 25 for 7770009, 75 for 7770007
 * and 38 for 7770010. Each ExecuteTest call looks up the result of each ability on unit 2. A
 * matching value sets that ability's flag, and a wrong one fails the test at once. The flags
 * persist across calls, so the abilities may land at different times, and the test passes only
 * when all three have been seen with the expected damage.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class ArmorReducesDamage : BattleTestCase
    {
        /// <summary>
        /// Shared out target for all three lookups, so it holds whatever the most recent lookup
        /// wrote.
        /// </summary>
        private int _actualDamage = 0;
        
        private const int _expectedDefaultAttack1Damage = 25;
        private const int _expectedChangeHealth1Damage1 = 75;
        private const int _expectedChangeHealth1Damage2 = 38;

        private bool _defaultAttackChecked = false; // unit 1 - 7770009
        private bool _changeHealth1Checked = false; // unit 1 - 7770007 (abilityId)
        private bool _changeHealth2Checked = false; // unit 1 - 7770010 (abilityId)
        
        public ArmorReducesDamage() { }

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка расчёта снижения урона от брони";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.DEFENDER, "FIGHTER/100, MAGICAL_ARMOR/8920");
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770007,7770009,7770010");
        }

        protected override void ExecuteTest()
        {
            if (GetUnitAbilityResultOnTarget(1, 7770009, 2, out _actualDamage))
            {
                if (_actualDamage == _expectedDefaultAttack1Damage)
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

            // The flags are only ever set, never cleared, so a pass needs one correct hit of each
            // kind.
            if (_defaultAttackChecked && _changeHealth1Checked && _changeHealth2Checked)
            {
                Finish(true);
            }
        }
    }
}
