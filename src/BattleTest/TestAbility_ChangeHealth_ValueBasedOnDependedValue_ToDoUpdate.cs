/*
 * Battle test in which the defender's ability 7770007 must fire on unit 1 before the attacker's
 * ability 7770026 lands on unit 2 for 38 damage. Each sighting of 7770007 on unit 1 sets a flag
 * and moves the timeout to 0.2 after the current battle time. A result from unit 1's ability on
 * unit 2 then fails if the flag is unset; otherwise its damage is compared.
 */
using BattleEmulation;

namespace BattleTest
{
	internal class TestAbility_ChangeHealth_ValueBasedOnDependedValue_ToDoUpdate : BattleTestCase
	{
		private const int _expectedDamage = 38;
		private int _actualDamage;

		private bool _offensiveAbilityCasted;

		protected override void SetTestDescription()
		{
			this.TestDescription = "(Depended relative должен возвращать соответствующий процент от значения";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770026");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770007");
		}

		protected override void ExecuteTest()
		{
			if (AbilityUsedOnUnit(7770007, 1))
			{
				TestTimeOut = GetBattleTime() + 0.2f;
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
					this.Finish(true);
				}
				else
				{
					this.Finish(false, $"Ожидался урон {_expectedDamage}, получен урон {_actualDamage}");
				}
			}
		}
	}
}
