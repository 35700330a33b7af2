/*
 * Checks that unit 1 takes no action for five seconds after ability 7770005 lands on it. The first
 * report of that hit records the battle time. Within the following window, any action by unit 1
 * fails the test. Once the window has passed, the test succeeds.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_State_UnitDoesntActDisabled : BattleTestCase
    {
        private double _stunStartTime;
        private const double _stunDuration = 5.0;
        private const double _passTime = 8.0;
        private bool _isStunned;

        protected override void SetTestDescription()
        {
            TestDescription = "Юнит не может совершать действия под станом.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770005/2", 0);
        }

        protected override void SetAdditionalData()
        {
            
        }

        protected override void ExecuteTest()
        {
            // The !_isStunned guard keeps _stunStartTime at the first hit, so repeated hits do not
            // restart the window.
            if(AbilityUsedOnUnit(7770005,1) && !_isStunned)
            {
                _stunStartTime = GetBattleTime();
                _isStunned = true;
            }
            // Before any stun this branch holds, so the five-second window counts only from the
            // moment of the stun.
            if(!_isStunned || GetBattleTime() < _stunStartTime + _stunDuration)
            {
                if (_isStunned && UnitDoesSomething(1))
                {
                    // The failure text names the type of the last turn's action, read through
                    // GetLastTurn.
                    Finish(false, string.Format("Юнит совершил действие под станом: {0}", GetLastTurn().Action.Type));
                }
                else if (!_isStunned && GetBattleTime() > _passTime)
                {
                    // If no hit has been seen once battle time passes 8 seconds, the test fails
                    // instead of waiting longer.
                    Finish(false, "Стан не был применён.");
                }
            }
            else
            {
                // Reached once the stun has been recorded and at least 5 seconds have passed since
                // it. For example, a stun at 3.2 passes on the first call at or after 8.2.
                Finish(true);
            }
        }
    }
}
