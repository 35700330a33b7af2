/*
 * Battle test in which an attacker with ability 7770093 faces two defenders with DODGE/999999.
 * Once unit 1 has used 7770093 and unit 2 is no longer alive, the test passes if unit 1 carries at
 * most one ability and fails otherwise.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
	class TestAbility_Buff_ResetsOnTargetChange : BattleTestCase
	{
		protected override void SetTestDescription()
		{
			TestDescription = "Бафф наращивания урона сбрасывается при смене цели";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(side: Side.SIDE_ATTACKER, 
				stat: "FIGHTER/100",
				itmes: string.Empty,
				abilities: "7770093");
			AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, DODGE/999999");
			AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, DODGE/999999");
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, 7770093) && !GetActiveUnit(2).IsAlive())
			{
	            if (GetAbilitiesOnUnit(1).Count > 1)
	            {
	                Finish(false, "На юните 1 более одного баффа");
	            }
	            else
	            {
	                Finish(true);
	            }
			}
		}
	}
}
