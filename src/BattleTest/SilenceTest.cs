/*
 * Checks that a silenced unit casts again only after the silence shift and its cooldown have both
 * passed. ExecuteTest runs on every tick. The first time unit 1 applies ability 7770090, the test
 * records when the next cast is due. The second application ends the test, and it passes only if
 * that cast falls in a window around the expected time.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class SilenceTest : BattleTestCase
    {
        private double _expectedSecondCastTime;
        private double _expectedSilenceCastShift = 2.0d;
        private double _abilityCooldown = 5.0d;

        public SilenceTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Юниты не должны кастить под silence'ом, при этом кулдауны должны проходить";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770090");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770089");
        }


        protected override void ExecuteTest()
        {
            if (UnitAppliedAbility(1, 7770090))
            {
                if (_expectedSecondCastTime == 0)
                {
                    // A first cast at 3.0 gives an expected second cast at 3.0 + 2.0 + 5.0 = 10.0.
                    // Zero in the field means no cast has been seen yet.
                    _expectedSecondCastTime = GetBattleTime() + _expectedSilenceCastShift + _abilityCooldown;
                    return;
                }

                var battleTime = GetBattleTime();
                // The window is uneven: with 10.0 expected, casts from 9.0 to 11.5 pass.
                if (IsInRange(battleTime, _expectedSecondCastTime - 1.0d, _expectedSecondCastTime + 1.5))
                {
                    Finish(true);
                } else
                {
                    Finish(false, $"Ожидаемое время каста после сайленса ~{_expectedSecondCastTime}, время каста {battleTime}");
                }
            }
        }

    }
}
