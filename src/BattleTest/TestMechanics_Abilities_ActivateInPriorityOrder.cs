/*
 * Battle test that unit 1 uses its abilities in the order 7770029, 7770028, 7770027, which differs
 * from the order given in AddUnit. Only the ability at _abilityPointer is matched on each call, so
 * an ability used out of turn is not counted. Each match appends to TimeOutDescription, listing
 * the abilities seen in order if the 10 timeout comes first.
 */
namespace BattleTest
{
	internal class TestMechanics_Abilities_ActivateInPriorityOrder : BattleTestCase
	{
		private int _abilityPointer = 0;
		private int[] _abilityUseOrder = { 7770029, 7770028, 7770027 };

		protected override void SetTestDescription()
		{
			TestDescription = "Абилки используются в соответствии с приоритетами.";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770027, 7770029, 7770028");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
		}

		protected override void SetAdditionalData()
		{
			this.TestTimeOut = 10;
			this.TimeOutDescription = "Абилки скастовались не по порядку или какая-либо из абилок не была скастована, скастованные абилки:";
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, _abilityUseOrder[_abilityPointer]))
			{
				TimeOutDescription += $"\n {_abilityUseOrder[_abilityPointer]} была использована";
				_abilityPointer++;
			}

			if (_abilityPointer == _abilityUseOrder.Length)
			{
				this.Finish(true);
			}
		}
	}
}
