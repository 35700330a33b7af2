/*
 * Checks that ability 7770015 of unit 1 spreads 200 damage across a group of defenders. The group
 * is the five FIGHTER/100 defenders added after the stat-less one. Nothing is judged until unit 2
 * is dead. After that, the first call that finds a result for 7770015 passes on exactly 200 and
 * fails otherwise.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class DistributedChangeHealthTest : BattleTestCase
    {
        private const int _expectedDamage = 200;

        private int _actualDamage = 0;
        
        public DistributedChangeHealthTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Проверка распределённого урона по нескольким целям";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770015");
            AddUnit(Side.DEFENDER);
            
            // group
            for (int i = 0; i < 5; i++)
            {
                AddUnit(Side.DEFENDER, "FIGHTER/100");
            }
        }

        protected override void ExecuteTest()
        {
            if (GetActiveUnit(2).IsDead())
            {
                // The lookup takes only the ability id, with no caster or target.
                if (GetAbilityResult(7770015, out _actualDamage))
                {
                    if (_actualDamage == _expectedDamage)
                    {
                        Finish(true);
                    }
                    else
                    {
                        Finish(false, string.Format("Ожидался распределённый урон {0}, фактический урон {1}", _expectedDamage, _actualDamage));
                    }
                }
            }
        }
    }
}
