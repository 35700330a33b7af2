/*
 * A unit that walks in a straight line across the current zone to a fixed x, 18 for attackers and
 * 0 for defenders plus the zone's location offset, while keeping its y. It dies on arrival and
 * fires its ON_DEATH abilities. It accepts only buff abilities. Each Process call sets the time,
 * starts a move if idle, handles effects and cooldowns, interpolates the position, then casts
 * every ability that is ready. Move start, move end and death are reported to the calculator and
 * its BattleTurns through SetCurState.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static Sh.ServerInteraction.BattleObject.Types;
using Sh.Settings;
using Ability = Sh.Settings.Ability;

namespace BattleEmulation
{
    public class SnailUnit : BattleObject, IBattleUnit
    {
        private double _moveSpeed;

        private Vector2d? _targetPos;
        private Vector2d _beginMovePos;
        private Vector2d _moveDir;
        private double _beginMoveTime;
        private double _endMoveTime;
        private bool _isDying;

        public SnailUnit(BattleCalculator battleCalculator) : base(battleCalculator)
        {
        }

        public bool CanMove => true;

        public Sh.Settings.WeaponRole Role
        {
            get { return WeaponRole.UNKNOWN_ROLE; }
        }

        /// <summary>
        /// Speed defaults to 1 when no SPEED stat is given; if several are given, the last one
        /// wins.
        /// </summary>
        public void Init(int id, int sourceId, int summonerId, Side side,
            IEnumerable<ObjectAbility> abilities, int wave, IList<UnitStatValue> stats, ILifetimeController lifetimeController)
        {
            Init(id, sourceId, summonerId, side, abilities, wave, lifetimeController);

            _moveSpeed = 1;

            foreach (var stat in stats)
            {
                if (stat.Type == UnitStat.SPEED)
                    _moveSpeed = stat.Value;
            }
        }

        /// <summary>
        /// Anything other than a buff returns null without building an effect. An accepted buff
        /// lasts from now for the ability's duration, and waits in _effectAbilitiesToAdd until
        /// ProcessEffectAbilities merges it.
        /// </summary>
        protected override BattleEffectAbility AddEffectAbility(
            BattleObject source,
            BattleAbilityData abilityData,
            BattleAbilityData dependedAbilityData,
            int dependedValue,
            List<int> targets,
            AbilityCastContext context)
        {
            double endTime = BattleTime + abilityData.Helper.GetDuration();

            switch (abilityData.Ability.Type)
            {
                case Ability.Types.Type.BUFF:
                    break;
                default:
                    return null;
            }

            var effect = new BattleEffectAbility(source, abilityData, dependedAbilityData, dependedValue,
                targets, endTime, context);

            if (ProcessEffectAbility(effect))
            {
                _effectAbilitiesToAdd.Add(effect);
                effect.BattleAbility.Start();

                return effect;
            }

            return null;
        }

        protected override BattleAbility CreateBattleAbility(Ability.Types.Type battleAbilityType)
        {
            // Any ability type other than a buff throws, so abilities given to this unit must all
            // be buffs.
            switch (battleAbilityType)
            {
                case Ability.Types.Type.BUFF:
                    return new BattleAbilityBuff();
                default:
                    throw new Exception("Snail cannot process anythig except buff " + battleAbilityType);
            }
        }

        protected override void ProcessEffectAbilities()
        {
            // Pending effects are merged before processing, so effects added since the last tick
            // are processed this tick.
            foreach (var effectBattleAbility in _effectAbilitiesToAdd)
            {
                _effectAbilities.Add(effectBattleAbility);
            }

            _effectAbilitiesToAdd.Clear();

            for (int i = 0; i < _effectAbilities.Count; i++)
            {
                ProcessEffectAbility(_effectAbilities[i]);

                // Processing stops as soon as an effect has started this unit's death.
                if (_isDying)
                    break;
            }

            StopCompletedAbilities();
        }

        public override void ProcessLifetime(double deltaTime)
        {
            if (IsAlive())
            {
                _lifetimeController.Process(deltaTime);

                // When the lifetime runs out, the unit dies with its death triggers fired.
                if (_lifetimeController.IsExpired())
                    SuddenDeath(true);
            }
        }

        void CompleteDeath()
        {
            // Runs only between BeginDeath and the Dead state, so a second call does nothing.
            if (!_isDying || _curState == BattleObjectState.Dead)
                return;

            _isDying = false;

            StopAllAbilities();
            AbortPendingAbilities();
            SetCurState(BattleObjectState.Dead);
        }

        private void MoveTo(Vector2d targetPos)
        {
            // The target is rounded to 4 decimals, so nearly equal targets compare equal. The same
            // target while already moving is ignored.
            targetPos = new Vector2d(System.Math.Round(targetPos.x, 4), System.Math.Round(targetPos.y, 4));

            if (_targetPos != null && targetPos == _targetPos && _curState == BattleObjectState.Move)
            {
                return;
            }

            // A new target is used when there is none yet, or when it is more than 0.1 away from
            // the current one. While moving, the direction must also change by more than 1.0 as
            // measured by Vector2d.Angle.
            if (_targetPos == null || (_targetPos.Value - targetPos).magnitude > 0.1)
            {
                if (_curState == BattleObjectState.Move)
                {
                    // _targetPos has a value here, because BeginMove sets it before entering Move
                    // and SetCurState clears it only when leaving Move.
                    var naturalDir = (_targetPos.Value - CurPos).normalized;
                    var dir = (targetPos - CurPos).normalized;
                    var angle = Vector2d.Angle(naturalDir, dir);

                    if (angle > 1.0)
                    {
                        BeginMove(targetPos);
                    }
                }
                else
                {
                    BeginMove(targetPos);
                }
            }
        }

        /// <summary>
        /// Direction components are rounded to 4 decimals and those below float.Epsilon become
        /// zero. The end time is the distance divided by speed; for example, 6 units at speed 2
        /// ends 3 seconds after the start. Entering Move then reports this direction and speed.
        /// </summary>
        private void BeginMove(Vector3d targetPos)
        {
            _beginMoveTime = BattleTime;
            _targetPos = targetPos;
            _beginMovePos = CurPos;
            _moveDir = (_targetPos.Value - CurPos).normalized;
            _moveDir = new Vector2d(
                Math.Abs(_moveDir.x) > float.Epsilon ? Math.Round(_moveDir.x, 4) : 0,
                Math.Abs(_moveDir.y) > float.Epsilon ? Math.Round(_moveDir.y, 4) : 0);
            var dist = (_targetPos.Value - CurPos).magnitude;
            var time = dist/_moveSpeed;
            _endMoveTime = _beginMoveTime + time;
            SetCurState(BattleObjectState.Move);
        }


        protected override bool ApplyAbilityEffectOnTarget(BattleObject targetObject, BattleAbilityData abilityData, BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, bool isMainTarget, AbilityCastContext context)
        {
            var result = base.ApplyAbilityEffectOnTarget(targetObject, abilityData, dependedAbilityData, dependedValue, targets, isMainTarget, context);
            if (result)
            {
                // Only a successful apply goes on to try the ability's resurrector on the target.
                TryApplyResurrector(abilityData, targetObject);
            }

            return result;
        }

        /// <summary>
        /// Clears the current ability first, optionally fires ON_DEATH abilities for teammates,
        /// then marks the unit Dead.
        /// </summary>
        public void SuddenDeath(bool triggerAbilities)
        {
            BeginDeath();

            if (triggerAbilities)
            {
                var trigger = new ActivateAbilityTrigger(ActivateType.ON_DEATH, null, null, true,
                    TargetTypeTeam.TEAMMATES, null, null, null, null, null);
                ActivateTriggerAbilities(trigger, this, null, null, 0, null, AbilityCastContext.Default);
            }

            CompleteDeath();
        }

        void BeginDeath()
        {
            _isDying = true;

            _curAbility = null;
            AbilityTarget = null;
            StopAllAbilities();
            AbortPendingAbilities();
        }

        public override void SetCurState(BattleObjectState state)
        {
            var prevState = _curState;
            base.SetCurState(state);

            // Leaving Move reports the final position and clears all move data. Entering Move
            // reports the start of a move, and the first change to Dead reports the death.
            if (_curState != prevState && prevState == BattleObjectState.Move)
            {
                this.BattleCalculator.OnUnitMoveDone(this.Id, CurPos, false);

                _beginMovePos = Vector2d.zero;
                _targetPos = null;
                _endMoveTime = _beginMoveTime = 0;
            }

            if (_curState == BattleObjectState.Move)
            {
                this.BattleCalculator.BattleTurns.MoveBegin(this.Id, this.CurPos, _moveDir, _moveSpeed, false);
            }
            else if (_curState == BattleObjectState.Dead && prevState != BattleObjectState.Dead)
            {
                this.BattleCalculator.BattleTurns.UnitDie(this);
            }
        }

        public override bool ShouldInvalidateResurrector()
        {
            // A resurrector stops being valid once this unit is dead.
            return IsDead();
        }

        public void Process(double battleTime)
        {
            this.SetCurTime(battleTime);

            if (IsDead())
                return;

            if (this._curState == BattleObjectState.Idle)
            {
                // The walk goal is 18 on x for attackers and 0 for defenders at the unit's current
                // y, shifted by the current zone's location offset.
                var pos = this.Side == Side.SIDE_ATTACKER ? new Vector2d(18, this.CurPos.y) : new Vector2d(0, this.CurPos.y);
                var offset = this.BattleCalculator.GetLocationOffset(this.BattleCalculator.GetZoneNum());
                var position = offset + pos;
                MoveTo(position);
            }

            ProcessEffectAbilities();
            ProcessAbilityCooldowns();

            if (_curState != BattleObjectState.Move)
                return;

            var timeToEnd = _endMoveTime - BattleTime;
            
            // Arriving, within tolerance, snaps the unit to the target and kills it.
            if (timeToEnd <= MathUtils.TimeTolerance)
            {
                CurPos = _targetPos.Value;
                SuddenDeath(true);
                return;
            }

            // The position is a linear interpolation; for example, a 4-second move one second in
            // gives t = 0.25.
            var t = (BattleTime - _beginMoveTime)/(_endMoveTime - _beginMoveTime);
            CurPos = Vector2d.Lerp(_beginMovePos, _targetPos.Value, t);

            // Casts abilities until InitAbility selects none. A positive cooldown is recorded
            // before the effect is applied.
            do
            {
                InitAbility();
                if (_curAbility != null)
                {
                    if (_curAbility.Helper.GetCooldown() > 0)
                    {
                        SetAbilityCooldown(_curAbility.ObjectAbilityId, BattleTime, _curAbility.Helper.GetCooldown());
                    }

                    ApplyAbilityEffect(AbilityTarget, _curAbility, null, null, 0, null, AbilityCastContext.Default);
                }
            } while (_curAbility != null);
        }

        protected override double GetAbilityCooldownMultiplier(int abilityId)
        {
            // Cooldowns are never scaled for this unit.
            return 1;
        } 
    }
}
