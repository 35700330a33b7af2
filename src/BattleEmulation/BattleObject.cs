/*
 * Simulates one combatant's side of a time-stepped battle: choosing and casting its own abilities,
 * managing ability cooldowns, and hosting the timed effect abilities that any caster applies to
 * it. An external loop calls ProcessFight with each new battle time. That call expires cooldowns,
 * advances effects, fires condition abilities, then either starts a new cast when idle or applies
 * and finishes the current cast. ApplyAbilityEffect gathers targets and hands each one to
 * ApplyAbilityEffectOnTarget, which adds an effect on the target, fires projectiles or deals
 * damage. CheckSubAbilities then recurses into child abilities. Every random roll comes from the
 * shared BattleCalculator.SyncedRandom, so adding, removing or reordering a roll shifts all later
 * rolls.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public abstract class BattleObject : IResurrector
    {
        /// <summary>
        /// Cooldowns keyed by object ability id: x is the start time and y the already-scaled
        /// length. Having an entry at all is what IsAbilityOnCooldown treats as "on cooldown".
        /// </summary>
        private readonly Dictionary<int, Vector2d> _abilityCooldowns = new Dictionary<int, Vector2d>();
        /// <summary>
        /// Scratch list so that expired keys can be removed after the dictionary enumeration in
        /// ProcessAbilityCooldowns ends.
        /// </summary>
        private readonly List<int> _abilityCooldownsToRemove = new List<int>();
        /// <summary>
        /// Abilities usable in the current wave that have no activate condition.
        /// UpdateAbilitiesList rebuilds it from _allAbilities.
        /// </summary>
        private IList<BattleAbilityData> _abilities;
        /// <summary>
        /// Every ability given to Init, whatever its wave or condition. It is the source
        /// UpdateAbilitiesList filters from.
        /// </summary>
        private IList<BattleAbilityData> _allAbilities;
        /// <summary>
        /// Current-wave abilities with a real activate condition. ActivateConditionAbilities tests
        /// them every fight tick instead of InitAbility choosing them.
        /// </summary>
        protected IList<BattleAbilityData> _conditionAbilities;
        /// <summary>
        /// Effects already running on this object, whether this object or another caster applied
        /// them. They are processed each tick and removed once stopped or past their EndTime.
        /// </summary>
        protected readonly List<BattleEffectAbility> _effectAbilities = new List<BattleEffectAbility>();
        /// <summary>
        /// Effects created by AddEffectAbility during a tick. ProcessEffectAbilities moves them
        /// into _effectAbilities at the start of the next pass, and the query methods read both
        /// lists.
        /// </summary>
        protected readonly List<BattleEffectAbility> _effectAbilitiesToAdd = new List<BattleEffectAbility>();
        /// <summary>
        /// Scratch list that StopCompletedAbilities uses so that removal happens after its index
        /// loop.
        /// </summary>
        private readonly List<BattleEffectAbility> _tmpEffectAbilitiesToRemove = new List<BattleEffectAbility>();

        protected Vector2d _curPos;
        protected BattleObjectState _curState;
        protected double _lastFightProcessTime;
        /// <summary>
        /// Extra wait before the first cast. ProcessFight counts it down by the elapsed time while
        /// the object is idle and lets UseAbility run only once it reaches zero.
        /// </summary>
        protected double _abilityRandomDelay;

        /// <summary>
        /// Battle time at which the current cast applies its effect. TryCompleteCurAbility sets it
        /// to positive infinity so the effect is applied only once.
        /// </summary>
        protected double _effectAbilityTime;
        /// <summary>
        /// Battle time at which the current cast ends and the object may pick another ability.
        /// </summary>
        protected double _nextAbilityTime;
        /// <summary>
        /// Ability being cast. It is set by InitAbility and cleared by TryCompleteCurAbility once
        /// its effect has been applied.
        /// </summary>
        protected BattleAbilityData _curAbility;

        protected BattleObjectSideWrapper _sideWrapper;

        protected ILifetimeController _lifetimeController;
        
        protected BattleObject(BattleCalculator battleCalculator)
        {
            BattleCalculator = battleCalculator;
            // Each object draws its own start delay from the synced generator, scaled by 0.2. This
            // staggers the first casts of objects created at the same moment.
            _abilityRandomDelay = BattleCalculator.SyncedRandom.RangeNormalized() * 0.2;
        }
        
        public int Id { get; protected set; }
        public int SourceDataId { get; protected set; }
        public int SummonerId { get; protected set; }
        public int Wave { get; protected set; }

        /// <summary>
        /// Current side, which may be inverted through the wrapper. DefaultSide keeps the side the
        /// object was created with.
        /// </summary>
        public Side Side => _sideWrapper.GetSide();
        public Side DefaultSide => _sideWrapper.GetDefaultSide();

        public Vector2d CurPos
        {
            get => _curPos;
            // Rounds stored coordinates to four decimals and snaps values within float.Epsilon of
            // zero to exactly 0. For example, (1.234567, 1e-9) is stored as (1.2346, 0).
            protected set =>
                _curPos = new Vector2d(
                    System.Math.Abs(value.x) > float.Epsilon ? System.Math.Round(value.x, 4) : 0,
                    System.Math.Abs(value.y) > float.Epsilon ? System.Math.Round(value.y, 4) : 0);
        }

        public double Radius { get; protected set; }
        public BattleTarget AbilityTarget { get; protected set; }

        public IEnumerable<BattleAbilityData> AbilitiesData => _abilities;

        public IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> AbilitiesDropSettings { get; private set; }
        
        /// <summary>
        /// Set only by SetCurTime, which ProcessFight calls first each tick. Timing checks in this
        /// class compare against this value.
        /// </summary>
        public double BattleTime { get; private set; }

        protected BattleCalculator BattleCalculator { get; }

         /// <summary>
         /// Must run before any processing. It builds the ability lists, and each AddAbilityData
         /// call may already start a start-delay cooldown that uses the current buff multiplier.
         /// </summary>
         public void Init(
            int id, int sourceId, int summonerId, Side side, IEnumerable<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities,
            int wave, ILifetimeController lifetimeController)
        {
            Id = id;
            SourceDataId = sourceId;
            SummonerId = summonerId;
            Wave = wave;
            _sideWrapper = new BattleObjectSideWrapper(side);
            _lifetimeController = lifetimeController;
            
            _allAbilities = new List<BattleAbilityData>();
            foreach (Sh.ServerInteraction.BattleObject.Types.ObjectAbility a in abilities)
            {
                AddAbilityData(a);
            }

            UpdateAbilitiesList();
        }

        /// <summary>
        /// Pending effects are merged first, so an effect added last tick is processed in this
        /// pass. Each active effect is then advanced, and stopped or expired ones are removed.
        /// </summary>
        protected virtual void ProcessEffectAbilities()
        {
            foreach (BattleEffectAbility ability in _effectAbilitiesToAdd)
            {
                _effectAbilities.Add(ability);
            }

            _effectAbilitiesToAdd.Clear();

            for (int i = 0; i < _effectAbilities.Count; i++)
            {
                ProcessEffectAbility(_effectAbilities[i]);
            }

            StopCompletedAbilities();
        }

        public virtual void ProcessLifetime(double deltaTime)
        {
            /* nothing */
        }

        /// <summary>
        /// An effect is stopped and removed when it is already Stopped or its EndTime is no more
        /// than MathUtils.TimeTolerance ahead of BattleTime. Stops are collected first and removed
        /// afterwards, so the index loop runs over an unchanged list.
        /// </summary>
        protected void StopCompletedAbilities()
        {
            _tmpEffectAbilitiesToRemove.Clear();

            for (int i = 0; i < _effectAbilities.Count; i++)
            {
                BattleEffectAbility battleEffectAbility = _effectAbilities[i];
                if (!battleEffectAbility.Stopped && (battleEffectAbility.EndTime - BattleTime) > MathUtils.TimeTolerance)
                {
                    continue;
                }

                StopEffectAbility(battleEffectAbility);
                _tmpEffectAbilitiesToRemove.Add(battleEffectAbility);
            }

            for (int i = 0; i < _tmpEffectAbilitiesToRemove.Count; i++)
            {
                _effectAbilities.Remove(_tmpEffectAbilitiesToRemove[i]);
            }

            _tmpEffectAbilitiesToRemove.Clear();
        }

        /// <summary>
        /// Loops over a copy because Stop runs while the list is being walked. Permanent effects
        /// are skipped. Afterwards every entry reporting Stopped is removed from the active list.
        /// </summary>
        public void StopAllAbilities()
        {
            foreach (BattleEffectAbility battleEffectAbility in new List<BattleEffectAbility>(_effectAbilities))
            {
                if (battleEffectAbility.AbilityData.Ability.Permanent)
                {
                    continue;
                }

                battleEffectAbility.BattleAbility.Stop();
            }

            _effectAbilities.RemoveAll(a => a.Stopped);
        }

        /// <summary>
        /// Pending counterpart of StopAllAbilities. It aborts non-permanent pending effects and
        /// then drops the pending entries that report Stopped.
        /// </summary>
        public void AbortPendingAbilities()
        {
            foreach (BattleEffectAbility battleEffectAbility in _effectAbilitiesToAdd)
            {
                if (battleEffectAbility.AbilityData.Ability.Permanent)
                {
                    continue;
                }
                
                battleEffectAbility.BattleAbility.Abort();
            }
            _effectAbilitiesToAdd.RemoveAll(a => a.Stopped);
        }

        /// <summary>
        /// Active effects that ask to stop on a zone change are stopped in place and not removed
        /// from the list here.
        /// </summary>
        public void StopAbilitiesOnZoneChange()
        {
            foreach (BattleEffectAbility battleEffectAbility in _effectAbilities)
            {
                if (battleEffectAbility.BattleAbility.ShouldStopOnZoneChange())
                {
                    StopEffectAbility(battleEffectAbility);
                }
            }
            
            // Walks backwards because an entry is removed on every step. The pending list
            // therefore ends empty: flagged entries are aborted first, and the rest are dropped
            // without an abort call.
            for (int i = _effectAbilitiesToAdd.Count - 1; i >= 0; i--)
            {
                if (_effectAbilitiesToAdd[i].BattleAbility.ShouldStopOnZoneChange())
                {
                    _effectAbilitiesToAdd[i].BattleAbility.Abort();
                }
                _effectAbilitiesToAdd.RemoveAt(i);
            }
        }

        /// <summary>
        /// Rebuilds both working lists from _allAbilities. The wave comparison uses DefaultSide, so
        /// an inverted side still follows the waves of its original side.
        /// </summary>
        public void UpdateAbilitiesList()
        {
            List<BattleAbilityData> abilities = new List<BattleAbilityData>();
            List<BattleAbilityData> conditionAbilities = new List<BattleAbilityData>();

            foreach (BattleAbilityData ability in _allAbilities)
            {
                // A wave-restricted ability is left out unless the current wave of the default
                // side equals its WaveNum. Abilities with no WaveNum are kept in every wave.
                if (ability.WaveNum.HasValue && ability.WaveNum != BattleCalculator.GetCurrentWaveNum(DefaultSide))
                {
                    continue;
                }

                // A condition of type NO_CONDITION counts as no condition, so such abilities stay
                // in the normal cast list.
                if (ability.Ability.HasActivateCondition && ability.Ability.ActivateCondition.Type != ActivateConditionType.NO_CONDITION)
                {
                    conditionAbilities.Add(ability);
                    continue;
                }

                abilities.Add(ability);
            }

            _abilities = abilities;
            _conditionAbilities = conditionAbilities;
        }

        /// <summary>
        /// Turns a server ability description into BattleAbilityData. A missing use limit becomes
        /// int.MaxValue, and any start delay is recorded as a cooldown beginning at time 0.
        /// </summary>
        private void AddAbilityData(Sh.ServerInteraction.BattleObject.Types.ObjectAbility ability)
        {
            int? parentAbilityId = ability.HasParentAbilityId ? (int?)ability.ParentAbilityId : null;
            int? waveNum = null;
            if (ability.HasUsageRule && ability.UsageRule.Type == ObjectAbilityUsageType.WAVE_RESTRICTED)
            {
                waveNum = ability.UsageRule.WaveNum;
            }
            int useLimit = ability.HasUseLimit ? ability.UseLimit : int.MaxValue;
            BattleAbilityData abilityData = new BattleAbilityData(
                ability.Id, parentAbilityId, BattleCalculator.GetAbilityInstanceId(), this,
                ability.Ability, 
                BattleCalculator.DataProvider.AbilityData.GetAbilityByEntry(ability.Ability), 
                ability.SourceType, 
                waveNum, 
                useLimit);
            
            // A random start delay takes precedence over a fixed one. With range 2..4 the ability
            // stays on cooldown until BattleTime passes the rolled value times the cooldown
            // multiplier.
            if (abilityData.Ability.HasStartDelayRandom)
            {
                double cooldown = BattleCalculator.SyncedRandom.Range((double)abilityData.Ability.StartDelayRandom.ValueRange.Min, (double)abilityData.Ability.StartDelayRandom.ValueRange.Max);
                SetAbilityCooldown(abilityData.ObjectAbilityId, 0d, cooldown);
            }
            else if (abilityData.Ability.HasStartDelay)
            {
                SetAbilityCooldown(abilityData.ObjectAbilityId, 0d, abilityData.Ability.StartDelay);
            }

            _allAbilities.Add(abilityData);
        }

        /// <summary>
        /// Refreshes the working lists at once, so a removed ability cannot be chosen again.
        /// </summary>
        protected void RemoveAbilityData(BattleAbilityData ability)
        {
            _allAbilities.Remove(ability);
            UpdateAbilitiesList();
        }

        public void SetAbilitiesDropSettings(IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> abilitiesDropSettings)
        {
            AbilitiesDropSettings = abilitiesDropSettings;
        }

        /// <summary>
        /// Scales the cooldown by the multiplier in effect at call time. Later buffs do not rescale
        /// a cooldown that is already running.
        /// </summary>
        protected void SetAbilityCooldown(int abilityId, double time, double cooldown)
        {
            _abilityCooldowns[abilityId] = new Vector2d(time, cooldown * GetAbilityCooldownMultiplier(abilityId));
        }

        /// <summary>
        /// Adds shift to the stored length, not to the start time. The dictionary indexer throws
        /// KeyNotFoundException when the ability has no running cooldown.
        /// </summary>
        public void ShiftAbilityCooldownAbsolute(int abilityId, double shift)
        {
            Vector2d cooldown = _abilityCooldowns[abilityId];
            _abilityCooldowns[abilityId] = new Vector2d(cooldown.x, cooldown.y + shift);
        }

        /// <summary>
        /// Starts from 1 and adds each buff's CooldownMultiplier. For example, buffs of -0.3 and
        /// 0.1 give 0.8, and a 10 s cooldown becomes 8 s before the battle-wide modifier is
        /// applied. Pending buffs are counted too.
        /// </summary>
        protected virtual double GetAbilityCooldownMultiplier(int abilityId)
        {
            double cooldownMultiplier = 1;
            InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, buff =>
            {
                BuffAbilityEntry buffAbilityEntry = buff.AbilityData.AbilityEntry.GetExtension(BuffAbilityEntry.Ext);
                if (buffAbilityEntry.HasCooldownMultiplier)
                {
                    double cm = buffAbilityEntry.CooldownMultiplier;
                    cooldownMultiplier += cm;
                }
            });

            return cooldownMultiplier *
                   BattleCalculator.BattleModifiers.GetAbilityCooldownMultiplier(Side, WeaponRole.UNKNOWN_ROLE);
        }

        /// <summary>
        /// Returns Vector2d.zero when no cooldown is stored. Callers cannot tell that apart from a
        /// cooldown that started at 0 with length 0.
        /// </summary>
        public Vector2d GetAbilityCooldown(int abilityId)
        {
            if (_abilityCooldowns.ContainsKey(abilityId))
            {
                return _abilityCooldowns[abilityId];
            }

            return Vector2d.zero;
        }

        /// <summary>
        /// Distance is measured to the target's edge by subtracting its radius, with 1% slack. For
        /// example, with reach 5, a target centred 6 away with radius 1 gives dist 5 ≤ 5.05, so it
        /// is reachable. A teleporting target is unreachable unless it is this object.
        /// </summary>
        public bool CanReachObject(BattleObject targetObject, double distance)
        {
            if (targetObject.Id == Id)
            {
                return true;
            }

            if (targetObject.IsTeleport())
            {
                return false;
            }

            double dist = (targetObject.CurPos - CurPos).magnitude;
            dist -= targetObject.Radius;

            return dist <= distance * 1.01;
        }

        public void SetPos(Vector2d pos)
        {
            CurPos = pos;
        }

        public void SetCurTime(double time)
        {
            BattleTime = time;
        }

        public bool AbilityInProgress()
        {
            return _curState == BattleObjectState.AbilityUse;
        }

        /// <summary>
        /// The Revive state counts as not alive, just like Dead.
        /// </summary>
        public bool IsAlive()
        {
            return _curState != BattleObjectState.Dead && _curState != BattleObjectState.Revive;
        }

        public bool IsTeleport()
        {
            return _curState == BattleObjectState.Teleport;
        }

        public bool IsDead()
        {
            return _curState == BattleObjectState.Dead;
        }

        public bool IsDisabled()
        {
            return _curState == BattleObjectState.Disabled;
        }

        public bool IsMoving()
        {
            return _curState == BattleObjectState.Move;
        }

        /// <summary>
        /// True when any active or pending effect on this object carries RemoveFromTargeting.
        /// </summary>
        public bool RemoveFromTargeting()
        {
            return _effectAbilities.Any(a => a.AbilityData.Ability.RemoveFromTargeting) || _effectAbilitiesToAdd.Any(a => a.AbilityData.Ability.RemoveFromTargeting);
        }

        public virtual void StopMovement()
        {
            if (IsMoving())
            {
                SetCurState(BattleObjectState.Idle);
            }
        }

        /// <summary>
        /// Each IGNORE_TARGETING effect, active or pending, may veto the caster and ability. A
        /// single refusal makes the object untargetable.
        /// </summary>
        public bool CanBeTargetedFor(BattleObject battleObject, Ability ability)
        {
            List<BattleEffectAbility> ignoringTargetingEffectAbilities = GetEffectAbilitiesByType(Ability.Types.Type.IGNORE_TARGETING);
            foreach (BattleEffectAbility ignoreTargetingAbility in ignoringTargetingEffectAbilities)
            {
                BattleAbilityIgnoreTargeting ignoreTargeting = ignoreTargetingAbility.BattleAbility as BattleAbilityIgnoreTargeting;
                if (ignoreTargeting != null && !ignoreTargeting.CanBeTargetFor(battleObject, ability))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An entry expires once start plus length is within MathUtils.TimeTolerance of BattleTime.
        /// For example, x=12 and y=3 expire when BattleTime reaches about 15. Keys are removed
        /// after enumeration because a Dictionary cannot change while it is being enumerated.
        /// </summary>
        protected void ProcessAbilityCooldowns()
        {
            if (_abilityCooldowns.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<int, Vector2d> cooldownData in _abilityCooldowns)
            {
                if (cooldownData.Value.x + cooldownData.Value.y - BattleTime < MathUtils.TimeTolerance)
                {
                    _abilityCooldownsToRemove.Add(cooldownData.Key);
                }
            }

            if (_abilityCooldownsToRemove.Count == 0)
            {
                return;
            }

            foreach (int id in _abilityCooldownsToRemove)
            {
                _abilityCooldowns.Remove(id);
            }

            _abilityCooldownsToRemove.Clear();
        }

        /// <summary>
        /// The base class always allows the cast logic. ProcessFight returns early when an override
        /// returns false.
        /// </summary>
        public virtual bool ProcessToAttackTarget(bool forceUpdatePos)
        {
            return true;
        }

        /// <summary>
        /// Order matters: cooldowns expire before a new cast is chosen, and effects advance before
        /// conditions and casts read them. When idle, the object casts only after the random start
        /// delay is used up and _nextAbilityTime has arrived.
        /// </summary>
        public void ProcessFight(double time)
        {
            SetCurTime(time);

            // Elapsed time since the previous tick. It is used only to count down
            // _abilityRandomDelay.
            double deltaTime = time - _lastFightProcessTime;
            _lastFightProcessTime = time;

            ProcessAbilityCooldowns();

            ProcessEffectAbilities();

            ActivateConditionAbilities();

            if (!ProcessToAttackTarget(false))
            {
                return;
            }

            if (_curState == BattleObjectState.Idle)
            {
                if (_abilityRandomDelay <= float.Epsilon)
                {
                    if ((_nextAbilityTime - BattleTime) < MathUtils.TimeTolerance)
                    {
                        UseAbility();
                    }
                }
                else
                {
                    _abilityRandomDelay -= deltaTime;
                }
            }

            // This block also runs in the tick in which UseAbility just switched state. An ability
            // with no effect delay therefore applies its effect immediately.
            if (_curState == BattleObjectState.AbilityUse)
            {
                if ((_effectAbilityTime - BattleTime) < MathUtils.TimeTolerance)
                {
                    ApplyAbilityEffect(AbilityTarget, _curAbility, null, null, 0, null ,AbilityCastContext.Default);
                }

                if ((_nextAbilityTime - BattleTime) < MathUtils.TimeTolerance)
                {
                    SetCurState(BattleObjectState.Idle);
                }
            }
        }

        public List<BattleUnit> EnemyUnits(bool includeNotAdded = false)
        {
            return BattleCalculator.GetObjectForces(this, BattleCalculator.ForceType.Enemies, includeNotAdded);
        }

        public List<BattleUnit> TeammateUnits(bool includeNotAdded = false)
        {
            return BattleCalculator.GetObjectForces(this, BattleCalculator.ForceType.Teammates, includeNotAdded);
        }

        /// <summary>
        /// Collects units from both forces whose current attack target is this object, leaving out
        /// units that are not yet added.
        /// </summary>
        public List<BattleUnit> GetAttackers()
        {
            List<BattleUnit> units = EnemyUnits(false);
            units.AddRange(TeammateUnits(false));

            List<BattleUnit> result = new List<BattleUnit>();
            foreach (BattleUnit battleUnit in units)
            {
                if (battleUnit.AttackTarget != null && battleUnit.AttackTarget.TargetObject == this)
                {
                    result.Add(battleUnit);
                }
            }

            return result;
        }

        /// <summary>
        /// The cast length falls back to 1 s when Duration is not positive, and the effect delay
        /// falls back to 0. For example, at BattleTime 10 with EffectDelay 0.3 and Duration 0, the
        /// effect lands at 10.3 and the cast ends at 11.
        /// </summary>
        protected virtual void UseAbility()
        {
            InitAbility();

            if (_curAbility == null)
            {
                return;
            }

            double abilityDuration = _curAbility.Ability.Duration > float.Epsilon ? _curAbility.Ability.Duration : 1;
            double effectTime = _curAbility.Ability.EffectDelay > float.Epsilon ? _curAbility.Ability.EffectDelay : 0;

            _effectAbilityTime = BattleTime + effectTime;
            _nextAbilityTime = BattleTime + abilityDuration;
            
            // An effect timed after the cast's end is only logged. ProcessFight then returns the
            // object to Idle when the cast ends.
            if(_effectAbilityTime > _nextAbilityTime)
            {
                PortableLog.Warning("Ability effect can't be applyed : " + _curAbility.ObjectAbilityId);
            }
            
            // The cooldown starts at cast start, not when the effect lands.
            if (_curAbility.Helper.GetCooldown() > 0)
            {
                SetAbilityCooldown(_curAbility.ObjectAbilityId, BattleTime, _curAbility.Helper.GetCooldown());
            }

            // The state is set last because SetCurState reports AbilityTarget and _curAbility,
            // which must already be set.
            SetCurState(BattleObjectState.AbilityUse);
        }

        /// <summary>
        /// Builds the target list, filters it, and applies the ability once per target or as one
        /// summon. It then fires stop triggers and clears _curAbility if this was the cast being
        /// performed. Sub-abilities may call back into it recursively.
        /// </summary>
        protected void ApplyAbilityEffect(BattleTarget target, BattleAbilityData abilityData, BattleAbilityData dependedAbilityData, List<BattleObject> ignoreObjects, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            BattleCalculator.BattleTurns.ApplyAbilityResultBegin(Id, target, abilityData);

            if (abilityData.Ability.HasUniqueGroupId)
            {
                BattleCalculator.RegisterUniqueAbilityUsage(this, abilityData);
            }

            List<BattleObject> targets = new List<BattleObject>();

            if (ignoreObjects == null)
            {
                ignoreObjects = new List<BattleObject>();
            }

            // Targets are the units, active or about to be added, whose ids the parent ability
            // hit. dependedAbilityTargets must be non-null for this target type. With an area,
            // units around each of them are gathered instead.
            if (target.TargetSettings.Type == TargetType.PARENT_ABILITY_SUBJECTS)
            {
                List<BattleObject> allUnits = BattleCalculator.GetActiveBattleUnitList()
                    .Concat(BattleCalculator.GetUnitsToAddList())
                    .Where(u => dependedAbilityTargets.Contains(u.Id))
                    .Select(u => u as BattleObject).ToList();
                
                if (abilityData.Ability.HasArea)
                {
                    foreach (BattleObject battleObject in allUnits)
                    {
                        targets.AddRange(GetTargetsInArea(battleObject, target.TargetPos,
                            target.TargetSettings,
                            abilityData.Ability.Area, ignoreObjects));
                    }
                }
                else
                {
                    targets.AddRange(allUnits);
                }
                
            }
            else if (abilityData.Ability.HasArea)
            {
                targets = GetTargetsInArea(target.TargetObject, target.TargetPos, target.TargetSettings,
                    abilityData.Ability.Area, ignoreObjects);
            }
            else if (target.TargetObject != null)
            {
                targets.Add(target.TargetObject);
            }

            // Units that refuse targeting by this caster and ability join the ignore list, which
            // may be the caller's list.
            foreach (BattleObject targetObject in targets)
            {
                if (!targetObject.CanBeTargetedFor(this, abilityData.Ability))
                {
                    ignoreObjects.Add(targetObject);
                }
            }

            RemoveIgnored(targets, ignoreObjects);
            // Teleporting objects are dropped unless the object is this caster and is also the
            // main target.
            targets.RemoveAll(t => !(!t.IsTeleport() || t == this && t == target.TargetObject));

            // The main target is moved to the front, so it is handled first and, for summons,
            // survives trimming by MobCount.
            if (target.TargetObject != null && targets.Contains(target.TargetObject))
            {
                targets.Remove(target.TargetObject);
                targets.Insert(0, target.TargetObject);
            }

            if (abilityData.Ability.Type == Ability.Types.Type.SUMMON)
            {
                ApplySummonAbilityEffect(target, targets, abilityData, context);
            }
            else
            {
                // The id list given to each target keeps living units plus the main target even
                // when it is dead. Sub-abilities later see these ids as dependedAbilityTargets.
                List<int> targetIds = targets.Where(u => u.IsAlive() || u == target.TargetObject).Select(bu => bu.Id).ToList();
                foreach (BattleObject battleObject in targets)
                {
                    bool isMainTarget = target.TargetObject != null && target.TargetObject == battleObject;
                    ApplyAbilityEffectOnTarget(battleObject, abilityData, dependedAbilityData, dependedValue, targetIds, isMainTarget, context);
                }
            }

            TryTriggerAbilityEffectStop(abilityData.Ability);
            TryCompleteCurAbility(abilityData);
        }
        
        /// <summary>
        /// A default attack fires the APPLY_DEFAULT_ATTACK stop event, and a tagged ability also
        /// fires a tag event. Both go in one batch to this object's active effects.
        /// </summary>
        private void TryTriggerAbilityEffectStop(Ability ability)
        {
            List<StopTriggerEventData> stopEvent = new List<StopTriggerEventData>();
            if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
            {
                stopEvent.Add(new StopTriggerEventData(AbilityStopType.APPLY_DEFAULT_ATTACK));
            }

            if (ability.TagsList != null && ability.TagsList.Count > 0)
            {
                stopEvent.Add(new TagStopTriggerEventData(ability.TagsList, AbilityStopType.APPLY_ABILITY_WITH_TAG));
            }

            TriggerAbilityEffectStop(stopEvent);
        }

        private void RemoveIgnored(List<BattleObject> targets, List<BattleObject> ignoreObjects)
        {
            foreach (BattleObject ignoreUnit in ignoreObjects)
            {
                targets.RemoveAll(t => t == ignoreUnit);
            }
        }

        /// <summary>
        /// Returns every unit inside the shape. Exclusions go into ignoreObjects for the caller to
        /// remove: the caster's teammates for ENEMY, enemies for TEAMMATES, units with another
        /// weapon role, and, for DEAD, living units that are not dying.
        /// </summary>
        private List<BattleObject> GetTargetsInArea(BattleObject targetObject, Vector2d targetPos,
            TargetSettings targetSettings, double area, List<BattleObject> ignoreObjects)
        {
            List<BattleObject> units = new List<BattleObject>();

            List<BattleUnit> targetUnits;
            // The teammate list is what gets ignored, so ENEMY settings leave only opponents once
            // RemoveIgnored runs.
            if (targetSettings.Team == TargetTypeTeam.ENEMY)
            {
                targetUnits = TeammateUnits(true);
            }
            else if (targetSettings.Team == TargetTypeTeam.TEAMMATES)
            {
                targetUnits = EnemyUnits(true);
            }
            else
            {
                targetUnits = new List<BattleUnit>();
            }

            List<BattleUnit> inArea;
            // AOE_CASTER centres the circle on the target object, AOE_ZONE on the target position,
            // and RECT_ZONE uses a rectangle at the position. Other types use the object position
            // when there is one and the target position otherwise.
            if (targetSettings.Type == TargetType.AOE_CASTER)
            {
                inArea = BattleCalculator.GetUnitsInCircle(targetObject.CurPos, area,
                    1d);
            }
            else if (targetSettings.Type == TargetType.AOE_ZONE)
            {
                inArea = BattleCalculator.GetUnitsInCircle(targetPos, area, 1d);
            }
            else if (targetSettings.Type == TargetType.RECT_ZONE)
            {
                inArea = BattleCalculator.GetUnitsInRect(targetPos, area, 10d);
            }
            else
            {
                Vector2d pos = targetObject != null ? targetObject.CurPos : targetPos;
                inArea = BattleCalculator.GetUnitsInCircle(pos, area, 1d);
            }

            if (targetSettings.HasWeaponRole)
            {
                foreach (BattleUnit unit in inArea)
                {
                    if (unit.Role != targetSettings.WeaponRole)
                    {
                        targetUnits.Add(unit);
                    }
                }
            }

            if (targetSettings.Type == TargetType.DEAD)
            {
                foreach (BattleUnit unit in inArea)
                {
                    if (unit.IsAlive() && !unit.IsDying())
                    {
                        targetUnits.Add(unit);
                    }
                }
            }

            ignoreObjects.AddRange(targetUnits.Cast<BattleObject>());
            units.AddRange(inArea.Cast<BattleObject>());

            return units;
        }

        /// <summary>
        /// Only the ability being cast is completed. Effects applied by sub-abilities or triggers
        /// leave _curAbility untouched.
        /// </summary>
        private void TryCompleteCurAbility(BattleAbilityData abilityData)
        {
            if (abilityData != _curAbility)
            {
                return;
            }

            _curAbility = null;
            _effectAbilityTime = double.PositiveInfinity;
        }

        /// <summary>
        /// Summons with weight 0 are always included. Among the weighted ones exactly one is
        /// picked, and the bands are taken from the top of the range down. For example, with
        /// weights 3, 5, 2 (sum 10) and a roll of 4, the first band is [7,10] and misses, and the
        /// second is [2,7] and holds, so index 1 is chosen.
        /// </summary>
        private List<SummonInfo> DropSummons(SummonAbilityEntry summonAbilityEntry)
        {
            List<SummonInfo> result = new List<SummonInfo>();
            List<SummonInfo> summonsToDrop = new List<SummonInfo>();
            foreach (SummonInfo summonInfo in summonAbilityEntry.SummonInfoList)
            {
                if (summonInfo.SelectWeight == 0)
                {
                    result.Add(summonInfo);
                }
                else
                {
                    summonsToDrop.Add(summonInfo);
                }
            }

            if (summonsToDrop.Count > 0)
            {
                int sum = summonsToDrop.Sum((summonToDrop) => summonToDrop.SelectWeight);

                int dropVal = BattleCalculator.SyncedRandom.Range(0, sum);

                int currentWeightRange;

                currentWeightRange = sum;
                int index = 0;
                foreach (SummonInfo summonInfo in summonsToDrop)
                {
                    currentWeightRange -= summonInfo.SelectWeight;
                    if (dropVal >= currentWeightRange && dropVal <= currentWeightRange + summonInfo.SelectWeight)
                    {
                        break;
                    }

                    // The index never moves past the last entry, so a roll that matches no band
                    // selects the last weighted summon.
                    index = index < summonsToDrop.Count - 1 ? index + 1 : index;
                }

                result.Add(summonsToDrop[index]);
            }

            return result;
        }

        /// <summary>
        /// Spawns mobs for every chosen SummonInfo. It then records a summon effect on the caster
        /// whose targets are the new ids, and runs sub-abilities with those ids.
        /// </summary>
        private void ApplySummonAbilityEffect(BattleTarget target, List<BattleObject> targets, BattleAbilityData abilityData, AbilityCastContext context)
        {
            SummonAbilityEntry summonAbilityEntry =
                abilityData.AbilityEntry.GetExtension(SummonAbilityEntry.Ext);

            List<SummonInfo> summonsToApply = DropSummons(summonAbilityEntry);

            List<int> summonIds = new List<int>();
            foreach (SummonInfo summonInfo in summonsToApply)
            {
                // Trims the shared target list to MobCount. The shorter list also applies to later
                // SummonInfo entries.
                if (summonInfo.MobCount < targets.Count)
                {
                    targets.RemoveRange(summonInfo.MobCount, targets.Count - summonInfo.MobCount);
                }

                // A target type at its default value with a position spawns MobCount mobs at that
                // point. Otherwise mobs spawn at each target: one per target with an area,
                // MobCount per target without. For example, MobCount 2 with three targets gives 2
                // mobs with an area and 4 without.
                if (target.TargetSettings.Type == default(TargetType) && target.TargetSettings.HasPos)
                {
                    for (int i = 0; i < summonInfo.MobCount; i++)
                    {
                        int newId = SummonMob(target.TargetPos, abilityData, summonInfo);
                        if (newId > 0)
                        {
                            summonIds.Add(newId);
                        }
                    }
                }
                else
                {
                    foreach (BattleObject battleObject in targets)
                    {
                        if (abilityData.Ability.HasArea)
                        {
                            int newId = SummonMob(battleObject.CurPos, abilityData, summonInfo);
                            if (newId > 0)
                            {
                                summonIds.Add(newId);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < summonInfo.MobCount; i++)
                            {
                                int newId = SummonMob(battleObject.CurPos, abilityData, summonInfo);
                                if (newId > 0)
                                {
                                    summonIds.Add(newId);
                                }
                            }
                        }
                    }
                }
            }

            BattleEffectAbility battleEffectAbility = AddEffectAbility(this, abilityData, null, 0, summonIds, context);

            if (battleEffectAbility != null)
            {
                CheckSubAbilities(abilityData, battleEffectAbility.ResultValue, target.TargetObject, true, battleEffectAbility.Targets, context);
            }
        }

        /// <summary>
        /// Returns -1 when the calculator creates no unit. Callers keep only ids above zero.
        /// </summary>
        private int SummonMob(Vector2d summonPos, BattleAbilityData abilityData, SummonInfo summonInfo)
        {
            IBattleUnit bu = BattleCalculator.SummonMob(SummonerId, this, summonPos, abilityData, summonInfo);
            if (bu == null)
            {
                return -1;
            }

            BattleCalculator.ApplyAbilityResult(Id, bu.Id, abilityData);
            return bu.Id;
        }

        /// <summary>
        /// Returns true when the ability took hold on the target. A BattleUnit target that the
        /// calculator no longer knows by id is skipped with false.
        /// </summary>
        protected virtual bool ApplyAbilityEffectOnTarget(BattleObject targetObject, BattleAbilityData abilityData,
            BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, bool isMainTarget, AbilityCastContext context)
        {
            BattleUnit battleUnit = targetObject as BattleUnit;
            if (battleUnit != null && BattleCalculator.GetUnitById(battleUnit.Id) == null)
            {
                return false;
            }

            switch (abilityData.Ability.Type)
            {
                case Ability.Types.Type.DEFAULT_ATTACK:
                    DefaultAttackAbility defaultAttackAbility = abilityData.Ability.GetExtension(DefaultAttackAbility.Ext);
                    if (defaultAttackAbility.Projectile != null)
                    {
                        // With a projectile, only the main target receives one unless
                        // MultiProjectile is set. Without a projectile, damage is applied at once
                        // using all of the caster's current effects.
                        if (isMainTarget || defaultAttackAbility.MultiProjectile)
                        {
                            BattleProjectileFactory.CreateDefaultAttackProjectile(BattleCalculator, this, battleUnit,
                                abilityData);
                        }
                    }
                    else
                    {
                        ApplyAttackAbility(battleUnit, abilityData, GetAllEffectAbilities());
                    }

                    return true;
                case Ability.Types.Type.CHAIN_PROJECTILE:
                    // The chain starts at this target and excludes it from later hops.
                    // ON_ABILITY_USE is fired with the target's id as the only hit.
                    ChainProjectile projectileStart =
                        BattleProjectileFactory.CreateChainProjectile(BattleCalculator, this, this, battleUnit,
                            abilityData);
                    projectileStart.AddTargetExeption(battleUnit);
                    BattleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, abilityData, this, battleUnit,
                        0, new List<int>() { battleUnit.Id }, AbilityCastContext.Default);
                    return true;
                case Ability.Types.Type.SUBABILITY_WAVES:
                case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
                    // The effect is added to the target and the result reported. No sub-abilities
                    // run from here.
                    BattleEffectAbility batteCustomAbility =
                        targetObject.AddEffectAbility(this, abilityData, dependedAbilityData, dependedValue, targets, context);
                    if (batteCustomAbility != null)
                    {
                        BattleCalculator.ApplyAbilityResult(Id, targetObject.Id, abilityData);
                        return true;
                    }

                    break;
                case Ability.Types.Type.TELEPORT:
                    // Unlike the default branch, no ApplyAbilityResult call is made here, and
                    // sub-abilities run directly.
                    BattleEffectAbility teleportAbility = targetObject.AddEffectAbility(this, abilityData, dependedAbilityData, dependedValue, targets, context);
                    if (teleportAbility != null)
                    {
                        CheckSubAbilities(abilityData, teleportAbility.ResultValue, targetObject, isMainTarget,
                            teleportAbility.Targets, context);
                        return true;
                    }

                    break;
                default:
                    BattleEffectAbility battleEffectAbility =
                        targetObject.AddEffectAbility(this, abilityData, dependedAbilityData, dependedValue, targets,
                            context);
                    if (battleEffectAbility != null)
                    {
                        BattleCalculator.ApplyAbilityResult(Id, targetObject.Id, abilityData);
                        CheckSubAbilities(abilityData, battleEffectAbility.ResultValue, targetObject, isMainTarget,
                            battleEffectAbility.Targets, context);
                        return true;
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// Runs on the object that receives the effect. The end time is fixed now from the
        /// ability's duration. If the first Process call rejects the effect, it is discarded and
        /// null is returned. Otherwise it is queued as pending and started.
        /// </summary>
        protected virtual BattleEffectAbility AddEffectAbility(BattleObject source, BattleAbilityData abilityData,
            BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, AbilityCastContext context)
        {
            double endTime = BattleTime + abilityData.Helper.GetDuration();

            BattleEffectAbility battleEffectAbility =
                new BattleEffectAbility(source, abilityData, dependedAbilityData, dependedValue, targets, endTime, context);
            if (!ProcessEffectAbility(battleEffectAbility))
            {
                return null;
            }

            _effectAbilitiesToAdd.Add(battleEffectAbility);
            battleEffectAbility.BattleAbility.Start();

            return battleEffectAbility;
        }

        public void StopEffectAbility(BattleEffectAbility battleEffectAbility)
        {
            battleEffectAbility.BattleAbility.Stop();
        }

        /// <summary>
        /// Includes pending effects, so an effect added earlier in the same tick already counts.
        /// </summary>
        public List<BattleEffectAbility> GetEffectAbilitiesByType(Ability.Types.Type type)
        {
            List<BattleEffectAbility> result = new List<BattleEffectAbility>();
            foreach (BattleEffectAbility effectAbility in _effectAbilities)
            {
                if (effectAbility.AbilityData.Ability.Type == type)
                {
                    result.Add(effectAbility);
                }
            }

            foreach (BattleEffectAbility effectAbility in _effectAbilitiesToAdd)
            {
                if (effectAbility.AbilityData.Ability.Type == type)
                {
                    result.Add(effectAbility);
                }
            }

            return result;
        }

        public List<BattleEffectAbility> GetAllEffectAbilities()
        {
            List<BattleEffectAbility> result = new List<BattleEffectAbility>();
            result.AddRange(_effectAbilities);
            result.AddRange(_effectAbilitiesToAdd);
            return result;
        }

        /// <summary>
        /// Visits active effects and then pending ones. The action must not add or remove effects
        /// on this object while the lists are being enumerated.
        /// </summary>
        public void InvokeForEachEffectAbilityOfType(Ability.Types.Type type, Action<BattleEffectAbility> action)
        {
            foreach (BattleEffectAbility ba in _effectAbilities)
            {
                if (type != ba.AbilityData.Ability.Type)
                {
                    continue;
                }

                action(ba);
            }

            foreach (BattleEffectAbility ba in _effectAbilitiesToAdd)
            {
                if (type != ba.AbilityData.Ability.Type)
                {
                    continue;
                }

                action(ba);
            }
        }

        /// <summary>
        /// Maps an effect type to its runtime behaviour class. Types not listed are logged and give
        /// null.
        /// </summary>
        protected virtual BattleAbility CreateBattleAbility(Ability.Types.Type battleAbilityType)
        {
            switch (battleAbilityType)
            {
                case Ability.Types.Type.BUFF:
                    return new BattleAbilityBuff();
                case Ability.Types.Type.SUMMON:
                    return new BattleAbilitySummon();
                case Ability.Types.Type.SUBABILITY_WAVES:
                    return new BattleAbilitySubabilityWaves();
                case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
                    return new BattleAbilitySubabilityCustomApply();
                case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
                    return new BattleAbilityInstantCooldownShift();
                case Ability.Types.Type.IGNORE_TARGETING:
                    return new BattleAbilityIgnoreTargeting();
            }

            PortableLog.Error("Can't add ability on object with type: " + battleAbilityType);
            return null;
        }

        /// <summary>
        /// The runtime ability is created lazily on the first call. Effects already marked Applied
        /// are not processed again and count as accepted.
        /// </summary>
        protected bool ProcessEffectAbility(BattleEffectAbility battleEffectAbility)
        {
            if (!battleEffectAbility.Applied)
            {
                if (battleEffectAbility.BattleAbility == null)
                {
                    BattleAbility battleAbility = CreateBattleAbility(battleEffectAbility.AbilityData.Ability.Type);
                    battleAbility.Init(this, BattleCalculator, battleEffectAbility);

                    battleEffectAbility.BattleAbility = battleAbility;
                }

                return battleEffectAbility.BattleAbility.Process();
            }

            return true;
        }

        /// <summary>
        /// A dead target or an empty damage list does nothing. A dodge is checked before a miss,
        /// and either is reported as zero damage of the first damage type.
        /// </summary>
        public void ApplyAttackAbility(BattleUnit targetUnit, BattleAbilityData abilityData, IList<BattleEffectAbility> sourceEffects)
        {
            if (!targetUnit.IsAlive())
            {
                return;
            }

            DefaultAttackAbilityEntry attackEntry =
                abilityData.AbilityEntry.GetExtension(DefaultAttackAbilityEntry.Ext);

            if (attackEntry.DamageNullOrEmpty)
            {
                return;
            }

            DamageType firstDamageType = attackEntry.DamageList.First().Type;
            if (CheckAttackDodged(targetUnit))
            {
                BattleCalculator.BattleTurns.ApplyDamageEffect(Id, targetUnit.Id, abilityData,
                    AbilityResultAction.Types.Result.DODGE,
                    new Damage(firstDamageType, 0, false));
                return;
            }

            if (CheckAttackMissed(sourceEffects))
            {
                BattleCalculator.BattleTurns.ApplyDamageEffect(Id, targetUnit.Id, abilityData,
                    AbilityResultAction.Types.Result.MISS,
                    new Damage(firstDamageType, 0, false));
                return;
            }

            int totalDamage = 0;
            bool critFlag = false;
            // Each damage component is rolled separately. The total is what the target's Damage
            // call reports. For example, components rolling 10 and 5 with the second critical give
            // a total from both calls and fire the crit trigger too.
            foreach (VariableDamage variableDamage in attackEntry.DamageList)
            {
                int damage = CalculateDamage(targetUnit, variableDamage, abilityData, sourceEffects, out bool crit,
                    out bool charged);
                critFlag |= crit;
                totalDamage += targetUnit.Damage(this, abilityData,
                    new DamageEntry(variableDamage.Type, damage, crit, DamageBypassesArmor(), true, charged));
            }

            // Sub-abilities and damage triggers run only when damage got through, with the total
            // as the depended value.
            if (totalDamage > 0)
            {
                List<int> targets = new List<int>() { targetUnit.Id };
                CheckSubAbilities(abilityData, totalDamage, targetUnit, true, targets, AbilityCastContext.Default);
                BattleCalculator.CheckActivateAbilities(ActivateType.CAUSE_DEFAULT_ATTACK_DAMAGE, abilityData, this,
                    targetUnit, totalDamage, null, AbilityCastContext.Default);
                if (critFlag)
                {
                    BattleCalculator.CheckActivateAbilities(ActivateType.CAUSE_DEFAULT_ATTACK_DAMAGE_CRIT, abilityData,
                        this, targetUnit, totalDamage, null, AbilityCastContext.Default);
                }
            }
        }

        public virtual bool DamageBypassesArmor()
        {
            return true;
        }

        protected virtual bool CheckAttackDodged(BattleUnit targetUnit)
        {
            return false;
        }

        protected virtual bool CheckAttackMissed(IList<BattleEffectAbility> sourceEffects)
        {
            return false;
        }

        /// <summary>
        /// The base damage is a synced roll within the component's range, clamped so it never goes
        /// below zero.
        /// </summary>
        public virtual int CalculateDamage(BattleUnit targetUnit, VariableDamage variableDamage,
            BattleAbilityData abilityData, IList<BattleEffectAbility> sourceEffects, out bool crit, out bool charged)
        {
            crit = false;
            charged = false;
            int damage = BattleCalculator.SyncedRandom.Range(variableDamage.ValueRange.Min, variableDamage.ValueRange.Max);
            if (damage < 0)
            {
                damage = 0;
            }

            return damage;
        }

        //dependedValue == damage for default attack
        public void CheckSubAbilities(BattleAbilityData abilityData, int dependedValue,
            BattleObject curAbilityTarget, bool isMainTarget, List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            // Sub-abilities run by priority from high to low, and equal priorities by ascending
            // id. For example, ids 7 and 4 at priority 2 and id 3 at priority 5 run in the order
            // 3, 4, 7.
            List<AbilityEntry> subAbilities = abilityData.AbilityEntry.SubAbilitiesList.ToList();
            if (subAbilities.Count > 1)
            {
                subAbilities.Sort((x, y) =>
                {
                    Ability abilityX = BattleCalculator.DataProvider.AbilityData.GetAbilityByEntry(x);
                    Ability abilityY = BattleCalculator.DataProvider.AbilityData.GetAbilityByEntry(y);

                    if (abilityX.Priority == abilityY.Priority)
                    {
                        return abilityX.Id.CompareTo(abilityY.Id);
                    }
                    else
                    {
                        return abilityY.Priority.CompareTo(abilityX.Priority);
                    }
                });
            }

            foreach (var subAbilityEntry in subAbilities)
            {
                Ability subAbility = BattleCalculator.DataProvider.AbilityData.GetAbilityByEntry(subAbilityEntry);
                // The sub-ability's data is looked up on the object that owns the parent ability,
                // matched by parent object ability id and sub-ability id.
                BattleAbilityData subAbilityData = abilityData.ObjectAbilityOwner.GetSubAbilityData(abilityData.ObjectAbilityId, subAbility.Id);
                if (subAbilityData == null)
                {
                    PortableLog.Error("Can't find sub ability data for sub ability : " + subAbility.Id + " in " +
                                      abilityData.ObjectAbilityId);
                    // A missing entry logs an error and returns, so the sub-abilities sorted after
                    // it are skipped too.
                    return;
                }

                if (subAbilityData.Ability.HasUniqueGroupId &&
                    !BattleCalculator.CanUseUniqueAbility(this, subAbilityData))
                {
                    continue;
                }

                // One synced roll per sub-ability that passes the unique check. A roll at or below
                // the use chance continues to targeting.
                double randomVal = BattleCalculator.SyncedRandom.RangeNormalized();
                if (randomVal <= subAbilityData.Helper.GetUseChance())
                {
                    BattleTarget target = BattleTargetingHelper.FindTarget(BattleCalculator, this,
                        this, curAbilityTarget, subAbility, subAbilityEntry, (subAbility.Distance),
                        false);
                    if (target != null)
                    {
                        List<BattleObject> ignoreObjects = new List<BattleObject>();
                        // The main target is excluded only when the parent hit it as the main
                        // target and the sub-ability asks to ignore it.
                        if (isMainTarget && curAbilityTarget != null && subAbility.IgnoreMainTarget)
                        {
                            ignoreObjects.Add(curAbilityTarget);
                        }

                        ApplyAbilityEffect(target, subAbilityData, abilityData, ignoreObjects, dependedValue, dependedAbilityTargets, context);
                    }
                }
            }
        }

        /// <summary>
        /// Only active effects are checked. A pending effect cannot be stopped by events in the
        /// tick it was added.
        /// </summary>
        public void TriggerAbilityEffectStop(List<StopTriggerEventData> eventData)
        {
            foreach (var effectAbility in _effectAbilities)
            {
                if (effectAbility.StopTriggers.Any(t => t.OnEventTriggered(eventData)))
                {
                    effectAbility.BattleAbility.Stop();
                }
            }
        }

        /// <summary>
        /// Searches only the current cast list, so sub-abilities of another wave or with a
        /// condition are not found.
        /// </summary>
        protected BattleAbilityData GetSubAbilityData(int parentId, int abilityId)
        {
            foreach (var ability in AbilitiesData)
            {
                if (ability.Ability.Id == abilityId)
                {
                    if (ability.ParentAbilityId.HasValue)
                    {
                        if (parentId == ability.ParentAbilityId.Value)
                        {
                            return ability;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Picks the next cast, or leaves _curAbility null. An untagged silence blocks everything.
        /// Abilities on cooldown, triggered, unique-blocked or silenced by tag are skipped. The
        /// rest are tried by priority.
        /// </summary>
        protected virtual void InitAbility()
        {
            _curAbility = null;
            if (IsSilenced(out IList<Ability.Types.Tag> silencedTags))
            {
                return;
            }

            var availableAbilities = new List<BattleAbilityData>();
            foreach (BattleAbilityData battleAbility in AbilitiesData)
            {
                if (IsAbilityOnCooldown(battleAbility.ObjectAbilityId)
                    || battleAbility.Ability.HasActivateType && battleAbility.Ability.ActivateType != ActivateType.DEFAULT_ACTIVATE
                    || battleAbility.Ability.HasActivateTrigger && battleAbility.Ability.ActivateTrigger.ActivateType != ActivateType.DEFAULT_ACTIVATE
                    || (battleAbility.Ability.HasUniqueGroupId && !BattleCalculator.CanUseUniqueAbility(this, battleAbility))
                    || IsAbilitySilenced(battleAbility.Ability, silencedTags))
                {
                    continue;
                }

                availableAbilities.Add(battleAbility);
            }

            if (availableAbilities.Count > 1)
            {
                // Ties in priority are broken with one synced random draw per candidate, which
                // advances the shared generator.
                availableAbilities = availableAbilities
                    .OrderByDescending((ability) => ability.Ability.Priority)
                    .ThenByDescending((ability) => BattleCalculator.SyncedRandom.Range(0, Int32.MaxValue)).ToList();
            }

            foreach (BattleAbilityData ability in availableAbilities)
            {
                // The first candidate that has a target and passes its use-chance roll wins. A
                // failed roll moves on to the next candidate.
                if (InitAbilityTarget(ability, false))
                {
                    double randomVal = BattleCalculator.SyncedRandom.RangeNormalized();
                    if (randomVal <= ability.Helper.GetUseChance())
                    {
                        TryApplyResurrector(ability, AbilityTarget.TargetObject);

                        _curAbility = ability;
                        break;
                    }
                }

                if (_curAbility != null)
                {
                    break;
                }
            }
        }

        public bool IsAbilityOnCooldown(int id)
        {
            return _abilityCooldowns.ContainsKey(id);
        }

        /// <summary>
        /// AbilityTarget is overwritten even on failure, so it can end up null. A missing Distance
        /// means unlimited range.
        /// </summary>
        protected bool InitAbilityTarget(BattleAbilityData abilityData, bool mirrorTargetPos)
        {
            if (abilityData == null)
            {
                throw new ArgumentNullException("abilityData");
            }

            double distance = abilityData.Ability.HasDistance ? abilityData.Ability.Distance : double.PositiveInfinity;
            AbilityTarget = BattleTargetingHelper.FindTarget(BattleCalculator, this, null, null,
                abilityData.Ability, abilityData.AbilityEntry, distance, mirrorTargetPos);
            return AbilityTarget != null;
        }

        /// <summary>
        /// A revive cast claims the body for this caster. A second caster only logs a warning and
        /// the first claim stays. The target is cast to BattleUnit.
        /// </summary>
        protected void TryApplyResurrector(BattleAbilityData abilityData, BattleObject targetObject)
        {
            if (abilityData.Ability.Type != Ability.Types.Type.REVIVE || targetObject == null)
            {
                return;
            }

            BattleUnit body = (BattleUnit)targetObject;
            if (body.Resurrector == null)
            {
                body.Resurrector = this;
            }
            else if (body.Resurrector != this)
            {
                PortableLog.Warning("Multiple Resurrector");
            }
        }
        
        /// <summary>
        /// Entering AbilityUse reports the cast to the calculator using the current AbilityTarget
        /// and _curAbility.
        /// </summary>
        public virtual void SetCurState(BattleObjectState state)
        {
            _curState = state;
            if (_curState == BattleObjectState.AbilityUse)
            {
                BattleCalculator.AbilityUse(this, AbilityTarget, _curAbility);
            }
        }

        /// <summary>
        /// Abilities with a plain ActivateType match only on an equal type and when the trigger is
        /// about self. Abilities with an ActivateTrigger must pass every filter that is set, and
        /// abilities with neither are never returned.
        /// </summary>
        private IEnumerable<BattleAbilityData> GetAbilitiesByTrigger(ActivateAbilityTrigger trigger, int dependedAbilityId, int dependedValue)
        {
            List<BattleAbilityData> result = new List<BattleAbilityData>();
            foreach (BattleAbilityData a in AbilitiesData)
            {
                if (a.Ability.HasActivateType)
                {
                    if (a.Ability.ActivateType == trigger.ActivateType && trigger.Self)
                    {
                        result.Add(a);
                    }
                    continue;
                }

                if (a.Ability.HasActivateTrigger)
                {
                    ActivateAbilityTrigger checkTrigger = a.Ability.ActivateTrigger;
                    if (checkTrigger.ActivateType != trigger.ActivateType)
                    {
                        continue;
                    }

                    // An empty id or tag list means any depended ability matches. A tag list needs
                    // at least one tag in common with the depended ability.
                    if (checkTrigger.AbilityIdsList.Count > 0 && !checkTrigger.AbilityIdsList.Contains(dependedAbilityId))
                    {
                        continue;
                    }

                    if (checkTrigger.AbilityTagsList.Count > 0)
                    {
                        Ability dependedAbility = BattleCalculator.DataProvider.AbilityData.GetAbilityById(dependedAbilityId);
                        if (!checkTrigger.AbilityTagsList.Intersect(dependedAbility.TagsList).Any())
                        {
                            continue;
                        }
                    }

                    // Type is compared only when both triggers carry it. Self, Player and Team are
                    // compared only when the ability's trigger sets them.
                    if (checkTrigger.HasType && trigger.HasType && checkTrigger.Type != trigger.Type)
                    {
                        continue;
                    }

                    if (checkTrigger.HasSelf && checkTrigger.Self != trigger.Self)
                    {
                        continue;
                    }

                    if (checkTrigger.HasPlayer && checkTrigger.Player != trigger.Player)
                    {
                        continue;
                    }

                    if (checkTrigger.HasTeam && checkTrigger.Team != trigger.Team)
                    {
                        continue;
                    }

                    // For example, MinDependedValue 50 with a depended value of 30 skips the
                    // ability.
                    if (checkTrigger.HasMinDependedValue && checkTrigger.MinDependedValue > dependedValue)
                    {
                        continue;
                    }

                    if (checkTrigger.ActivateType == ActivateType.UNIT_COUNT_CHANGED &&
                        !BattleCalculator.IsComparisonValid(dependedValue, checkTrigger.UnitCount, checkTrigger.UnitCountComparer))
                    {
                        continue;
                    }

                    result.Add(a);
                }
            }

            return result;
        }

        /// <summary>
        /// Effects whose EndTime is within tolerance of the calculator's time are ignored. An
        /// untagged silence blocks everything, and tagged ones add their tags. silencedTags stays
        /// null when no tags were found.
        /// </summary>
        private bool IsSilenced(out IList<Ability.Types.Tag> silencedTags)
        {
            bool isSilenced = false;
            List<Ability.Types.Tag> tags = null;
            InvokeForEachEffectAbilityOfType(Ability.Types.Type.SILENCE, ba =>
            {
                if ((ba.EndTime - BattleCalculator.BattleTime) <= MathUtils.TimeTolerance)
                {
                    return;
                }

                SilenceAbility silenceAbility = ba.AbilityData.Ability.GetExtension(SilenceAbility.Ext);
                if (silenceAbility.DisabledTagsNullOrEmpty)
                {
                    isSilenced = true;
                }
                else
                {
                    if (tags == null)
                    {
                        tags = new List<Ability.Types.Tag>();
                    }

                    tags.AddRange(silenceAbility.DisabledTagsList);
                }
            });

            silencedTags = tags;
            return isSilenced;
        }

        /// <summary>
        /// An untagged ability, or a null tag list, is never silenced by tags.
        /// </summary>
        private bool IsAbilitySilenced(Ability abililty, IList<Ability.Types.Tag> silencedTags)
        {
            if (silencedTags == null || abililty.TagsNullOrEmpty)
            {
                return false;
            }

            return silencedTags.Intersect(abililty.TagsList).Any();
        }

        /// <summary>
        /// Casts triggered abilities outside the normal cast cycle. The extractor runs only after
        /// the silence check. When the depended ability is a refund spell, cooldown, unique and tag
        /// checks, chance rolls and the new cooldown are all skipped.
        /// </summary>
        public void ActivateAbilities(Func<IEnumerable<BattleAbilityData>> abilityExtractor, BattleObject target,
            BattleObject dependedAbilityCaster, BattleAbilityData dependedAbilityData, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            if (IsSilenced(out IList<Ability.Types.Tag> silencedTags))
            {
                return;
            }

            bool ignoreCooldown = dependedAbilityData != null && dependedAbilityData.Ability.Type == Ability.Types.Type.REFUND_SPELL;
            IEnumerable<BattleAbilityData> abilities = abilityExtractor();
            foreach (BattleAbilityData ability in abilities)
            {
                if (!ignoreCooldown)
                {
                    if (IsAbilityOnCooldown(ability.ObjectAbilityId) ||
                        ability.Ability.HasUniqueGroupId && !BattleCalculator.CanUseUniqueAbility(this, ability) ||
                        IsAbilitySilenced(ability.Ability, silencedTags))
                    {
                        continue;
                    }

                    double randomVal = BattleCalculator.SyncedRandom.RangeNormalized();
                    if (randomVal > ability.Helper.GetUseChance())
                    {
                        continue;
                    }

                    // A refund spell needs a second synced roll against its own RefundChance after
                    // passing the use chance.
                    if (ability.Ability.Type == Ability.Types.Type.REFUND_SPELL)
                    {
                        randomVal = BattleCalculator.SyncedRandom.RangeNormalized();
                        double refundChance = ability.AbilityEntry.GetExtension(RefundSpellAbilityEntry.Ext).RefundChance;
                        if (randomVal > refundChance)
                        {
                            continue;
                        }
                    }                   
                }

                BattleTarget battleTarget = BattleTargetingHelper.FindTarget(BattleCalculator, this, dependedAbilityCaster, null,
                    ability.Ability, ability.AbilityEntry, ability.Ability.Distance, false);

                if (battleTarget == null)
                {
                    continue;
                }

                // The cooldown starts only after a target has been found, so a failed target
                // search does not use up the ability.
                if (ability.Helper.GetCooldown() > 0 && !ignoreCooldown)
                {
                    SetAbilityCooldown(ability.ObjectAbilityId, BattleTime, ability.Helper.GetCooldown());
                }

                List<BattleObject> ignoreObjects = new List<BattleObject>();
                if (ability.Ability.HasIgnoreMainTarget && ability.Ability.IgnoreMainTarget && target != null)
                {
                    ignoreObjects.Add(target);
                }

                ApplyAbilityEffect(battleTarget, ability, dependedAbilityData, ignoreObjects,
                    dependedValue, dependedAbilityTargets, context);
            }
        }

        /// <summary>
        /// The depended ability id is 0 when there is no depended ability. Id and tag filters then
        /// look up id 0.
        /// </summary>
        protected void ActivateTriggerAbilities(ActivateAbilityTrigger trigger, BattleObject target, BattleObject dependedAbilityCaster,
            BattleAbilityData dependedAbilityData, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            ActivateAbilities(() =>
            {
                int dependedAbilityId = dependedAbilityData?.Ability.Id ?? 0;
                return GetAbilitiesByTrigger(trigger, dependedAbilityId, dependedValue);
            }, target, dependedAbilityCaster, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
        }

        /// <summary>
        /// Conditions are checked lazily inside ActivateAbilities, so abilities that fail are
        /// skipped without rolls. The target list is empty, not null.
        /// </summary>
        protected virtual void ActivateConditionAbilities()
        {
            if (_conditionAbilities.Count == 0)
            {
                return;
            }

            ActivateAbilities(() => _conditionAbilities.Where((a) => IsConditionSatisfied(a.Ability.ActivateCondition)), null, null, null, 0, new List<int>(), AbilityCastContext.Default);
        }

        /// <summary>
        /// Only the current cast list is searched, so condition abilities and other waves are
        /// ignored.
        /// </summary>
        public bool HasHealAbility()
        {
            foreach (var ability in AbilitiesData)
            {
                if (ability.Ability.Type == Ability.Types.Type.CHANGE_HEALTH)
                {
                    ChangeHealthAbilityEntry extension = ability.AbilityEntry.GetExtension(ChangeHealthAbilityEntry.Ext);
                    if (extension.HasHeal)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers affect this object.
        /// </summary>
        public List<BattleEffectAbility> GetEffectAbilities()
        {
            return _effectAbilities;
        }

        public List<BattleEffectAbility> GetPendingEffectAbilities()
        {
            return _effectAbilitiesToAdd;
        }

        public virtual bool ShouldInvalidateResurrector()
        {
            return false;
        }
        
        /// <summary>
        /// Alive and dead unit-count conditions share one helper and differ only in the flag
        /// passed. Other condition types are never satisfied.
        /// </summary>
        private bool IsConditionSatisfied(ActivateAbilityCondition condition)
        {
            switch (condition.Type)
            {
                case ActivateConditionType.ALIVE_UNIT_COUNT:
                    return UnitCountConditionHelper.IsSatisfied(BattleCalculator, this, condition, false);
                case ActivateConditionType.DEAD_UNIT_COUNT: 
                    return UnitCountConditionHelper.IsSatisfied(BattleCalculator, this, condition, true);
                default: return false;
            }
        }

        /// <summary>
        /// Keeps the original side apart from the current one. InverseSide always inverts the
        /// default, so calling it twice still gives the inverted side, and RecoverSide restores the
        /// default.
        /// </summary>
        protected class BattleObjectSideWrapper
        {
            private readonly Side _defaultUnitSide;
            private Side _side;

            public BattleObjectSideWrapper(Side defaultSide)
            {
                _side = _defaultUnitSide = defaultSide;
            }

            public void InverseSide()
            {
                _side = _defaultUnitSide.Inverse();
            }

            public void RecoverSide()
            {
                _side = _defaultUnitSide;
            }

            public Side GetSide()
            {
                return _side;
            }

            public Side GetDefaultSide()
            {
                return _defaultUnitSide;
            }
        }
    }
}
