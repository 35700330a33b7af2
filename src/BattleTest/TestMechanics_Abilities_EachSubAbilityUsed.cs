/*
 * Battle test that unit 1, given only ability 7770035, goes on to use the sub-abilities in the
 * order 7770035, 7770036, 7770038, 7770037. Only the ability at _abilityIndex is matched on each
 * call, and the test passes once all four are seen. Each match is appended to TimeOutDescription.
 */
namespace BattleTest
{
	internal class TestMechanics_Abilities_EachSubAbilityUsed : BattleTestCase
	{
		// Этот тест гарантирует что юнит использует все способности в цепочке субабилок
		private int _abilityIndex = 0;
		private int[] _expectAbilityOrder = { 7770035, 7770036, 7770038, 7770037 };

		protected override void SetTestDescription()
		{
			TestDescription = "Каждая абилка из списка сабабилок должна вызываться";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770035");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, _expectAbilityOrder[_abilityIndex]))
			{
				TimeOutDescription += $"\n {_expectAbilityOrder[_abilityIndex]} была использована";
				_abilityIndex++;
			}

			if (_abilityIndex == _expectAbilityOrder.Length)
			{
				this.Finish(true);
			}
		}
	}
}
