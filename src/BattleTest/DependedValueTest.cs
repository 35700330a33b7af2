/*
 * Checks that ability 7770026 of unit 1 hits unit 2 only after ability 7770007 has been used on
 * unit 1, and then deals exactly 38 damage. Seeing 7770007 on unit 1 sets an activation flag and
 * moves the timeout to 0.2 after the current battle time. The first result of 7770026 on unit 2
 * decides the test: it fails if no activation was seen, and otherwise passes or fails on the
 * damage.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class DependedValueTest : BattleTestCase
    {
        private int _actualDamage = 0;
        private bool _offensiveAbilityCasted = false;
        
        private const int _expectedDamage = 38;
        
        public DependedValueTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "(Depended relative должен возвращать соответствующий процент от значения";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770026");
            AddUnit(Side.DEFENDER, "FIGHTER/100", abilities: "7770007");
        }

        protected override void ExecuteTest()
        {
            if (AbilityUsedOnUnit(7770007, 1))
            {
                TestTimeOut = GetBattleTime() + 0.2f; // give some time for offensive ability
                // Set before the result check below, so an activation and a hit seen in the same
                // call count as being in the right order.
                _offensiveAbilityCasted = true;
            }
            
            if (GetUnitAbilityResultOnTarget(1, 7770026, 2, out _actualDamage))
            {
                if (!_offensiveAbilityCasted)
                {
                    Finish(false, "Каст абилки произошёл без активации");    
                }
                else if (_actualDamage == _expectedDamage)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false, string.Format("Ожидался урон {0}, получен урон {1}", _expectedDamage, _actualDamage));
                }
            }
        }
    }
}
