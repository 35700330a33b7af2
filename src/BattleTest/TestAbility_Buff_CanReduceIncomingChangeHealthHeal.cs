/*
 * Battle test for a buff that cuts incoming heals. There are two attacker units and one defender,
 * and the first attacker holds abilities 7770095 and 7770099. On each tick, a recorded result of
 * 7770099 on unit 2 must be 50 while unit 2 carries 7770095 and 100 otherwise. A time-out passes
 * only if the buffed case was seen.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
	class TestAbility_Buff_CanReduceIncomingChangeHealthHeal : BattleTestCase
	{
		int _abilityResultValue;
		bool _buffWorked;
		const int _expectedBaseHeal = 100;
		const int _expectedModifiedHeal = 50;

		protected override void SetTestDescription()
		{
			TestDescription = "Модификаторы change_health: урезание входящего хила";
		}

		protected override void SetBattleUnits()
		{
			AddUnit(side: Side.SIDE_ATTACKER, 
				stat: "FIGHTER/100, HEALTH/100000",
				itmes: "6002",
				abilities: "7770095, 7770099");
			AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, HEALTH/100000");
			AddUnit(side: Side.SIDE_DEFENDER, 
				stat: "FIGHTER/100, HEALTH/100000", 
				itmes: "6002");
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
			if (GetAbilityResultOnTarget(7770099, 2, out _abilityResultValue))
			{
				// Here the buff is checked on the healed target, unit 2, not on the caster.
				if (IsAbilityOnUnit(2, 7770095))
				{
					_buffWorked = true;
					if (_abilityResultValue != _expectedModifiedHeal)
					{
						Finish(false, $"Ожидался модифицированный хил {_expectedModifiedHeal}, произошёл хил {_abilityResultValue}");
					}
				}
				else
				{
					if (_abilityResultValue != _expectedBaseHeal)
					{
						Finish(false, $"Ожидался не модифицированный хил {_expectedBaseHeal}, произошёл хил {_abilityResultValue}");
					}
				}
			}
		}
	}
}
