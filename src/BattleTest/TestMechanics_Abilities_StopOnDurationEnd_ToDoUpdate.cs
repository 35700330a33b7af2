/*
 * Battle test that the buff, shield and heal abilities unit 1 uses on itself wear off. Each use on
 * unit 1 sets its own flag. Once battle time passes 12 with all three flags set, unit 1 must carry
 * no abilities, and its full physical armor must be back to the value read in SetAdditionalData.
 */
namespace BattleTest
{
	internal class TestMechanics_Abilities_StopOnDurationEnd_ToDoUpdate : BattleTestCase
	{
		private bool _buffUsed;
		private bool _shieldUsed;
		private bool _healUsed;
		private double _expectedArmor;
		private const double CheckTime = 12;

		protected override void SetTestDescription()
		{
			TestDescription = "Эффекты наложенные на юинита пропадают через заданный промежуток времени";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770018, 7770019, 7770020");
			AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
		}

		protected override void SetAdditionalData()
		{
			// Stored as the baseline. The final check needs current armor to equal it exactly, so
			// any buff bonus left behind fails the test.
			_expectedArmor = GetUnitFullStat(1, global::Sh.Settings.UnitStat.PHYSICAL_ARMOR);
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbilityOnTarget(1, 7770018, 1))
			{
				_buffUsed = true;
			}

			if (UnitUsedAbilityOnTarget(1, 7770019, 1))
			{
				_shieldUsed = true;
			}

			if (UnitUsedAbilityOnTarget(1, 7770020, 1))
			{
				_healUsed = true;
			}

			if (GetBattleTime() > CheckTime && _buffUsed && _shieldUsed && _healUsed)
			{
				int iterator = GetAbilitiesOnUnit(1).Count;
				if (iterator == 0)
				{
					var currentArmor = GetUnitFullStat(1, global::Sh.Settings.UnitStat.PHYSICAL_ARMOR);
					if (currentArmor == _expectedArmor)
					{
						Finish(true);
					}
					else
					{
						Finish(false, $"Эффекты снялись, но бафф снялся неверно: текущая {currentArmor} != {_expectedArmor}");
					}
				}
				else
				{
					Finish(false, $"На юните {iterator} эффектов, ожидалось 0");
				}
			}
		}
	}
}
