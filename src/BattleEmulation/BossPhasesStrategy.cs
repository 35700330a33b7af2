/*
 * Runs a boss fight in phases, where each health trigger in the settings ends one defender wave
 * and the last phase has no trigger. OnBattleBegin sets up the waves, the battle timer and the
 * fight checks. The strategy then swaps _actions through a cycle: fight checks; next-wave checks
 * once the boss falls below its trigger; move-units checks after the boss is moved; and fight
 * checks again once the next zone starts. All stages share the boss, the timer, the current and
 * next phase, and the scheduled move time.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    internal class BossPhasesStrategy : BaseBossBattleModeStrategy
    {
        private readonly BattleType _battleType;

        private readonly IList<BossPhase> _phases;
        private readonly int? _battleDuration;

        // strategy data
        private BattleTimer _battleTimer;
        private BossPhase _currentPhase;
        private BossPhase _nextPhase;
        private double _unitsStartMoveTime;

        /// <summary>
        /// N health triggers give N+1 phases with waves 0..N. For example, triggers [0.6, 0.3] give
        /// wave 0 ending at 0.6, wave 1 ending at 0.3, and wave 2 with no trigger.
        /// </summary>
        public BossPhasesStrategy(BattleCalculator battleCalculator, int bossId, BossWithHealthPhases settings, BattleType battleType)
            : base(battleCalculator, bossId, false)
        {
            _battleType = battleType;
            _battleDuration = settings.HasBattleDuration
                ? settings.BattleDuration
                : (int?) null;

            _phases = new List<BossPhase>();

            for (var i = 0; i < settings.HealthTriggersList.Count; ++i)
                _phases.Add(new BossPhase(waveNum: i, healthTrigger: settings.HealthTriggersList[i]));

            _phases.Add(new BossPhase(settings.HealthTriggersList.Count));
        }

        /// <summary>
        /// The base call comes first because the phase checks read _boss. UpdatePhases then picks
        /// the phase from the defender wave, and First throws if no phase has that wave number.
        /// </summary>
        public override void OnBattleBegin()
        {
            base.OnBattleBegin();

            UpdatePhases();

            int startWave = _currentPhase.WaveNum;
            int totalAttackerWaves = _phases.Count;

            // The number of phases is passed as the total wave count, and the current phase's wave
            // as the starting wave.
            _battleCalculator.BattleTurns.SetupWaves(0, totalAttackerWaves, 0, startWave);

            double duration;

            // Duration precedence is the modifier's OverridenBattleTime, then the duration from
            // the boss settings, then the data provider's default for the battle type.
            if (_battleDuration != null)
                duration = _battleDuration.Value;
            else
                duration = _battleCalculator.DataProvider.BattleData.GetBattleDurationForType(_battleType);

            if (_battleCalculator.BattleModifiers.OverridenBattleTime != null)
                duration = _battleCalculator.BattleModifiers.OverridenBattleTime.Value;

            // The calculator itself serves as the timer's time provider.
            _battleTimer = new BattleTimer(_battleCalculator, duration);
            _battleCalculator.BattleTurns.StartTimer(duration);

            _actions = CreateFightActions();
        }

        /// <summary>
        /// On the last phase _nextPhase is null, which stops CheckForPhaseChange from starting
        /// another transition.
        /// </summary>
        void UpdatePhases()
        {
            var waveNum = _battleCalculator.GetCurrentWaveNum(Side.SIDE_DEFENDER);
            _currentPhase = _phases.First(w => w.WaveNum == waveNum);
            _nextPhase = _phases.FirstOrDefault(w => w.WaveNum == waveNum + 1);
        }

        ActionCollection CreateFightActions()
        {
            // WaitForFight aborts the whole pass until the calculator is in Fight state. The
            // boss-death check runs before the timer check, so a boss that dies on the tick the
            // timer expires still gives a win.
            return new ActionCollection()
                .Add(WaitForFight)
                .Add(WinIfBossIsDead)
                .Add(LoseIfTimerExpired)
                .Add(CheckForPhaseChange)
                .Add(WaitIfHasDyingOrRevives)
                .Add(LoseIfAttackersDied);
        }

        ActionCollection CreateNextWaveActions()
        {
            // Checks used while the boss is ignored between phases. The attackers lose here if
            // only summons remain, and ChangePhase runs only when every earlier check continues.
            return new ActionCollection()
                .Add(WinIfBossIsDead)
                .Add(LoseIfTimerExpired)
                .Add(WaitIfHasDyingOrRevives)
                .Add(LoseIfAttackersDiedOrOnlySummonsLeft)
                .Add(ChangePhase);
        }

        ActionCollection CreateMoveUnitsActions()
        {
            // Runs the usual end checks while the boss has been moved, and MoveUnitsToNextZone
            // keeps aborting until the scheduled start time.
            return new ActionCollection()
                .Add(WinIfBossIsDead)
                .Add(LoseIfTimerExpired)
                .Add(WaitIfHasDyingOrRevives)
                .Add(LoseIfAttackersDied)
                .Add(MoveUnitsToNextZone);
        }

        private ActionResult WaitForFight()
        {
            if (_battleCalculator.State != BattleCalculator.BattleState.Fight)
                return ActionResult.AbortChecks;

            return ActionResult.ContinueChecks;
        }

        private ActionResult LoseIfTimerExpired()
        {
            if (_battleTimer.IsExpired())
                return ActionResult.BattleDefeat;

            return ActionResult.ContinueChecks;
        }

        /// <summary>
        /// Example: with a trigger of 0.5 and a boss at 400 of 1000 health, the ratio 0.4 is no
        /// more than 0.5, so the transition starts. A dying boss, or the final phase, never
        /// transitions.
        /// </summary>
        private ActionResult CheckForPhaseChange()
        {
            if (_currentPhase.HasHealthTrigger)
            {
                var healthAtTrigger = _currentPhase.HealthTrigger;

                if (_nextPhase != null && !_boss.IsDying() && healthAtTrigger != null &&
                             _boss.GetCurStat(UnitStat.HEALTH)/_boss.MaxHealth <= healthAtTrigger)
                {
                    // prepare for zone transition (kill defenders)
                    KillUnitsOnSide(Side.SIDE_DEFENDER);
                    // The boss is made ignored and every attacker drops its current target before
                    // the checks switch to the next-wave stage.
                    _battleCalculator.SetUnitIgnored(_boss, true);
                    _battleCalculator.GetAttackerUnits().ForEach(u => u.DropAttackTarget());
                    _actions = CreateNextWaveActions();

                    return ActionResult.AbortChecks;
                }
            }

            return ActionResult.ContinueChecks;
        }

        /// <summary>
        /// Moves the boss 20 units along x through the zone-change move, then schedules the rest of
        /// the units to move 0.5 battle seconds later.
        /// </summary>
        private ActionResult ChangePhase()
        {
            var newPos = new Vector2d(_boss.CurPos.x + 20d, _boss.CurPos.y);
            _boss.StopMovement();
            _battleCalculator.MoveUnitOnZoneChange(_boss, newPos);

            _unitsStartMoveTime = _battleCalculator.BattleTime + 0.5;
            _actions = CreateMoveUnitsActions();

            return ActionResult.AbortChecks;
        }

        private ActionResult MoveUnitsToNextZone()
        {
            // Waits until the scheduled time, with the same tolerance as BattleTimer.
            if (_unitsStartMoveTime - _battleCalculator.BattleTime > MathUtils.TimeTolerance)
                return ActionResult.AbortChecks;

            // move to zone
            var processSides = new List<Side> {Side.SIDE_DEFENDER};
            // Only the defender side gets a new zone and wave. Dead initial units are stored
            // before new troops spawn, and the attackers keep their positions while moving into
            // the next zone.
            _battleCalculator.PrepareZoneToChange(processSides);
            PrepareDeadUnitMovement();

            _battleCalculator.SetZoneNum(_battleCalculator.GetZoneNum() + 1);
            _battleCalculator.IncreaseWaveNum(processSides);
            _battleCalculator.SpawnTroops(processSides);
            _battleCalculator.MoveToZone(Side.SIDE_ATTACKER, BattleCalculator.MoveToZoneStrategy.KeepPosition);
            _battleCalculator.HandleWin(Side.SIDE_ATTACKER);

            _battleCalculator.ChangeZoneBattleBegin(Side.SIDE_ATTACKER);

            // After the zone change the boss refreshes its abilities and becomes targetable again.
            // The phases are then reread from the defender wave that IncreaseWaveNum advanced, and
            // the fight checks are restored.
            _boss.UpdateAbilitiesList();
            _battleCalculator.SetUnitIgnored(_boss, false);
            UpdatePhases();
            _actions = CreateFightActions();

            return ActionResult.AbortChecks;
        }

        /// <summary>
        /// Pairs a defender wave number with the boss health ratio at which that wave ends;
        /// HealthTrigger is null for the final phase.
        /// </summary>
        class BossPhase
        {
            public BossPhase(int waveNum, double? healthTrigger = null)
            {
                WaveNum = waveNum;
                HealthTrigger = healthTrigger;
            }

            public int WaveNum { get; private set; }
            public double? HealthTrigger { get; private set; }
            public bool HasHealthTrigger => HealthTrigger.HasValue;
        }
    }
}
