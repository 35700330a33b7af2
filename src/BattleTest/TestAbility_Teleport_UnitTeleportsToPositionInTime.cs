/*
 * Battle test that tracks unit 1's position after it casts teleport ability 7770073, splitting the
 * time after the cast into three windows. Until 0.1 before the teleport duration of 5 ends, the
 * unit must stay at its start position and unit 2 must not apply ability 7770074. Then, until the
 * return time of 10 is nearly over, the near-start position check decides pass or fail. After
 * that, being near the start fails.
 */
using BattleEmulation;

namespace BattleTest
{
	internal class TestAbility_Teleport_UnitTeleportsToPositionInTime : BattleTestCase
	{
		/// <summary>
		/// Zero stands for no cast seen yet, so a cast detected at battle time 0 would not start
		/// the checks.
		/// </summary>
		private double _teleportCastTime;
		private Vector2d _teleportStartPosition;
		private double _teleportDuration = 5;
		private double _returnTime = 10;

		protected override void SetTestDescription()
		{
			this.TestDescription = "Юнит телепортируется за заданное время в конкретные точки";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", "6002", "7770073");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", "6002", "7770074");
		}

		protected override void SetAdditionalData()
		{
			// Adds 25 to the timeout already set, leaving room for the 5 of teleport plus the 10
			// of return.
			this.TestTimeOut += 25;
		}

		protected override void ExecuteTest()
		{
			if (UnitCastedAbility(1, 7770073))
			{
				_teleportCastTime = this.GetBattleTime();
				// Recorded again on every detected cast, so a later cast restarts all three
				// windows from that moment.
				_teleportStartPosition = GetActiveUnit(1).CurPos;
			}

			if (_teleportCastTime != 0)
			{
				Vector2d leftPosition = GetActiveUnit(1).CurPos;
				if ((_teleportCastTime + _teleportDuration) - this.GetBattleTime() > 0.1)
				{
					if (leftPosition != _teleportStartPosition)
					{
						Finish(false, $"Юнит ушёл со стартовой позици телепорта до завершения teleportDuration:стартовая позиция {_teleportStartPosition.x}, текущая позиция {leftPosition.x}," +
							$" время каста {_teleportCastTime}, текущее время {this.GetBattleTime()}");
					}

					if (UnitAppliedAbility(2, 7770074))
					{
						Finish(false, "Юнит 2 использовал абилки на юните 1, который находился в teleportDuration в " + this.GetBattleTime());
					}
				}
				else if ((_teleportCastTime + _teleportDuration + _returnTime) - this.GetBattleTime() > Sh.MathUtils.TimeTolerance)
				{
					if (this.IsInRange(leftPosition.x, _teleportStartPosition.x + 0.5, _teleportStartPosition.x - 0.5) &&
						this.IsInRange(leftPosition.y, _teleportStartPosition.y + 0.5, _teleportStartPosition.y - 0.5))
					{
						Finish(false, $"Юнит не вернулся в исходную позицию по returnTime: стартовая позиция {_teleportStartPosition}, текущая позиция {leftPosition}");
					}
					else
					{
						Finish(true);
					}
				}
				else if (this.IsInRange(leftPosition.x, _teleportStartPosition.x + 0.5, _teleportStartPosition.x - 0.5) &&
					this.IsInRange(leftPosition.y, _teleportStartPosition.y + 0.5, _teleportStartPosition.y - 0.5))
				{
					Finish(false, $"Юнит остался в пределах стартовой позици после телепорта: стартовая позиция {_teleportStartPosition}, текущая позиция {leftPosition}");
				}
			}
		}
	}
}
