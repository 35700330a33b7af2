/*
 * Battle test that checks the damage one attacker ability deals, summed across a group of
 * defenders, against a fixed value of 200. Units are set up once, then ExecuteTest waits for its
 * trigger and reports pass or fail through Finish with both numbers in the message.
 */
namespace BattleTest
{
	internal class TestAbility_ChangeHealth_CanDistributeValueBetweenTargets : BattleTestCase
	{
		private const int _expectedDamage = 200;
		private int _actualDamage;

		protected override void SetTestDescription()
		{
			TestDescription = "Проверка распределённого урона по нескольким целям";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770015");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, string.Empty);
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
		}

		protected override void ExecuteTest()
		{
			// The && short-circuits, so GetAbilityResult is queried only once active unit 2 is
			// dead. Until both conditions hold, the call does nothing and the test keeps waiting.
			if (GetActiveUnit(2).IsDead() && GetAbilityResult(7770015, out _actualDamage))
			{
				if (_actualDamage == _expectedDamage)
				{
					Finish(true);
				}
				else
				{
					Finish(false, $"Ожидался распределённый урон {_expectedDamage}, фактический урон {_actualDamage}");
				}
			}
		}
	}
}
