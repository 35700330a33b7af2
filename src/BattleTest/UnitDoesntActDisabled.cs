/*
 * Checks that unit 1 takes no action while stunned by ability 7770005. The first use of that
 * ability on unit 1 records when the stun started. Any action by unit 1 in the next 5 seconds
 * fails the test, and once those seconds pass, the test passes. If no stun has happened by 8
 * seconds, the test fails.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class UnitDoesntActDisabled : BattleTestCase
    {
        private double _stunStartTime;
        private const double _stunDuration = 5.0d;
        private const double _passTime = 8.0d;
        private bool _isStunned;
        public UnitDoesntActDisabled()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Юнит не может совершать действия под станом.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, string.Empty);
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770005/2");
        }

        protected override void SetAdditionalData()
        {
        }

        protected override void ExecuteTest()
        {
            // The _isStunned guard keeps the start time of the first application, so repeated
            // applications do not extend the window.
            if (AbilityUsedOnUnit(7770005, 1) && !_isStunned)
            {
                _stunStartTime = GetBattleTime();
                _isStunned = true;
            }

            // Before any stun this branch holds, so the five-second window counts only from the
            // moment of the stun.
            if (!_isStunned || GetBattleTime() < _stunStartTime + _stunDuration)
            {
                if (_isStunned && UnitDoesSomething(1))
                {
                    // CurrentTurn supplies the type of the failing action for the message.
                    var turnOnUnit = CurrentTurn;
                    Finish(false, $"Юнит совершил действие под станом: {turnOnUnit.Action.Type}");
                }
                else if (!_isStunned && GetBattleTime() > _passTime)
                {
                    Finish(false, "Стан не был применён.");
                }
            } else
            {
                Finish(true);
            }
        }

    }
}
