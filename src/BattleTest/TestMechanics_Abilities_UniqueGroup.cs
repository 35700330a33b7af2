/*
 * Battle test for abilities 7770063 and 7770064 sharing a unique group per team. Three attackers
 * and three defenders each carry both, and only units 1 and 4, the first of each side, are
 * expected to use 7770063. The test passes on timeout once both have used it. Any other use of
 * either ability by any unit fails it at once.
 */
namespace BattleTest
{
	internal class TestMechanics_Abilities_UniqueGroup : BattleTestCase
	{
		private bool _unit1UsedRightAbility = false;
		private bool _unit4UsedRightAbility = false;

		protected override void SetTestDescription()
		{
			TestDescription = "Если у абилок есть uniqueGroupId, только первая применённая должна дальше работать (на команду)";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", "6002", "7770063, 7770064");
			AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770063, 7770064");
			// Units 3 and 6 list the two abilities in the opposite order, yet they still must use
			// neither.
			AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770064, 7770063");
			AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", "6002", "7770063, 7770064");
			AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770063, 7770064");
			AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770064, 7770063");
		}

		protected override void OnTimeOut()
		{
			if (_unit1UsedRightAbility && _unit4UsedRightAbility)
			{
				IsPassedOnTimeOut = true;
			}
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, 7770063))
			{
				_unit1UsedRightAbility = true;
			}

			if (UnitUsedAbility(4, 7770063))
			{
				_unit4UsedRightAbility = true;
			}

			CheckForInvalidAbilityCast();
		}

		private void CheckForInvalidAbilityCast()
		{
			// 1 юнит использовал правильную абилку, не должен был использовать неправильную - кейс 1
			if (UnitUsedAbility(1, 7770064) ||
				// 1 использовал неправильную абилку - кейс 2
				UnitUsedAbility(2, 7770063) ||
				UnitUsedAbility(2, 7770064) ||
				// 2 использовал неправильную
				UnitUsedAbility(3, 7770063) ||
				UnitUsedAbility(3, 7770064) ||
				// 3 использовал неправильную
				UnitUsedAbility(4, 7770064) ||
				// 4 использовал неправильную
				UnitUsedAbility(5, 7770064) ||
				UnitUsedAbility(5, 7770063) ||
				// 5 использовал неправильную
				UnitUsedAbility(6, 7770064) ||
				UnitUsedAbility(6, 7770063))
			// 6 использовал неправильную
			{
				Finish(false, "Юнит использовал uniqueGroupId абилку которую не должен был");
			}
		}
	}
}
