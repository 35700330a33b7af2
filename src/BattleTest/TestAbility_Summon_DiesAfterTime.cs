/*
 * Battle test for timed summons. Each detected use of ability 7770034 by unit 1 expects
 * GetUnitToAdd to return a summon with the next id in 1001, 1002, 1003, and then advances the
 * index. Once all three are seen, id 1002 (Length - 2) must no longer be alive and active.
 */
namespace BattleTest
{
	internal class TestAbility_Summon_DiesAfterTime : BattleTestCase
	{
		private int _summonIdIndex = 0;
		private int[] _expectedSummonIds = { 1001, 1002, 1003 };

		protected override void SetTestDescription()
		{
			this.TestDescription = "Саммоны должны спавниться с id'шниками начиная с 1001 и умирать после заданного времени.";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770034");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
		}

		protected override void ExecuteTest()
		{
			if (UnitUsedAbility(1, 7770034))
			{
				// A null from GetUnitToAdd fails the test and leaves _summonIdIndex unchanged.
				int expectedSummonId = _expectedSummonIds[_summonIdIndex];
				if (GetUnitToAdd(expectedSummonId) != null)
				{
					_summonIdIndex++;
				}
				else
				{
					Finish(false, $"Ожидался живой саммон с id {_expectedSummonIds[_summonIdIndex]}");
				}
			}

			if (_summonIdIndex == _expectedSummonIds.Length)
			{
				if (!this.UnitAliveAndActive(_expectedSummonIds[_expectedSummonIds.Length - 2]))
				{
					Finish(true);
				}
				else
				{
					Finish(false, "Предпоследний саммон уже должен был умереть");
				}
			}
		}
	}
}
