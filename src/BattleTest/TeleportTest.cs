/*
 * Follows unit 1 after it uses ability 7770073 and checks three phases, timed from the cast. In
 * the first 5 seconds, the unit must stay exactly at its start position and unit 2 must not apply
 * 7770074. From 5 to 16 seconds elapsed, the unit must be more than 0.5 away from the start on at
 * least one axis. After 16 seconds it must be back within 0.5 on both axes, which passes the test.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class TeleportTest : BattleTestCase
    {
        private double _teleportCastTime;
        private double _teleportDuration = 5.0d;
        /// <summary>
        /// The return time counts from the end of the teleport duration. A cast at 4.0 is therefore
        /// checked for return only after 4.0 + 5.0 + 11.0 = 20.0.
        /// </summary>
        private double _returnTime = 11.0d;
        private Vector2d _teleportStartPosition;

        public TeleportTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка верного расчёта крита для абилки с маг. модификатором (есть шанс false positive срабатывания)";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", "6002", "7770073");
            AddUnit(Side.DEFENDER, "FIGHTER/100", "6002", "7770074");
        }

        protected override void SetAdditionalData()
        {
            // Adds 25 seconds to whatever timeout is already set, leaving room for the 16-second
            // sequence after the cast.
            TestTimeOut += 25;
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770073))
            {
                // A later use of the ability records both values again, which restarts all three
                // phases.
                _teleportCastTime = GetBattleTime();
                _teleportStartPosition = GetActiveUnit(1).CurPos;
            }

            // Zero means no teleport cast has been seen yet.
            if (_teleportCastTime != 0)
            {
                var currentPosition = GetActiveUnit(1).CurPos;
                if (GetBattleTime() < _teleportCastTime + _teleportDuration)
                {
                    // This is an exact comparison, so any movement at all during the duration
                    // fails the test.
                    if (currentPosition != _teleportStartPosition)
                    {
                        Finish(false, $"Юнит ушёл со стартовой позици телепорта до завершения teleportDuration:стартовая позиция {_teleportStartPosition}, текущая позиция {currentPosition}, время каста {_teleportCastTime}, текущее время {GetBattleTime()}");
                    }
                    if (UnitAppliedAbility(2, 7770074))
                    {
                        Finish(false, "Юнит 2 использовал абилки на юните 1, который находился в teleportDuration в " + GetBattleTime());
                    }
                } else if (GetBattleTime() > _teleportCastTime + _teleportDuration + _returnTime)
                {
                    // The tolerance is 0.5 on each axis. With a start at (3, 2), a position of
                    // (3.4, 1.6) counts as returned.
                    if (!(IsInRange(currentPosition.x, _teleportStartPosition.x - 0.5, _teleportStartPosition.x + 0.5) &&
                        IsInRange(currentPosition.y, _teleportStartPosition.y - 0.5, _teleportStartPosition.y + 0.5)))
                    {
                        Finish(false, $"Юнит не вернулся в исходную позицию по returnTime: стартовая позиция {_teleportStartPosition}, текущая позиция {currentPosition}");
                    } else
                    {
                        Finish(true);
                    }
                } else
                {
                    // Between the two time limits the unit must be away from the start, so being
                    // within 0.5 on both axes fails the test.
                    if (IsInRange(currentPosition.x, _teleportStartPosition.x - 0.5, _teleportStartPosition.x + 0.5) &&
                        IsInRange(currentPosition.y, _teleportStartPosition.y - 0.5, _teleportStartPosition.y + 0.5))
                    {
                        Finish(false, $"Юнит остался в пределах стартовой позици после телепорта: стартовая позиция {_teleportStartPosition}, текущая позиция {currentPosition}");
                    }
                }
            }
        }

    }
}
