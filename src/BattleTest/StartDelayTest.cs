/*
 * Checks that unit 1 does not use ability 7770024 before 7.7 seconds of battle time, and passes on
 * its first use at or after that time. The timeout comes from Unity's Time.time clock rather than
 * from the battle clock.
 */
using Sh.ServerInteraction;
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    internal class StartDelayTest : BattleTestCase
    {
        private const float _abilityStartDelay = 7.7f;
        private const float _testTimeOut = 9.0f;

        public StartDelayTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Юнит не должен применять абилку до того, как истечёт startDelay";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770024");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void SetAdditionalData()
        {
            // This assignment replaces any earlier timeout with Time.time plus 9 seconds.
            TestTimeOut = Time.time + _testTimeOut;
        }

        protected override void ExecuteTest()
        {
            var battleTime = GetBattleTime();
            // Any use before 7.7 fails the test. From 7.7 on, the first use passes it.
            if (battleTime < _abilityStartDelay)
            {
                if (UnitUsedAbility(1, 7770024))
                {
                    Finish(false, $"Юнит использовал способность в {battleTime}, startDelay: {_abilityStartDelay}");
                }
            } else
            {
                if (UnitUsedAbility(1, 7770024))
                {
                    Finish(true);
                }
            }
        }

    }
}
