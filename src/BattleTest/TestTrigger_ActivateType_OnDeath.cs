
/*
 * Checks that on_death abilities fire in response to a unit death. Unit 1 must use 7770033 close
 * to the death, and unit 3 must use 7770075 soon after it. Unit 2 also carries 7770075 but must
 * never use it. ExecuteTest stores the latest battle time of each event and judges them once all
 * three are non-zero.
 */
using Sh.ServerInteraction;

namespace BattleTest
{
    /// <summary>
    /// Проверяет, что срабатывают способности, зависящие от смерти юнита
    /// </summary>
    class TestTrigger_ActivateType_OnDeath : BattleTestCase
    {
        /// <summary>
        /// Zero means the event has not been seen yet, so an event at battle time 0 would count as
        /// missing.
        /// </summary>
        double _unitDeathTime;
        double _ability1CastTime;
        double _ability2CastTime;

        public TestTrigger_ActivateType_OnDeath() : base()
        {

        }

        protected override void SetTestDescription()
        {
            TestDescription = "Триггерятся абилки с activateType on_death";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/1, HEALTH/1000", string.Empty, "7770033");
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/1, HEALTH/1000", "6002", "7770075");
            AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", "5002", "7770075");
        }

        protected override void ExecuteTest()
        {
            // This is overwritten on each death action, so the last death seen becomes the
            // reference time.
            if (CurrentTurn.Action.Type == BaseAction.Types.Type.UNIT_DEATH)
            {
                _unitDeathTime = GetBattleTime();
            }
            if (UnitUsedAbility(1, 7770033))
            {
                _ability1CastTime = GetBattleTime();
            }
            if (UnitUsedAbility(3, 7770075))
            {
                _ability2CastTime = GetBattleTime();
            }
            if (UnitUsedAbility(2, 7770075))
            {
                Finish(false, "Юнит 2 использовал 7770075, абилка должна триггериться только на смерть противника");
            }
            // Example with a death at 12.0: 7770033 must lie between 11.8 and 12.2, and 7770075
            // between 11.8 and 14.0.
            if (_unitDeathTime != 0 && _ability1CastTime != 0 && _ability2CastTime != 0)
            {
                if (!IsInRange(_ability1CastTime, _unitDeathTime - 0.2f, _unitDeathTime + 0.2f))
                {
                    Finish(false, string.Format("7770033 отработала в {0}, время смерти юнита {1}", _ability1CastTime, _unitDeathTime));
                    return;
                }
                if (!IsInRange(_ability2CastTime, _unitDeathTime - 0.2f, _unitDeathTime + 2))
                {
                    Finish(false, string.Format("7770075 отработала в {0}, время смерти юнита {1}", _ability2CastTime, _unitDeathTime));
                    return;
                }

                Finish(true);
            }
        }
    }
}
