/*
 * Checks that successive summons from ability 7770034 get the ids 1001, 1002 and 1003 in order,
 * and that earlier summons expire. Each use of the ability advances _summonIdIndex once the
 * expected summon is present. After all three, the second-to-last summon must no longer be alive.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class SummonTest : BattleTestCase
    {
        private int[] _expectedSummonIds = { 1001, 1002, 1003 };
        private int _summonIdIndex;

        public SummonTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Саммоны должны спавниться с id'шниками начиная с 1001 и умирать после заданного времени.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770034");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770034))
            {
                var expectedSummonId = _expectedSummonIds[_summonIdIndex];
                // The summon must already be registered on the same tick on which the ability use
                // is reported.
                if (GetUnitToAdd(expectedSummonId) != null)
                {
                    _summonIdIndex++;
                } else
                {
                    Finish(false, $"Ожидался живой саммон с id {_expectedSummonIds[_summonIdIndex]}");
                }
            }
            if (_summonIdIndex == _expectedSummonIds.Length)
            {
                // With three ids, Length - 2 is index 1, so summon 1002 must be dead by the time
                // 1003 appears.
                if (!UnitAliveAndActive(_expectedSummonIds[_expectedSummonIds.Length - 2]))
                {
                    Finish(true);
                } else
                {
                    Finish(false, "Предпоследний саммон уже должен был умереть");
                }
            }
        }
    }
}
