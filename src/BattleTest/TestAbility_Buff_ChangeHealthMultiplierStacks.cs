/*
 * Battle test in which an attacker with ability 7770016 faces a defender with DODGE/999999. On the
 * first check at battle time 10.5 or later, it compares unit 2's full HEALTH with exactly 2660 and
 * passes or fails on that single tick.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
    class TestAbility_Buff_ChangeHealthMultiplierStacks : BattleTestCase
    {
        const int _exptectedHealth = 2660;

        protected override void SetTestDescription()
        {
            TestDescription = "changeHealthMultiplierGrades наращивает урон с кастами multipleAmount раз";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(side: Side.SIDE_ATTACKER, 
                stat: "FIGHTER/100",
                itmes: string.Empty,
                abilities: "7770016");
            AddUnit(Side.SIDE_DEFENDER, 
                "FIGHTER/100, DODGE/999999");
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() >= 10.5)
            {
    			if (GetUnitFullStat(2, UnitStat.HEALTH) == _exptectedHealth)
    			{
    				Finish(true);
    			}
    			else
    			{
    				Finish(false, $"Ожидаемое здоровье {_exptectedHealth}, реальное здоровье {GetUnitFullStat(2, UnitStat.HEALTH)}");
    			}
            }
        }
    }
}
