/*
 * Runs a teleport effect on a unit as a small state machine driven by repeated Process calls, with
 * Stop and Abort landing the unit. Init picks one of two strategies: a one-way teleport, or one
 * that goes out and comes back after the entry's return duration. Both share TryStartTeleport to
 * pick a free destination and begin moving, TeleportBegin to mark the unit as teleporting, and
 * TeleportDone to place it and reset its state. Timing rests on the effect's end time: each
 * waiting state does nothing until the battle clock reaches it, then moves on.
 */
using Sh;
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
    public class BattleAbilityTeleport : BattleUnitAbility
    {
        /// <summary>
        /// Chosen once in Init and never replaced; every Process, Stop and Abort call goes through
        /// it.
        /// </summary>
        private TeleportProcessorStrategy _teleportProcessor;

        public override void Init(BattleObject battleObject, BattleCalculator battleCalculator,
            BattleEffectAbility battleEffectAbility)
        {
            base.Init(battleObject, battleCalculator, battleEffectAbility);
            // Init must run before Process, since the strategy is built here and its constructor
            // reads the ability's teleport extension.
            TeleportAbilityEntry teleportAbilityEntry =
                _battleEffectAbility.AbilityData.AbilityEntry.GetExtension<TeleportAbilityEntry>(TeleportAbilityEntry
                    .Ext);

            // A return duration counts only if it is set and above float.Epsilon; zero or an unset
            // value gives the one-way strategy.
            if (teleportAbilityEntry.HasReturnDuration && teleportAbilityEntry.ReturnDuration > float.Epsilon)
            {
                _teleportProcessor = new ReturningTeleportProcessorStrategy(this);
            }
            else
            {
                _teleportProcessor = new RegularTeleportProcessorStrategy(this);
            }
        }

        public override bool Process()
        {
            return _teleportProcessor.Process();
        }

        public override void Stop()
        {
            // Once the effect is stopped, a second Stop does not move the unit or apply the effect
            // again.
            if (_battleEffectAbility.Stopped)
            {
                return;
            }

            // The strategy lands the unit first, then the effect is applied and its end time
            // pulled to the current battle time before the base stop runs.
            _teleportProcessor.Stop();

            _battleEffectAbility.Apply();
            _battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
            base.Stop();
        }

        public override void Abort()
        {
            if (_battleEffectAbility.Stopped)
            {
                return;
            }

            // Same order as Stop, but the strategy leaves the unit where it stands instead of
            // moving it to a destination.
            _teleportProcessor.Abort();
            _battleEffectAbility.Apply();
            _battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
            base.Abort();
        }

        /// <summary>
        /// Shared teleport steps; subclasses only decide when to call them from Process.
        /// _targetTeleportPos holds a destination only after _hasTargetTeleportPos has been set by
        /// a successful TryStartTeleport.
        /// </summary>
        private abstract class TeleportProcessorStrategy
        {
            protected readonly BattleAbilityTeleport _teleport;
            protected readonly TeleportAbility _teleportAbility;
            protected readonly double _teleportDuration;
            protected Vector2d _targetTeleportPos;
            private bool _hasTargetTeleportPos;

            protected TeleportProcessorStrategy(BattleAbilityTeleport teleport)
            {
                _teleport = teleport;
                _teleportAbility =
                    _teleport._battleEffectAbility.AbilityData.Ability.GetExtension<TeleportAbility>(TeleportAbility
                        .Ext);
                _teleportDuration = _teleportAbility.TeleportDuration;
            }

            public abstract bool Process();

            /// <summary>
            /// Returns false, with no state changed, when no target settings yield a target or no
            /// free spot is found around any of them; otherwise stores the destination, starts the
            /// teleport and fires ON_ABILITY_USE activations.
            /// </summary>
            protected bool TryStartTeleport()
            {
                Ability ability = _teleport._battleEffectAbility.AbilityData.Ability;
                AbilityEntry entry = _teleport._battleEffectAbility.AbilityData.AbilityEntry;
                TeleportAbility teleportAbility = ability.GetExtension<TeleportAbility>(TeleportAbility.Ext);

                List<BattleTarget> targets = new List<BattleTarget>();
                // Each target settings entry contributes at most one target; a null result is
                // dropped.
                foreach (TargetSettings targetSettings in teleportAbility.TargetSettingsList)
                {
                    BattleTarget target = BattleTargetingHelper.FindTargetByTargetSettings(_teleport._battleCalculator,
                        targetSettings, _teleport._unit, null, null,
                        ability.Distance, ability, entry, false);

                    if (target != null) targets.Add(target);
                }

                if (targets.Count == 0)
                {
                    return false;
                }

                List<Vector2d> freeTargetPositionList = new List<Vector2d>();
                foreach (BattleTarget target in targets)
                {
                    Vector2d targetPos;
                    if (target.TargetObject != null)
                    {
                        // Direction is 0 when the unit's x is at most the target object's x and
                        // 180 when it is greater; the value is passed to the free-spot search.
                        var direction = _teleport._unit.CurPos.x <= target.TargetObject.CurPos.x ? 0d : 180d;
                        if (_teleport._battleCalculator.TryGetFreePosAround(_teleport._unit.Id,
                            target.TargetObject.CurPos, _teleport._unit.Radius, teleportAbility.TargetArea, direction, out targetPos))
                        {
                            freeTargetPositionList.Add(targetPos);
                        }
                    }
                    else if (_teleport._battleCalculator.TryGetFreePosAround(_teleport._unit.Id, target.TargetPos,
                        _teleport._unit.Radius, teleportAbility.TargetArea, 0, out targetPos))
                    {
                        freeTargetPositionList.Add(targetPos);
                    }
                }

                if (freeTargetPositionList.Count == 0)
                {
                    return false;
                }

                // The first free spot is the fallback: with a distance type other than NEAREST or
                // FURTHEST it is used as is.
                Vector2d targetPosition = freeTargetPositionList[0];

                // dist starts at infinity so the first candidate always wins for NEAREST; distF
                // starts at 0 so a FURTHEST candidate must be strictly farther than zero. Example:
                // spots 3, 7 and 5 away give 3 for NEAREST and 7 for FURTHEST.
                double dist = double.PositiveInfinity;
                double distF = 0;
                foreach (var freeTargetPos in freeTargetPositionList)
                {
                    var distance = (freeTargetPos - _teleport._unit.CurPos).magnitude;
                    if (teleportAbility.DistanceType == TeleportAbility.Types.DistanceType.NEAREST &&
                        distance < dist)
                    {
                        dist = distance;
                        targetPosition = freeTargetPos;
                    }
                    else if (teleportAbility.DistanceType == TeleportAbility.Types.DistanceType.FURTHEST &&
                        distance > distF)
                    {
                        distF = distance;
                        targetPosition = freeTargetPos;
                    }
                }

                _targetTeleportPos = targetPosition;
                _hasTargetTeleportPos = true;

                // The teleport is begun before the ON_ABILITY_USE check, so activated abilities
                // see the unit already in the Teleport state.
                TeleportBegin();
                _teleport._battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE,
                    _teleport._battleEffectAbility.AbilityData,
                    _teleport._battleEffectAbility.Caster, _teleport._unit, _teleport._battleEffectAbility.ResultValue,
                    _teleport._battleEffectAbility.Targets, AbilityCastContext.Default);

                return true;
            }

            /// <summary>
            /// Applies the ability's result from caster to unit, switches the unit to Teleport and
            /// records a move begin at its current position with a zero vector.
            /// </summary>
            protected void TeleportBegin()
            {
                _teleport._battleCalculator.ApplyAbilityResult(_teleport._battleEffectAbility.Caster.Id,
                    _teleport._unit.Id, _teleport._battleEffectAbility.AbilityData);

                _teleport._unit.SetCurState(BattleObjectState.Teleport);

                _teleport._battleCalculator.BattleTurns.MoveBegin(_teleport._unit.Id, _teleport._unit.CurPos, Vector2d.zero, 0, true);
            }

            /// <summary>
            /// The free-spot search writes into pos through its out argument, with a fixed area of
            /// 18 and direction 0, and that value is what TeleportDone uses; the search's return
            /// value is ignored.
            /// </summary>
            protected void TeleportDoneNear(Vector2d pos)
            {
                _teleport._battleCalculator.TryGetFreePosAround(_teleport._unit.Id, pos, _teleport._unit.Radius,
                    18d, 0d, out pos);

                TeleportDone(pos);
            }

            /// <summary>
            /// Places the unit, then sets Disabled if it carries any DISABLE effect ability and
            /// Idle otherwise, so it leaves the Teleport state; finally reports the move as done.
            /// </summary>
            private void TeleportDone(Vector2d pos)
            {
                _teleport._unit.SetPos(pos);

                if (_teleport._unit.GetEffectAbilitiesByType(Ability.Types.Type.DISABLE).Count > 0)
                {
                    _teleport._unit.SetCurState(BattleObjectState.Disabled);
                }
                else
                {
                    _teleport._unit.SetCurState(BattleObjectState.Idle);
                }

                _teleport._battleCalculator.OnUnitMoveDone(_teleport._unit.Id, _teleport._unit.CurPos, true);
            }

            /// <summary>
            /// Without a chosen destination the unit stays where it is; otherwise it lands at a
            /// free spot near the destination.
            /// </summary>
            public virtual void Stop()
            {
                if (!_hasTargetTeleportPos)
                {
                    TeleportDone(_teleport._unit.CurPos);
                    return;
                }

                TeleportDoneNear(_targetTeleportPos);
            }

            public virtual void Abort()
            {
                TeleportDone(_teleport._unit.CurPos);
            }

            /// <summary>
            /// Asks the unit whether to delay; if so, the value it writes into delayDuration
            /// becomes the effect's new end time and the caller switches to a delayed state.
            /// </summary>
            protected bool TryDelayTeleport()
            {
                double delayDuration = 0;
                if (_teleport._unit.ShouldDelayTeleport(ref delayDuration))
                {
                    _teleport._battleEffectAbility.ChangeEndTime(delayDuration);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// One-way teleport: an optional delay, then a single jump whose landing happens in Stop.
        /// </summary>
        private class RegularTeleportProcessorStrategy : TeleportProcessorStrategy
        {
            private enum RegularTeleportState
            {
                None,
                DelayedTeleport,
            }

            private RegularTeleportState _teleportState;

            public RegularTeleportProcessorStrategy(BattleAbilityTeleport teleport) : base(teleport)
            {
            }

            /// <summary>
            /// Returns true while waiting so the effect stays active; returns false when the
            /// teleport cannot start, after still applying the effect.
            /// </summary>
            public override bool Process()
            {
                switch (_teleportState)
                {
                    case RegularTeleportState.None:
                        if (TryDelayTeleport())
                        {
                            _teleportState = RegularTeleportState.DelayedTeleport;
                            return true;
                        }

                        bool result = TryStartTeleport();
                        _teleport._battleEffectAbility.Apply();
                        return result;
                    case RegularTeleportState.DelayedTeleport:
                        // Waits until the end time set by the delay is within
                        // MathUtils.TimeTolerance of the battle clock.
                        if (_teleport._battleEffectAbility.EndTime - _teleport._battleCalculator.BattleTime >
                            MathUtils.TimeTolerance)
                        {
                            break;
                        }

                        bool teleportStarted = TryStartTeleport();
                        if (teleportStarted)
                        {
                            // Only a started teleport gets a new end time, the current time plus
                            // the teleport duration.
                            _teleport._battleEffectAbility.ChangeEndTime(
                                _teleport._battleCalculator.BattleTime + _teleportDuration);
                        }

                        _teleport._battleEffectAbility.Apply();

                        return teleportStarted;
                }

                return true;
            }
        }

        /// <summary>
        /// Out-and-back teleport: jump to the destination, land when the end time is reached, wait
        /// the return duration, then teleport back; the return landing is done by Stop.
        /// </summary>
        private class ReturningTeleportProcessorStrategy : TeleportProcessorStrategy
        {
            private enum ReturnTeleportState
            {
                None,
                DelayedInitialTeleport,
                InitialTeleport,
                WaitReturn,
                DelayedReturnTeleport,
                ReturnTeleport
            }

            /// <summary>
            /// Read from the entry's teleport extension; Init chose this strategy only when it
            /// exceeds float.Epsilon.
            /// </summary>
            private readonly double _returnDuration;
            private ReturnTeleportState _returnTeleportState;
            /// <summary>
            /// Position before the outbound jump, saved by StartInitialTeleport and used by Stop as
            /// the return point.
            /// </summary>
            private Vector2d _beginTeleportPos;

            public ReturningTeleportProcessorStrategy(BattleAbilityTeleport teleport) : base(teleport)
            {
                BattleAbilityData abilityData = _teleport._battleEffectAbility.AbilityData;
                _returnDuration = abilityData.AbilityEntry.GetExtension<TeleportAbilityEntry>(TeleportAbilityEntry.Ext)
                    .ReturnDuration;
            }

            public override bool Process()
            {
                // Each waiting state compares the end time with the battle clock and falls through
                // to return true until it is reached; only the first jump can return false.
                switch (_returnTeleportState)
                {
                    case ReturnTeleportState.None:
                    {
                        if (TryDelayTeleport())
                        {
                            _returnTeleportState = ReturnTeleportState.DelayedInitialTeleport;
                        }
                        else
                        {
                            return StartInitialTeleport();
                        }

                        break;
                    }
                    case ReturnTeleportState.DelayedInitialTeleport:
                    {
                        if (_teleport._battleEffectAbility.EndTime - _teleport._battleCalculator.BattleTime >
                            MathUtils.TimeTolerance)
                        {
                            break;
                        }

                        // On failure the effect is applied here so it can finish; on success the
                        // end time becomes now plus the teleport duration.
                        bool initialTeleportStarted = StartInitialTeleport();
                        if (initialTeleportStarted)
                        {
                            _teleport._battleEffectAbility.ChangeEndTime(
                                _teleport._battleCalculator.BattleTime + _teleportDuration);
                        }
                        else
                        {
                            _teleport._battleEffectAbility.Apply();
                        }

                        return initialTeleportStarted;
                    }
                    case ReturnTeleportState.InitialTeleport:
                    {
                        if (_teleport._battleEffectAbility.EndTime - _teleport._battleCalculator.BattleTime >
                            MathUtils.TimeTolerance)
                        {
                            break;
                        }

                        // Outbound landing. Example: with a return duration of 3, reaching this at
                        // time 10.5 places the unit and sets the end time to 13.5 for the return.
                        TeleportDoneNear(_targetTeleportPos);
                        _returnTeleportState = ReturnTeleportState.WaitReturn;
                        _teleport._battleEffectAbility.ChangeEndTime(_teleport._battleCalculator.BattleTime +
                            _returnDuration);
                        break;
                    }
                    case ReturnTeleportState.WaitReturn:
                    {
                        if (_teleport._battleEffectAbility.EndTime - _teleport._battleCalculator.BattleTime >
                            MathUtils.TimeTolerance)
                        {
                            break;
                        }

                        // A delay can postpone the return just as it can the outbound jump.
                        if (TryDelayTeleport())
                        {
                            _returnTeleportState = ReturnTeleportState.DelayedReturnTeleport;
                        }
                        else
                        {
                            StartReturnTeleport();
                        }

                        break;
                    }
                    case ReturnTeleportState.DelayedReturnTeleport:
                    {
                        if (_teleport._battleEffectAbility.EndTime - _teleport._battleCalculator.BattleTime >
                            MathUtils.TimeTolerance)
                        {
                            break;
                        }

                        StartReturnTeleport();
                        break;
                    }
                    case ReturnTeleportState.ReturnTeleport:
                        // Applied on each call during the return flight; the unit lands only when
                        // Stop runs.
                        _teleport._battleEffectAbility.Apply();
                        break;
                }

                return true;
            }

            private bool StartInitialTeleport()
            {
                // The state is set to InitialTeleport before the attempt, so a failed attempt
                // still leaves the machine in InitialTeleport with the start position saved.
                _beginTeleportPos = _teleport._unit.CurPos;
                _returnTeleportState = ReturnTeleportState.InitialTeleport;
                return TryStartTeleport();
            }

            private void StartReturnTeleport()
            {
                _returnTeleportState = ReturnTeleportState.ReturnTeleport;
                // End time becomes now plus the teleport duration, and TeleportBegin applies the
                // ability result again and puts the unit back in the Teleport state.
                _teleport._battleEffectAbility.ChangeEndTime(_teleport._battleCalculator.BattleTime + _teleportDuration);
                TeleportBegin();
            }

            /// <summary>
            /// Stop lands the unit near its saved start position once it has been saved; before that
            /// the unit stays where it is.
            /// </summary>
            public override void Stop()
            {
                if (_returnTeleportState == ReturnTeleportState.None ||
                    _returnTeleportState == ReturnTeleportState.DelayedInitialTeleport)
                {
                    Abort();
                    return;
                }

                // This also covers InitialTeleport and WaitReturn: stopping mid-flight or while
                // waiting returns the unit near its start, not to the destination.
                TeleportDoneNear(_beginTeleportPos);
            }
        }
    }
}
