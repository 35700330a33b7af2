/*
 * Decides whether a wave battle is over; only the defenders get further waves. TryFinishBattle
 * waits while any unit is dying or has a Resurrector, then checks the defenders before the
 * attackers. A wiped defender wave is replaced through the shared BattleCalculator, and the
 * attackers are moved to the zone start and credited with a win. Defenders with no wave left give
 * WIN, and wiped attackers give DEFEAT.
 */
using System.Collections.Generic;
using System.Linq;
using static Sh.ServerInteraction.BattleObject.Types;
using Sh.Settings;

namespace BattleEmulation
{
	internal class WavesBattleModeStrategy : IBattleModeStrategy
	{
		private readonly BattleCalculator _battleCalculator;
		private readonly ConsecutiveWinsCounter _consecutiveWinsCounter;

		public WavesBattleModeStrategy(BattleCalculator battleCalculator)
		{
			_battleCalculator = battleCalculator;
			_consecutiveWinsCounter = new ConsecutiveWinsCounter();
		}

		public bool ShouldProcessUnit(BattleUnit unit)
		{
			return true;
		}
		
		private bool HasRevives(IEnumerable<BattleUnit> units)
		{
			return units.Any(unit => unit.Resurrector != null);
		}

		private bool HasDying(IEnumerable<BattleUnit> units)
		{
			return units.Any(unit => unit.IsDying()); 
		}

		public bool TryFinishBattle(ref BattleResultType battleResult)
		{
			var defendersActiveUnits = _battleCalculator.GetDefenderUnits();
			var attackersActiveUnits = _battleCalculator.GetAttackerUnits();
			
			if (HasRevives(attackersActiveUnits) || HasRevives(defendersActiveUnits))
			{
				return false;
			}
			
			if (HasDying(attackersActiveUnits) || HasDying(defendersActiveUnits))
			{
				return false;
			}
			
			// Because the defenders are checked first, a round in which both sides are wiped and
			// the defenders have no wave left ends as WIN, not DEFEAT.
			if (defendersActiveUnits.Count == 0 || defendersActiveUnits.All(unit => unit.IsDead()))
			{
				if (_battleCalculator.HasNextWave(Side.DEFENDER))
				{
					// defenders have next wave, battle continues
					_battleCalculator.PrepareZoneToChange(Side.DEFENDER);
					_battleCalculator.SetNextWave(Side.DEFENDER);
					_battleCalculator.SpawnTroop(Side.DEFENDER);

					// The surviving attackers move to the start of the current zone and get the
					// win credited before the zone battle restarts.
					_battleCalculator.MoveToZone(_battleCalculator.GetZoneNum(), Side.ATTACKER);
					_consecutiveWinsCounter.HandleWin(Side.ATTACKER);
					_battleCalculator.UpdateConsecutiveWins(_consecutiveWinsCounter.GetConsecutiveWins());
					_battleCalculator.ChangeZoneBattleBegin(_battleCalculator.GetZoneNum(), Side.ATTACKER);
					return false;
				}
				
				battleResult = BattleResultType.WIN;
				return true;
			}

			// There is no next-wave check for attackers, so a wiped attacker side ends the battle
			// at once.
			if (attackersActiveUnits.Count == 0 || attackersActiveUnits.All(unit => unit.IsDead()))
			{
				// attackers can't fight anymore, it's defeat!
				battleResult = BattleResultType.DEFEAT;
				return true;
			}

			return false;
		}
	}
}
