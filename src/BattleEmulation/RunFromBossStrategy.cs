/*
 * Mirrors the chase mode with the roles reversed: the attackers retreat through zones in
 * decreasing zone order while the boss follows. When a wave timer expires, defenders are killed.
 * If another wave is configured, the next zone's defenders spawn, attackers are moved there
 * keeping reversed positions, and half a second later the boss moves 20 units along -x and a new
 * timer starts. With no wave left, attackers run to the zone's reverse right border, and the
 * battle is won once all movement stops.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    internal class RunFromBossStrategy : BaseBossBattleModeStrategy
    {
        private readonly IList<BossWave> _waves;
        private BattleTimer _battleTimer;
        /// <summary>
        /// Battle time from which MoveBossToNextZone may move the boss; ChangeZone sets it to half
        /// a second later.
        /// </summary>
        private double _bossStartMoveTime;

        private class BossWave
        {
            public int WaveNum { get; private set; }
            public double Duration { get; private set; }

            public BossWave(int waveNum, double duration)
            {
                WaveNum = waveNum;
                Duration = duration;
            }
        }

        public RunFromBossStrategy(BattleCalculator battleCalculator, int bossId, BossWithWaveDurations settings) :
            base(battleCalculator, bossId, true)
        {
            _waves = new List<BossWave>();
            for (var i = 0; i < settings.WaveDurationsList.Count; i++)
            {
                _waves.Add(new BossWave(i, settings.WaveDurationsList[i]));
            }
        }

        public override void OnBattleBegin()
        {
            base.OnBattleBegin();

            var waveNum = _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER);
            var wave = _waves.First(z => z.WaveNum == waveNum);
            _battleCalculator.BattleTurns.SetupWaves(0, _waves.Count, 0, waveNum);
            _battleTimer = new BattleTimer(_battleCalculator, wave.Duration);
            _battleCalculator.BattleTurns.StartTimer(wave.Duration);

            _actions = CreateFightActions();
        }

        private ActionCollection CreateFightActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(CheckIfTimerExpired).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDied);
        }

        private ActionCollection CreateNextWaveActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDiedOrOnlySummonsLeft).
                Add(ChangeZone);
        }
        
        private ActionCollection CreateRunAwayActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDied).
                Add(RunAway);
        }

        private ActionCollection CreateMoveBossActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDied).
                Add(MoveBossToNextZone);
        }

        private ActionCollection CreateWaitForEndActions()
        {
            return new ActionCollection().
                Add(WinOnUnitsRanAway);
        }

        /*Actions*/
        private ActionResult CheckIfTimerExpired()
        {
            if (_battleTimer.IsExpired())
            {
                KillUnitsOnSide(Side.SIDE_DEFENDER);
                _battleCalculator.SetUnitIgnored(_boss, true);

                _battleCalculator.GetAttackerUnits().ForEach(u => u.DropAttackTarget());


                // Looks for wave current+1; if none is configured, the attackers run away instead
                // of fighting another wave.
                var hasWave = _waves.FirstOrDefault(z => z.WaveNum == _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER) + 1) != null;

                _actions = hasWave ? CreateNextWaveActions() : CreateRunAwayActions();
                return ActionResult.AbortChecks;
            }

            return ActionResult.ContinueChecks;
        }

        private ActionResult ChangeZone()
        {
            var sides = new List<Side> { Side.SIDE_DEFENDER };

            _battleCalculator.PrepareZoneToChange(sides);
            PrepareDeadUnitMovement();

            // Zones are numbered downward in this mode, so the next zone is the current zone minus
            // one.
            _battleCalculator.SetZoneNum(_battleCalculator.GetZoneNum() - 1);

            _battleCalculator.IncreaseWaveNum(sides);
            _battleCalculator.SpawnTroops(sides);

            // Defenders are spawned for the new wave before attackers are moved and the win is
            // recorded.
            _battleCalculator.MoveToZone(Side.SIDE_ATTACKER, BattleCalculator.MoveToZoneStrategy.ReverseKeepPosition);

            _battleCalculator.HandleWin(Side.SIDE_ATTACKER);
            
            _battleCalculator.ChangeZoneBattleBegin(Side.SIDE_ATTACKER);

            // Unlike the chase mode, the boss is re-enabled here, before it starts moving to the
            // new zone.
            _battleCalculator.SetUnitIgnored(_boss, false);

            _bossStartMoveTime = _battleCalculator.BattleTime + 0.5;
            _actions = CreateMoveBossActions();
            return ActionResult.AbortChecks;
        }
        
        /// <summary>
        /// Changes to the lower zone without raising the wave or spawning troops, then sends
        /// attackers to that zone's reverse right border and waits for the battle to end.
        /// </summary>
        private ActionResult RunAway()
        {
            var sides = new List<Side> { Side.SIDE_DEFENDER };

            _battleCalculator.PrepareZoneToChange(sides);

            _battleCalculator.SetZoneNum(_battleCalculator.GetZoneNum() - 1);

            _battleCalculator.MoveToZone(Side.SIDE_ATTACKER, BattleCalculator.MoveToZoneStrategy.ReverseRightBorder);
            _battleCalculator.WaitForEndBattle();

            _actions = CreateWaitForEndActions();
            return ActionResult.AbortChecks;
        }

        private ActionResult MoveBossToNextZone()
        {
            // Aborts every pass until the half-second delay has passed within
            // MathUtils.TimeTolerance.
            if (_bossStartMoveTime - _battleCalculator.BattleTime > MathUtils.TimeTolerance)
                return ActionResult.AbortChecks;

            // Moves the boss 20 units along -x, toward the lower-numbered zone.
            var destination = new Vector2d(_boss.CurPos.x - 20.0, _boss.CurPos.y);

            _boss.StopMovement();
            _battleCalculator.MoveUnitOnZoneChange(_boss, destination);

            // First throws if the current defender wave has no configured duration; the timer end
            // time is absolute, i.e. now plus that duration.
            var waveDuration = _waves.First(w => w.WaveNum ==
                                                _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER)).Duration;
            var battleEndTime = _battleCalculator.BattleTime + waveDuration;
            _battleTimer.Reset(battleEndTime);
            _battleCalculator.BattleTurns.StartTimer(battleEndTime);

            _actions = CreateFightActions();
            return ActionResult.AbortChecks;
        }

        private ActionResult WinOnUnitsRanAway()
        {
            // The win is returned only after no unit is moving, so the attackers finish their run
            // first.
            if (_battleCalculator.IsAnyUnitMoving())
                return ActionResult.AbortChecks;

            _battleCalculator.SetUnitIgnored(_boss, false);
            return ActionResult.BattleWin;
        }
    }
}
