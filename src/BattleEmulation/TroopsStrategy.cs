/*
 * Decides when a troops-mode battle ends and, between waves, shifts zones and spawns the next
 * squads. OnBattleBegin must run first, because it creates the timer that the timeout check reads.
 * Each TryFinishBattle call checks win conditions before the timeout. When a beaten side still has
 * a wave, dead initial units are sorted into two dead-unit strategies, and OnFightReady flushes
 * them once per wave change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace BattleEmulation
{
    internal class TroopsStrategy : IBattleModeStrategy
    {
        private readonly BattleCalculator _battleCalculator;
        private readonly BattleType _battleType;
        private readonly IList<Sh.ServerInteraction.BattleObject> _battleObjects;
        private readonly IDeadUnitManagementStrategy _winnerDeadUnitMovement;
        private readonly IDeadUnitManagementStrategy _loserDeadUnitMovement;
        private BattleTimer _battleTimer;
        private bool _deadUnitsProcessed;

        public TroopsStrategy(BattleCalculator battleCalculator, BattleType battleType, IList<Sh.ServerInteraction.BattleObject> objects)
        {
            _battleObjects = objects;
            _battleType = battleType;
            _battleCalculator = battleCalculator;

            // Dead units of the side that is not respawning are teleported unless the battle
            // modifiers disable it. Dead units of a respawning side always use delayed removal.
            _winnerDeadUnitMovement = _battleCalculator.BattleModifiers.IsDeadUnitTeleportationDisabled
                ? (IDeadUnitManagementStrategy) new DelayedDeadRemovalStrategy(battleCalculator)
                : new TeleportDeadStrategy(battleCalculator);

            _loserDeadUnitMovement = new DelayedDeadRemovalStrategy(_battleCalculator);
        }

        public void OnBattleBegin()
        {
            double total;
            // An override replaces the computed length outright. Otherwise the length is the
            // larger side's distinct wave count times the per-type duration: 3 attacker waves, 2
            // defender waves and 60 per wave give 180.
            if (_battleCalculator.BattleModifiers.OverridenBattleTime != null)
            {
                total = _battleCalculator.BattleModifiers.OverridenBattleTime.Value;
            }
            else
            {
                var waves = Mathf.Max(GetSquadsCount(_battleObjects, Side.SIDE_ATTACKER), GetSquadsCount(_battleObjects, Side.SIDE_DEFENDER));
                var delay = _battleCalculator.DataProvider.BattleData.GetBattleDurationForType(_battleType);
                total = waves * delay;
            }

            _battleTimer = new BattleTimer(_battleCalculator, total);
            _battleCalculator.BattleTurns.StartTimer(total);
        }

        private static int GetSquadsCount(IList<Sh.ServerInteraction.BattleObject> objects, Side side)
        {
            // Counts distinct wave numbers among this side's objects that carry a unit, so several
            // objects in one wave count once.
            return objects.Where(o => o.Side == side && o.HasUnit)
                .Select(o => o.WaveNum)
                .Distinct().Count();
        }

        private bool HasRevives(IEnumerable<BattleUnit> units) 
            => units.Any(unit => unit.Resurrector != null);

        private bool HasDying(IEnumerable<BattleUnit> units) 
            => units.Any(unit => unit.IsDying());

        public bool TryFinishBattle(ref BattleResultType battleResult)
        {
            // Win conditions are checked first, so a battle decided at the moment the timer
            // expires gets its real result rather than a timeout.
            return CheckWinConditions(ref battleResult) || CheckTimeout(ref battleResult);
        }

        private bool CheckTimeout(ref BattleResultType battleResult)
        {
            if (!_battleTimer.IsExpired())
                return false;

            // A timeout in this mode is a defeat for both sides.
            battleResult = BattleResultType.ALL_DEFEAT;
            return true;
        }

        private bool CheckWinConditions(ref BattleResultType battleResult)
        {
            var defenders = _battleCalculator.GetDefenderUnits();
            var attackers = _battleCalculator.GetAttackerUnits();

            // No verdict while any unit on either side has a Resurrector or is still dying; the
            // check waits for those units to settle.
            if (HasRevives(attackers) || HasRevives(defenders))
            {
                return false;
            }

            if (HasDying(attackers) || HasDying(defenders))
            {
                return false;
            }

            // hasWinner means every defender is dead and hasLoser means every attacker is dead; if
            // neither holds, the fight goes on.
            var hasWinner = defenders.Count == 0 || defenders.All(unit => unit.IsDead());
            var hasLoser = attackers.Count == 0 || attackers.All(unit => unit.IsDead());
            if (!hasLoser && !hasWinner)
            {
                return false;
            }

            var spawnTroopSides = new List<Side>();

            var hasAttackerWave = _battleCalculator.HasNextWave(Side.SIDE_ATTACKER);
            var hasDefenderWave = _battleCalculator.HasNextWave(Side.SIDE_DEFENDER);

            // Re-evaluated more loosely: units whose Initial is false no longer keep a side alive.
            // So once all attackers are dead, defenders left with only non-initial units also
            // count as beaten.
            hasWinner = defenders.Count == 0 || defenders.All(unit => unit.IsDead() || !unit.Initial);
            hasLoser = attackers.Count == 0 || attackers.All(unit => unit.IsDead() || !unit.Initial);

            // Both sides are beaten and neither has a wave left, so it is mutual defeat rather
            // than a win for either side.
            if (hasWinner && !hasDefenderWave && hasLoser && !hasAttackerWave)
            {
                battleResult = BattleResultType.ALL_DEFEAT;
                return true;
            }

            var moveToZoneSide = Side.SIDE_NONE;
            if (hasWinner)
            {
                if (hasDefenderWave)
                {
                    spawnTroopSides.Add(Side.SIDE_DEFENDER);
                    moveToZoneSide = Side.SIDE_ATTACKER;
                }
                else
                {
                    battleResult = BattleResultType.WIN;
                    return true;
                }
            }

            if (hasLoser)
            {
                if (hasAttackerWave)
                {
                    spawnTroopSides.Add(Side.SIDE_ATTACKER);
                    moveToZoneSide = Side.SIDE_DEFENDER;
                }
                else
                {
                    battleResult = BattleResultType.DEFEAT;
                    return true;
                }
            }

            // When both sides are beaten and both still have waves, both respawn and neither
            // advances, so the zone stays the same.
            if (hasLoser && hasWinner)
            {
                moveToZoneSide = Side.SIDE_NONE;
            }

            // Dead units are sorted before SpawnTroops, so only units of the finished wave go into
            // the dead-unit strategies.
            _battleCalculator.PrepareZoneToChange(spawnTroopSides);
            PrepareDeadUnitMovement(spawnTroopSides);

            if (moveToZoneSide != Side.SIDE_NONE)
            {
                // Attackers advancing move the zone number up by one, so zone 2 becomes 3;
                // defenders advancing move it down by one.
                var zoneNum = _battleCalculator.GetZoneNum() + (moveToZoneSide == Side.SIDE_ATTACKER ? 1 : -1);
                _battleCalculator.SetZoneNum(zoneNum);
            }

            _battleCalculator.IncreaseWaveNum(spawnTroopSides);
            _battleCalculator.SpawnTroops(spawnTroopSides);

            if (moveToZoneSide != Side.SIDE_NONE)
            {
                _battleCalculator.MoveToZone(moveToZoneSide);
            }

            _battleCalculator.HandleWin(moveToZoneSide);
            _battleCalculator.ChangeZoneBattleBegin(moveToZoneSide);

            return false;
        }

        public void OnFightReady()
        {
            // Runs the dead-unit strategies only once after each PrepareDeadUnitMovement, however
            // many times fight readiness is signalled.
            if (_deadUnitsProcessed)
                return;

            _deadUnitsProcessed = true;
            _winnerDeadUnitMovement.OnFightReady();
            _loserDeadUnitMovement.OnFightReady();
        }

        public double GetFightStartDelay(int zoneNum)
        {
            return 1;
        }

        private void PrepareDeadUnitMovement(List<Side> spawnTroopSides)
        {
            _deadUnitsProcessed = false;
        
            var activeBattleUnitList = new List<BattleUnit>(_battleCalculator.GetActiveBattleUnitList());
            foreach (var unit in activeBattleUnitList)
            {
                // Only initial units that are dead or dying are sorted; living units and
                // non-initial ones are skipped.
                if (!unit.Initial || (!unit.IsDead() && !unit.IsDying()))
                    continue;
            
                // Units of a respawning side go to delayed removal, and the other side's units go
                // to the winner strategy.
                if (spawnTroopSides.Contains(unit.Side))
                {
                    _loserDeadUnitMovement.StoreUnit(unit);
                }
                else
                {
                    _winnerDeadUnitMovement.StoreUnit(unit);
                }
            }
        }
    }
}
