/*
 * Battle test for a buff that cuts change_health output. The attacker holds abilities 7770097,
 * 7770099 and 7770100, and the defender holds none. On each tick, a recorded result of 7770099 on
 * unit 1 or of 7770100 on unit 2 must be 50 while unit 1 carries 7770097 and 100 otherwise. A
 * time-out counts as a pass only after the buffed case has been checked.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
	class TestAbility_Buff_CanReduceChangeHealthOutgoingHealAndDamage : BattleTestCase
	{
		int _abilityResultValue;
		bool _buffWorked;
		const int _expectedBaseValue = 100;
		const int _expectedModifiedValue = 50;

		protected override void SetTestDescription()
		{
			TestDescription = "Модификаторы change_health: срезание исходящего урона и хила";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(side: Side.SIDE_ATTACKER,
				stat: "FIGHTER/100, HEALTH/100000",
				itmes: "6002",
				abilities: "7770097, 7770099, 7770100");
			AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, HEALTH/100000", "6002");
		}

		protected override void OnTimeOut()
		{
			if (_buffWorked)
			{
				IsPassedOnTimeOut = true;
			}
		}

		protected override void SetAdditionalData()
		{
			TestTimeOut += 20;
		}

		protected override void ExecuteTest()
		{
			if (GetAbilityResultOnTarget(7770099, 1, out _abilityResultValue) ||
				GetAbilityResultOnTarget(7770100, 2, out _abilityResultValue))
			{
				// The expected value depends on whether the buff is on unit 1 at the moment the
				// result is checked, not when the ability was cast.
				if (IsAbilityOnUnit(1, 7770097))
				{
					_buffWorked = true;
					if (_abilityResultValue != _expectedModifiedValue)
					{
						Finish(false, $"Ожидался модифицированный урон {_expectedModifiedValue}, произошёл урон {_abilityResultValue}");
					}
				}
				else
				{
					if (_abilityResultValue != _expectedBaseValue)
					{
						double curTime = GetBattleTime();
						Finish(false, $"Ожидался не модифицированный урон {_expectedBaseValue}, произошёл урон {_abilityResultValue} + {curTime}");
					}
				}
			}
		}
	}
}
