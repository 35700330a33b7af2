/*
 * Battle test for a ticking health-change ability. Each call of ExecuteTest that finds a result of
 * ability 7770101 on target 1 counts one tick, and fails at once if that tick's damage is not 20.
 * The tick count is judged only when the test times out: exactly 6 ticks mark it as passed on
 * timeout, any other count fails.
 */
namespace BattleTest
{
	internal class TestAbility_ChangeHealth_TicksOverTime : BattleTestCase
	{
		private const int _expectedTickCount = 6;
		private const int _expectedDamage = 20;
		private int _actualTickCount;
		private int _actualDamage;

		protected override void SetTestDescription()
		{
			TestDescription = "Change_health с настроенными тиками должен отрабатывать определённое кол-во раз и наносить конкретный урон за тик.";
		}

		protected override void OnTimeOut()
		{
			if (_actualTickCount != _expectedTickCount)
			{
				Finish(false, $"Ожидалось {_expectedTickCount} тиков, произошло {_actualTickCount} тиков");
			}
			else
			{
				IsPassedOnTimeOut = true;
			}
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770101");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100");
		}

		protected override void ExecuteTest()
		{
			if (GetAbilityResultOnTarget(7770101, 1, out _actualDamage))
			{
				if (_actualDamage != _expectedDamage)
				{
					Finish(false, $"Ожидался урон {_expectedDamage}, прошёл урон {_actualDamage}");
				}
				_actualTickCount++;
			}
		}
	}
}
