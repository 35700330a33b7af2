/*
 * Decides when a waves-mode battle ends, with attackers fighting through successive defender waves
 * and moving up one zone each time a wave is wiped out. OnBattleBegin creates the timer that the
 * timeout check reads, so it must run before TryFinishBattle. On a wave change, dead initial units
 * are split by side into two dead-unit strategies, which OnFightReady flushes once.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using UnityEngine;

namespace BattleEmulation
{
    internal class WavesStrategy : IBattleModeStrategy
    {
        private readonly BattleCalculator _battleCalculator;
        private readonly BattleType _battleType;
        private readonly IDeadUnitManagementStrategy _attackerDeadUnitMovement;
        private readonly IDeadUnitManagementStrategy _defenderDeadUnitMovement;
        private bool _deadUnitsProcessed;
        private BattleTimer _battleTimer;

        public WavesStrategy(BattleCalculator battleCalculator, BattleType battleType)
        {
            _battleCalculator = battleCalculator;
            _battleType = battleType;

            // Dead attackers are teleported unless the modifiers disable it; dead defenders always
            // use delayed removal.
            _attackerDeadUnitMovement = _battleCalculator.BattleModifiers.IsDeadUnitTeleportationDisabled
                ? (IDeadUnitManagementStrategy) new DelayedDeadRemovalStrategy(_battleCalculator)
                : new TeleportDeadStrategy(_battleCalculator);

            _defenderDeadUnitMovement = new DelayedDeadRemovalStrategy(_battleCalculator);
        }

        public void OnBattleBegin()
        {
            _battleCalculator.BattleTurns.SetupWaves(0, _battleCalculator.LastWaveNum + 1, 0, _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER));

            // The length is a single duration per battle type and is not scaled by wave count; an
            // override takes precedence.
            var total = _battleCalculator.BattleModifiers.OverridenBattleTime ??
                        _battleCalculator.DataProvider.BattleData.GetBattleDurationForType(_battleType);
            _battleTimer = new BattleTimer(_battleCalculator, total);
            _battleCalculator.BattleTurns.StartTimer(total);
        }

        private bool HasRevives(IEnumerable<BattleUnit> units)
            => units.Any(unit => unit.Resurrector != null);

        private bool HasDying(IEnumerable<BattleUnit> units)
            => units.Any(unit => unit.IsDying());

        public bool TryFinishBattle(ref BattleResultType battleResult)
        {
            return CheckWinConditions(ref battleResult) || CheckTimeout(ref battleResult);
        }

        private bool CheckWinConditions(ref BattleResultType battleResult)
        {
            var defenders = _battleCalculator.GetDefenderUnits();
            var attackers = _battleCalculator.GetAttackerUnits();

            // No verdict while any unit has a Resurrector or is still dying.
            if (HasRevives(attackers) || HasRevives(defenders))
            {
                return false;
            }

            if (HasDying(attackers) || HasDying(defenders))
            {
                return false;
            }

            // hasWinner means every defender is dead, and hasLoser means every attacker is dead.
            var hasWinner = defenders.Count == 0 || defenders.All(unit => unit.IsDead());
            var hasLoser = attackers.Count == 0 || attackers.All(unit => unit.IsDead());

            // A wiped defender wave is checked first, so if both sides die at once and defenders
            // have no wave left, the result is a win.
            if (hasWinner)
            {
                if (_battleCalculator.HasNextWave(Side.SIDE_DEFENDER))
                {
                    // If no initial attacker is alive, the battle ends in defeat even though this
                    // defender wave fell; units whose Initial is false do not count.
                    if (attackers.Count == 0 || attackers.All(unit => unit.IsDead() || !unit.Initial))
                    {
                        //If we got there and there are remaining summons, then they should die imemediatly
                        _battleCalculator.ForceKillSummons();
                        battleResult = BattleResultType.DEFEAT;
                        return true;
                    }

                    var spawnTroopSides = new List<Side> {Side.SIDE_DEFENDER};

                    // Dead units are sorted before the zone shift and the spawn, so only units of
                    // the finished wave reach the strategies. The zone number then rises by one as
                    // the attackers advance.
                    _battleCalculator.PrepareZoneToChange(spawnTroopSides);
                    PrepareDeadUnitMovement();
                    _battleCalculator.SetZoneNum(_battleCalculator.GetZoneNum() + 1);
                    _battleCalculator.IncreaseWaveNum(spawnTroopSides);
                    _battleCalculator.SpawnTroops(spawnTroopSides);
                    _battleCalculator.MoveToZone(Side.SIDE_ATTACKER);
                
                    _battleCalculator.HandleWin(Side.SIDE_ATTACKER);
                    _battleCalculator.ChangeZoneBattleBegin(Side.SIDE_ATTACKER);
                    return false;
                }

                battleResult = BattleResultType.WIN;
                return true;
            }

            // Reached only while some defender is alive, so all attackers being dead is a defeat.
            if (hasLoser)
            {
                battleResult = BattleResultType.DEFEAT;
                return true;
            }

            return false;
        }

        private bool CheckTimeout(ref BattleResultType battleResult)
        {
            if (!_battleTimer.IsExpired())
                return false;

            // Running out of time yields DEFEAT here rather than mutual defeat.
            battleResult = BattleResultType.DEFEAT;
            return true;
        }

        public void OnFightReady()
        {
            // Flushes the strategies once per PrepareDeadUnitMovement call, however often fight
            // readiness is signalled.
            if (_deadUnitsProcessed)
                return;

            _deadUnitsProcessed = true;
            _attackerDeadUnitMovement.OnFightReady();
            _defenderDeadUnitMovement.OnFightReady();
        }

        public double GetFightStartDelay(int zoneNum)
        {
            return 1;
        }

        private void PrepareDeadUnitMovement()
        {
            _deadUnitsProcessed = false;

            var activeBattleUnitList = new List<BattleUnit>(_battleCalculator.GetActiveBattleUnitList());
            foreach (var unit in activeBattleUnitList)
            {
                // Only initial units that are dead or dying are stored; defenders go to delayed
                // removal and all others to the attacker strategy.
                if (!unit.Initial || (!unit.IsDead() && !unit.IsDying()))
                    continue;

                if (unit.Side == Side.SIDE_DEFENDER)
                {
                    _defenderDeadUnitMovement.StoreUnit(unit);
                }
                else
                {
                    _attackerDeadUnitMovement.StoreUnit(unit);
                }
            }
        }
    }
}
