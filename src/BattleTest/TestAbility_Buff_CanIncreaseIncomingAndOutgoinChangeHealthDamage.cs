/*
 * Battle test for a buff on change_health results. The attacker holds abilities 7770096 and
 * 7770098 and the defender holds 7770100; both units have item 6002 and HEALTH/100000. On each
 * tick, a recorded result from either damage ability must be 150 while unit 1 carries 7770096 and
 * 100 otherwise. A time-out counts as a pass only if the buffed case was seen.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
	class TestAbility_Buff_CanIncreaseIncomingAndOutgoinChangeHealthDamage : BattleTestCase
	{
		int _abilityResultValue;
		bool _buffWorked;
		const int _expectedBaseDamage = 100;
		const int _expectedModifiedDamage = 150;

		protected override void SetTestDescription()
		{
			TestDescription = "Модификаторы change_health: усиление входящего/исходящего урона";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(side: Side.SIDE_ATTACKER, 
				stat: "FIGHTER/100, HEALTH/100000",
				itmes: "6002",
				abilities: "7770096, 7770098");
			AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100, HEALTH/100000", "6002", "7770100");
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
			// With ||, the second lookup runs only when the first finds nothing, and the out value
			// then comes from that second lookup.
			if (GetAbilityResultOnTarget(7770098, 2, out _abilityResultValue) || 
				GetAbilityResultOnTarget(7770100, 1, out _abilityResultValue))
			{
				if (IsAbilityOnUnit(1, 7770096))
				{
					_buffWorked = true;
					if (_abilityResultValue != _expectedModifiedDamage)
					{
						Finish(false, $"Ожидался модифицированный урон {_expectedModifiedDamage}, произошёл урон {_abilityResultValue}");
					}
				}
				else
				{
					if (_abilityResultValue != _expectedBaseDamage)
					{
						double curTime = GetBattleTime();
						Finish(false, $"Ожидался не модифицированный урон {_expectedBaseDamage}, произошёл урон {_abilityResultValue} + {curTime}");
					}
				}
			}
		}
	}
}
