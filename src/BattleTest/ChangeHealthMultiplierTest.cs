/*
 * Checks that repeated casts of ability 7770016 by unit 1 bring unit 2's full HEALTH stat to
 * exactly 2660 by battle time 10.5. Nothing is judged before then. The first ExecuteTest call from
 * 10.5 on passes or fails on that exact value.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class ChangeHealthMultiplierTest : BattleTestCase
    {
        private const int _exptectedHealth = 2660;
        
        public ChangeHealthMultiplierTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "changeHealthMultiplierGrades наращивает урон с кастами multipleAmount раз";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770016");
            AddUnit(Side.DEFENDER, "FIGHTER/100, DODGE/999999");
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() >= 10.5f)
            {
                // An exact comparison, so any difference from 2660, above or below, fails.
                if (GetUnitFullStat(2, UnitStat.HEALTH) == _exptectedHealth)
                {
                    Finish(true);
                }
                else
                {
                    Finish(false,
                        string.Format("Ожидаемое здоровье {0}, реальное здоровье {1}", _exptectedHealth,
                            GetUnitFullStat(2, UnitStat.HEALTH)));
                }
            }
        }
    }
}
