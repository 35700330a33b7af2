/*
 * Battle test for revive ability 7770025, carried by attackers 1 and 2. The first of them seen
 * using it becomes the recorded caster and fixes a check time 1.7 after that moment. A later use
 * by the other one fails the test. At the check time, attacker 3's full health must equal 7.
 */
namespace BattleTest
{
	internal class TestAbility_Revive_CanOnlyBeUsedBySingleCasterOnOneUnit : BattleTestCase
	{
		private const double _expectedHealth = 7;
		private const double _reviveDuration = 1.7f;
		private int _casterId;
		/// <summary>
		/// PositiveInfinity keeps the time check at the end of ExecuteTest false until a caster is
		/// recorded.
		/// </summary>
		private double _checkTime = double.PositiveInfinity;

		protected override void SetTestDescription()
		{
			TestDescription = "Мёртвые юниты должны подниматься. При этом не может быть больше двух поднимающих одновременно.";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", "6002", "7770025");
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", "6002", "7770025");
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/1");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", "5010");
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, 7770025))
			{
				// Repeated uses by the recorded caster fall through both branches, so they neither
				// fail the test nor move _checkTime.
				if (_casterId == 0)
				{
					_checkTime = GetBattleTime() + _reviveDuration;
					_casterId = 1;
				}
				else if (_casterId != 1)
				{
					Finish(false, "Ревайв сразу от двух юнитов.");
				}
			}

			if (UnitUsedAbility(2, 7770025))
			{
				if (_casterId == 0)
				{
					_checkTime = GetBattleTime() + _reviveDuration;
					_casterId = 2;
				}
				else if (_casterId != 2)
				{
					Finish(false, "Ревайв сразу от двух юнитов.");
				}
			}

			if (GetBattleTime() >= _checkTime)
			{
				double health = GetUnitFullStat(3 /* attacker3 - it's dead */, Sh.Settings.UnitStat.HEALTH);
				if (health == _expectedHealth)
				{
					Finish(true);
				}
				else
				{
					Finish(false, $"Юнита заревайвило не на нужное кол-во хп, ожидалось {_expectedHealth}, на деле {health}");
				}
			}
		}
	}
}
