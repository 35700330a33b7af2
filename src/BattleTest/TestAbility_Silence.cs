namespace BattleTest
{
	internal class TestAbility_Silence : BattleTestCase
	{
		private double _expectedSecondCastTime;
		private double _expectedSilenceCastShift = 2; // с учетом задержки на применение абилки
		private double _abilityCooldown = 5; // с учётом кулдауна абилки

		protected override void SetTestDescription()
		{
			TestDescription = "Юниты не должны кастить под silence'ом, при этом кулдауны должны проходить";
		}

		protected override void SetBattleUnits()
		{
			// У атакуещего юнита применяется silence
			AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770090");
			// А атакуемый юнит пробует кастануть абилки под silence, неудачно, потом должен продолжить после
			AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770089");
		}

		protected override void ExecuteTest()
		{
			// Counts unit 1's applications of the silence ability. The first one sets when the
			// next application is expected.
			if (UnitAppliedAbility(1, 7770090))
			{
				// 0 means nothing has been recorded yet, because battle time at the first
				// application is assumed to be non-zero.
				if (_expectedSecondCastTime == 0)
				{
					// Example: first applied at 3 s gives 3 + 2 + 5 = 10 s expected for the
					// second.
					_expectedSecondCastTime = GetBattleTime() + _expectedSilenceCastShift + _abilityCooldown;
				}
				else
				{
					double actualSecondCastTime = GetBattleTime();
					// The tolerance is uneven: up to 1 s early or 1.5 s late is accepted.
					if (IsInRange(actualSecondCastTime, _expectedSecondCastTime - 1, _expectedSecondCastTime + 1.5))
					{
						Finish(true);
					}
					else
					{
						Finish(false, $"Ожидаемое время каста после сайленса ~{_expectedSecondCastTime}, время каста {actualSecondCastTime}");
					}
				}
			}
		}
	}
}
