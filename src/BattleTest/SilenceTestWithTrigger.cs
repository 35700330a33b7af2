/*
 * Checks the same silence-and-cooldown timing for ability 7770091 on unit 1, with a narrower
 * window that allows no early cast. The first application fixes the expected time, and the next
 * application decides the result.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class SilenceTestWithTrigger : BattleTestCase
    {
        private double _expectedSecondCastTime;
        private double _expectedSilenceCastShift = 2.0d;
        private double _abilityCooldown = 5.0d;

        public SilenceTestWithTrigger()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Юниты не должны кастить под silence'ом, при этом кулдауны должны проходить";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770091");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770089");
        }


        protected override void ExecuteTest()
        {
            if (UnitAppliedAbility(1, 7770091))
            {
                if (_expectedSecondCastTime == 0)
                {
                    // A first cast at 4.0 sets the expected next cast at 4.0 + 2.0 + 5.0 = 11.0.
                    _expectedSecondCastTime = GetBattleTime() + _expectedSilenceCastShift + _abilityCooldown;
                    return;
                }
                var battleTime = GetBattleTime();
                // Only casts from 11.0 to 12.0 pass, so nothing earlier than the expected time is
                // accepted. The failure message reports the upper end of the window, not the
                // expected time itself.
                if (IsInRange(battleTime, _expectedSecondCastTime, _expectedSecondCastTime + 1.0d))
                {
                    Finish(true);
                } else
                {
                    Finish(false, $"Ожидаемое время каста после сайленса ~{_expectedSecondCastTime + 1.0d}, время каста {battleTime}");
                }
            }
        }

    }
}
