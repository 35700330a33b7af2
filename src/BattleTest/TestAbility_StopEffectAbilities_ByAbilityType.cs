/*
 * Battle test for a stop-effects ability, where the defender is given four abilities and the
 * number of abilities on unit 2 is sampled twice. Between battle time 9.7 and 11 the count must be
 * 4, which also enables the second check. After 12, the count must equal _abilitiesOnUnitAfter.
 */
namespace BattleTest
{
	internal class TestAbility_StopEffectAbilities_ByAbilityType : BattleTestCase
	{
		private int _abilitiesOnUnitBefore = 4;
		/// <summary>
		/// Never assigned, so it keeps the default 0: the second check expects unit 2 to carry no
		/// abilities.
		/// </summary>
		private int _abilitiesOnUnitAfter;
		private bool _continueTest;

		protected override void SetTestDescription()
		{
			TestDescription = "Абилка STOP_EFFECTS должна снимать все наложенные абилки.";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "6660000, 6660001");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "6660002, 6660003, 6660004, 6660005");
		}

		protected override void ExecuteTest()
		{
			// Для проверки необходимо продождать еще два тика (1 тик = 0.2 сек. назначение абилок + 0.3 сек. воздействие и пропадания)
			if (GetBattleTime() > 9.7f && GetBattleTime() < 11)
			{
				if (GetAbilitiesOnUnit(2).Count == _abilitiesOnUnitBefore)
				{
					_continueTest = true;
				}
				else
				{
					Finish(false, $"Было наложено {GetAbilitiesOnUnit(2).Count} абилок, а ожидалось что будет {_abilitiesOnUnitBefore}");
				}
			}

			if (GetBattleTime() > 12 && _continueTest)
			{
				if (GetAbilitiesOnUnit(2).Count == _abilitiesOnUnitAfter)
				{
					Finish(true);
				}
				else
				{
					Finish(false, $"Осталось наложено {GetAbilitiesOnUnit(2).Count} абилок, а ожидалось что останется {_abilitiesOnUnitAfter}");
				}
			}
		}
	}
}
