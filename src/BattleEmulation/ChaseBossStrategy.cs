/*
 * Runs a boss fight in which the boss flees forward through zones each time a wave timer expires.
 * It works as a state machine: the inherited _actions list is swapped between phases, and every
 * action either returns AbortChecks to end the current pass, ContinueChecks to let the next action
 * run, or a final result. After a timeout, if another wave is configured, the boss moves 20 units
 * along +x and, half a second later, defenders respawn in the next zone and a fresh timer starts.
 * If no wave is left, the boss runs into the following zone and, once all movement stops, the
 * battle ends in defeat.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    internal class ChaseBossStrategy : BaseBossBattleModeStrategy
    {
        /// <summary>
        /// One entry per configured duration, with WaveNum equal to its list index, so wave numbers
        /// must fall within 0..Count-1 to be found.
        /// </summary>
        private readonly IList<BossWave> _waves;
        private BattleTimer _battleTimer;
        /// <summary>
        /// Battle time from which MoveUnitsToNextZone may switch zones; ChangeZone sets it to half
        /// a second after the boss starts moving.
        /// </summary>
        private double _unitsStartMoveTime;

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

        public ChaseBossStrategy(BattleCalculator battleCalculator, int bossId, BossWithWaveDurations settings) :
            base(battleCalculator, bossId, false)
        {
            _waves = new List<BossWave>();
            for (var i = 0; i < settings.WaveDurationsList.Count; i++)
            {
                // For example, durations [60, 45] yield wave 0 lasting 60 and wave 1 lasting 45.
                _waves.Add(new BossWave(i, settings.WaveDurationsList[i]));
            }
        }

        public override void OnBattleBegin()
        {
            base.OnBattleBegin();

            var waveNum = _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER);
            // First throws if the defender's current wave number has no configured duration, so
            // the settings must cover the starting wave.
            var wave = _waves.First(z => z.WaveNum == waveNum);
            _battleCalculator.BattleTurns.SetupWaves(0, _waves.Count, 0, waveNum);
            _battleTimer = new BattleTimer(_battleCalculator, wave.Duration);
            _battleCalculator.BattleTurns.StartTimer(wave.Duration);

            // In each phase WinIfBossIsDead is listed ahead of the other checks, and the fight
            // phase adds the wave timer check before the loss checks.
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

        /// <summary>
        /// Used after a timeout when another wave exists; here the loss check also covers attackers
        /// left with only summons, and ChangeZone is listed last.
        /// </summary>
        private ActionCollection CreateNextWaveActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDiedOrOnlySummonsLeft).
                Add(ChangeZone);
        }

        private ActionCollection CreateMoveUnitsActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDied).
                Add(MoveUnitsToNextZone);
        }

        private ActionCollection CreateBossRanAwayActions()
        {
            return new ActionCollection().
                Add(WinIfBossIsDead).
                Add(WaitIfHasDyingOrRevives).
                Add(LoseIfAttackersDied).
                Add(BossRunAway);
        }

        private ActionCollection CreateWaitForEndActions()
        {
            return new ActionCollection().
                Add(LoseOnBossRanAway);
        }

        /*Actions*/
        private ActionResult LoseOnBossRanAway()
        {
            // Aborting keeps the battle running until no unit, including the fleeing boss, is
            // still moving; only then is the boss un-ignored and defeat returned.
            if (_battleCalculator.IsAnyUnitMoving())
                return ActionResult.AbortChecks;

            _battleCalculator.SetUnitIgnored(_boss, false);
            return ActionResult.BattleDefeat;
        }

        private ActionResult CheckIfTimerExpired()
        {
            // On expiry the defender side is killed, the boss is marked ignored, and attackers
            // drop their targets before the next phase is chosen.
            if (_battleTimer.IsExpired())
            {
                KillUnitsOnSide(Side.SIDE_DEFENDER);
                _battleCalculator.SetUnitIgnored(_boss, true);

                _battleCalculator.GetAttackerUnits().ForEach(u => u.DropAttackTarget());

                // Looks for wave current+1; with three durations and current wave 2 none exists,
                // so the run-away phase is chosen.
                var hasWave = _waves.FirstOrDefault(z => z.WaveNum == _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER) + 1) != null;

                _actions = hasWave ? CreateNextWaveActions() : CreateBossRanAwayActions();
                return ActionResult.AbortChecks;
            }

            return ActionResult.ContinueChecks;
        }

        private ActionResult ChangeZone()
        {
            // Sends the boss 20 units along +x from where it stands.
            var destination = new Vector2d(_boss.CurPos.x + 20.0, _boss.CurPos.y);

            _boss.StopMovement();
            _battleCalculator.MoveUnitOnZoneChange(_boss, destination);

            // Gives the boss a half-second head start before MoveUnitsToNextZone changes the zone.
            _unitsStartMoveTime = _battleCalculator.BattleTime + 0.5;
            _actions = CreateMoveUnitsActions();
            return ActionResult.AbortChecks;
        }

        private ActionResult MoveUnitsToNextZone()
        {
            // Aborts every pass until BattleTime reaches the start time within
            // MathUtils.TimeTolerance; for example, a start of 10.5 at BattleTime 10.0 keeps
            // waiting.
            if (_unitsStartMoveTime - _battleCalculator.BattleTime > MathUtils.TimeTolerance)
                return ActionResult.AbortChecks;

            var sides = new List<Side> { Side.SIDE_DEFENDER };

            _battleCalculator.PrepareZoneToChange(sides);
            PrepareDeadUnitMovement();

            // The zone is prepared and dead-unit movement set up before the zone number increases,
            // and the wave number rises before SpawnTroops so the new wave's defenders spawn.
            _battleCalculator.SetZoneNum(_battleCalculator.GetZoneNum() + 1);

            _battleCalculator.IncreaseWaveNum(sides);
            _battleCalculator.SpawnTroops(sides);

            _battleCalculator.HandleWin(Side.SIDE_ATTACKER);

            _battleCalculator.MoveToZone(Side.SIDE_ATTACKER, BattleCalculator.MoveToZoneStrategy.KeepPosition);
            _battleCalculator.ChangeZoneBattleBegin(Side.SIDE_ATTACKER);

            // The new end time is absolute; for example, BattleTime 72 with a 45-second wave ends
            // at 117.
            var waveDuration = _waves.First(w => w.WaveNum ==
                                                _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER)).Duration;
            var battleEndTime = _battleCalculator.BattleTime + waveDuration;
            _battleTimer.Reset(battleEndTime);
            _battleCalculator.BattleTurns.StartTimer(battleEndTime);

            // The boss has been ignored since the timeout and is re-enabled only once the new zone
            // is set up.
            _battleCalculator.SetUnitIgnored(_boss, false);

            _actions = CreateFightActions();
            return ActionResult.AbortChecks;
        }

        private ActionResult BossRunAway()
        {
            // Target is 5 units past the x offset of the zone after the current one, at the boss's
            // present y.
            var destination = new Vector2d(_battleCalculator.GetLocationOffset(_battleCalculator.GetZoneNum() + 1).x + 5,
                _boss.CurPos.y);

            _boss.StopMovement();
            _battleCalculator.MoveUnitOnZoneChange(_boss, destination);

            // From here on only LoseOnBossRanAway runs, so this phase no longer checks for boss
            // death.
            _actions = CreateWaitForEndActions();
            _battleCalculator.WaitForEndBattle();
            return ActionResult.AbortChecks;
        }
    }
}
