/*
 * Decides whether a troop battle is over and, when a side's current wave is wiped out but it has
 * another, brings that wave in instead of ending. TryFinishBattle reads both sides from the shared
 * BattleCalculator. It then either sets battleResult and returns true, or prepares the zone,
 * advances and spawns the waves, moves the surviving side to the zone start and returns false.
 * Wins that clear a wave feed the ConsecutiveWinsCounter, and its streak is passed back to the
 * calculator.
 */
using System.Collections.Generic;
using System.Linq;
using static Sh.ServerInteraction.BattleObject.Types;
using Sh.Settings;

namespace BattleEmulation
{
	internal class TroopsBattleModeStrategy : IBattleModeStrategy
	{
		private readonly BattleCalculator _battleCalculator;
		/// <summary>
		/// One streak counter per strategy instance, created in the constructor and never replaced.
		/// </summary>
		private readonly ConsecutiveWinsCounter _consecutiveWinsCounter;

		public TroopsBattleModeStrategy(BattleCalculator battleCalculator)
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

			// While any unit on either side has a Resurrector set or is still dying, no result is
			// judged and false is returned.
			if (HasRevives(attackersActiveUnits) || HasRevives(defendersActiveUnits))
			{
				return false;
			}
			
			if (HasDying(attackersActiveUnits) || HasDying(defendersActiveUnits))
			{
				return false;
			}
			
			// An empty side counts as lost, the same as a side whose units are all dead.
			var defendersLost =
				defendersActiveUnits.Count == 0 || 
				defendersActiveUnits.All(unit => unit.IsDead());
			var attackersLost =
				attackersActiveUnits.Count == 0 ||
				attackersActiveUnits.All(unit => unit.IsDead());
			if (!attackersLost && !defendersLost)
			{
				return false;
			}

			var sidesToMove = new List<Side>();
			var attackersHasNextWave = _battleCalculator.HasNextWave(Side.ATTACKER); 
			var defendersHasNextWave = _battleCalculator.HasNextWave(Side.DEFENDER);
			// Only a double wipe with no waves left on either side ends as ALL_DEFEAT; if either
			// side still has a wave, the branches below spawn it.
			if (defendersLost && !attackersHasNextWave && attackersLost && !defendersHasNextWave)
			{
				battleResult = BattleResultType.ALL_DEFEAT;
				return true;
			}

			var moveAtZoneBegin = Side.NO_SIDE;
			// Example: defenders all dead, no next wave and attackers alive gives WIN; with a next
			// wave instead, the defenders respawn and the attackers are moved to the zone start
			// and credited.
			if (defendersLost)
			{
				if (defendersHasNextWave)
				{
					sidesToMove.Add(Side.DEFENDER);
					moveAtZoneBegin = Side.ATTACKER;
				}
				else if (!attackersLost)
				{
					battleResult = BattleResultType.WIN;
					return true;
				}
			}

			if (attackersLost)
			{
				if (attackersHasNextWave)
				{
					sidesToMove.Add(Side.ATTACKER);
					moveAtZoneBegin = Side.DEFENDER;
				}
				else if (!defendersLost)
				{
					battleResult = BattleResultType.DEFEAT;
					return true;
				}
			}

			// Не меняем дистанцию, если у обоих всех убили и обоим есть ещё поставить кого-нибудь
			if (attackersLost && attackersHasNextWave &&
				defendersLost && defendersHasNextWave)
			{
				moveAtZoneBegin = Side.NO_SIDE;	
			}
			
			// The zone is restarted with ChangeZoneBattleBegin even when moveAtZoneBegin is
			// NO_SIDE, and false keeps the battle going.
			_battleCalculator.PrepareZoneToChange(sidesToMove);
			foreach (var side in sidesToMove)
			{
				_battleCalculator.SetNextWave(side);	
			}
			_battleCalculator.SpawnTroop(sidesToMove);
			if (moveAtZoneBegin != Side.NO_SIDE)
			{
				_battleCalculator.MoveToZone(
					_battleCalculator.GetZoneNum(),
					moveAtZoneBegin);
				_consecutiveWinsCounter.HandleWin(moveAtZoneBegin);
				_battleCalculator.UpdateConsecutiveWins(
					_consecutiveWinsCounter.GetConsecutiveWins());
			}
			_battleCalculator.ChangeZoneBattleBegin(
				_battleCalculator.GetZoneNum(),
				moveAtZoneBegin);
			return false;
		}
	}
}
