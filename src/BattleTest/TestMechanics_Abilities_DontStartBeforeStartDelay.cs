/*
 * Battle test that unit 1 does not use ability 7770024 before battle time 7.7. A use before then
 * fails, and the first use from then on passes. SetAdditionalData sets the timeout from
 * UnityEngine's Time.time plus 9 rather than from GetBattleTime.
 */
using UnityEngine;

namespace BattleTest
{
	internal class TestMechanics_Abilities_DontStartBeforeStartDelay : BattleTestCase
	{
		private const float _abilityStartDelay = 7.7f;
		private const float _testTimeOut = 9f;

		protected override void SetTestDescription()
		{
			TestDescription = "Юнит не должен применять абилку до того, как истечёт startDelay";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770024");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
		}

		protected override void SetAdditionalData()
		{
			this.TestTimeOut = Time.time + _testTimeOut;
		}

		protected override void ExecuteTest()
		{
			if (GetBattleTime() < _abilityStartDelay)
			{
				if (UnitUsedAbility(1, 7770024))
				{
					Finish(false, $"Юнит использовал способность в {GetBattleTime()}, startDelay: {_abilityStartDelay}");
				}
			}
			else
			{
				if (UnitUsedAbility(1, 7770024))
				{
					Finish(true);
				}
			}
		}
	}
}
