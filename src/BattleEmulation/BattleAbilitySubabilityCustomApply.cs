/*
 * Applies the ability's subabilities to chosen units on a repeating tick. Init reads the settings
 * and records the caster's side. It also builds an apply policy from the settings type; only
 * RANDOM has one, and any other type throws. Process fires ON_ABILITY_USE triggers once. Then,
 * when the policy says a tick is due, it gathers candidates by team and weapon role, lets the
 * policy pick targets, and runs the caster's CheckSubAbilities on each target. Stop applies the
 * effect and ends it now.
 */
using Sh;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    public class BattleAbilitySubabilityCustomApply : BattleAbility
    {
        private Sh.Settings.SubabilityCustomApplyAbility _ability;
        private AbstractSubablityApplyPolicy _applyPolicy;
        private bool _triggersActivated;
        /// <summary>
        /// Read once in Init, so later changes to the caster's Side don't change which units count
        /// as enemies or teammates.
        /// </summary>
        private Side _casterSide;

        public override void Init(BattleObject battleObject, BattleCalculator battleCalculator,
            BattleEffectAbility battleEffectAbility)
        {
            base.Init(battleObject, battleCalculator, battleEffectAbility);
            _ability = _battleEffectAbility.AbilityData.Ability
                .GetExtension<SubabilityCustomApplyAbility>(SubabilityCustomApplyAbility.Ext);
            _casterSide = _battleEffectAbility.Caster.Side;
            _applyPolicy = CreateApplyPolicy(_ability.Type);
            if (_applyPolicy == null)
                throw new Exception("Unexpected CustomApplyAbilityType");
        }

        public override bool Process()
        {
            // Process runs many times over the effect's life, but this flag limits the triggers to
            // the first call.
            if (!_triggersActivated)
            {
                _battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE,
                    _battleEffectAbility.AbilityData, _battleEffectAbility.Caster, _battleObject,
                    _battleEffectAbility.ResultValue, _battleEffectAbility.Targets, AbilityCastContext.Default);
                _triggersActivated = true;
            }

            // When no tick is due, Process still returns true, so the effect keeps running until
            // it is stopped.
            if (_applyPolicy.CanApply())
            {
                var targets = _applyPolicy.GetTargets(GetAllTargets(_ability.ApplySettings));
                ApplySubabilities(targets);
            }

            return true;
        }

        /// <summary>
        /// Each target gets its own CheckSubAbilities call, with value 0 and a one-element id list
        /// holding just that target.
        /// </summary>
        private void ApplySubabilities(List<BattleUnit> targets)
        {
            foreach (var target in targets)
            {
                _battleEffectAbility.Caster.CheckSubAbilities(_battleEffectAbility.AbilityData, 0, target, false, 
                    new List<int> { target.Id }, AbilityCastContext.Default);
            }
        }

        /// <summary>
        /// Null for every type but RANDOM; Init turns that null into an exception.
        /// </summary>
        private AbstractSubablityApplyPolicy CreateApplyPolicy(SubabilityCustomApplyAbility.Types.CustomApplyType type)
        {
            switch (type)
            {
                case SubabilityCustomApplyAbility.Types.CustomApplyType.RANDOM:
                    return new SubablityApplyPolicyRandom(_battleCalculator, _ability.ApplySettings);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Any team other than ENEMY or TEAMMATES falls to the default branch, which takes all
        /// attacker and defender units. The weapon role filter then applies only when a role is set
        /// and isn't UNKNOWN_ROLE.
        /// </summary>
        private List<BattleUnit> GetAllTargets(SubabilityCustomApplyAbility.Types.CustomApplySettings settings)
        {
            List<BattleUnit> allTargets;
            switch (settings.Team)
            {
                case TargetTypeTeam.ENEMY:
                    allTargets = _battleCalculator.GetObjectForces(_casterSide, BattleCalculator.ForceType.Enemies, false);
                    break;
                case TargetTypeTeam.TEAMMATES:
                    allTargets = _battleCalculator.GetObjectForces(_casterSide, BattleCalculator.ForceType.Teammates, false);
                    break;
                default:
                    allTargets = new List<BattleUnit>();
                    allTargets.AddRange(_battleCalculator.GetAttackerUnits());
                    allTargets.AddRange(_battleCalculator.GetDefenderUnits());
                    break;
            }

            if (settings.HasWeaponRole)
            {
                // UNKNOWN_ROLE means no role filter is applied.
                if (settings.WeaponRole != WeaponRole.UNKNOWN_ROLE)
                    allTargets = allTargets.Where(u => u.Role == _ability.ApplySettings.WeaponRole).ToList();
            }
            
            return allTargets;
        }

        public override bool ShouldStopOnZoneChange()
        {
            // Stops on zone change when there is no policy; otherwise the policy decides, and
            // RANDOM always returns true.
            if (_applyPolicy == null)
                return true;
            return _applyPolicy.ShouldStopOnZoneChange();
        }

        public override void Stop()
        {
            if (_battleEffectAbility.Stopped)
                return;
            // The effect is applied once more before its end time is set to now.
            _battleEffectAbility.Apply();
            _battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
            base.Stop();
        }

        /// <summary>
        /// Random policy. It keeps the time of its last tick and the ids picked in that tick, so
        /// later picks can favour other units.
        /// </summary>
        private class SubablityApplyPolicyRandom : AbstractSubablityApplyPolicy
        {
            private double _lastTick;
            private readonly List<int> _previousTargets = new List<int>();

            public SubablityApplyPolicyRandom(BattleCalculator battleCalculator,
                SubabilityCustomApplyAbility.Types.CustomApplySettings settings)
                : base(battleCalculator, settings)
            {
            }

            /// <summary>
            /// With IgnorePreviousTarget, units not picked last tick come first in random order,
            /// followed by all units in another random order as a fallback. Each pick removes all
            /// copies of that unit from the list. Example: A, B, C available, A picked last time,
            /// TickTargetsCount 3: B and C are picked first in some order, then A from the
            /// fallback.
            /// </summary>
            public override List<BattleUnit> GetTargets(List<BattleUnit> availableUnits)
            {
                List<BattleUnit> targets;
                if (_settings.IgnorePreviousTarget)
                {
                    var previousTargets = RandomOrderSort(availableUnits);
                    var nonpreviousTargets = availableUnits.Where(u => !_previousTargets.Contains(u.Id)).ToList();
                    targets = RandomOrderSort(nonpreviousTargets);
                    targets.AddRange(previousTargets);
                }
                else
                {
                    targets = RandomOrderSort(availableUnits);
                }
                // Only the picks of the immediately preceding tick count as previous targets.
                _previousTargets.Clear();
                var result = new List<BattleUnit>();
                for (int i = 0; i < _settings.TickTargetsCount; ++i)
                {
                    if (targets.Count == 0)
                        break;
                    var target = targets.First();
                    targets.RemoveAll(u => u == target);
                    result.Add(target);
                    _previousTargets.Add(target.Id);
                }
                // CanApply measures the next tick from this time.
                _lastTick = _battleCalculator.BattleTime;

                return result;
            }

            private List<BattleUnit> RandomOrderSort(List<BattleUnit> source)
            {
                // Each unit gets a random sort key from SyncedRandom. Lists of 0 or 1 units are
                // copied without drawing a number, so how many draws happen depends on the list
                // size.
                return source.Count > 1 ? source.OrderBy(unit => _battleCalculator.SyncedRandom.Range(0, int.MaxValue)).ToList() :
                    new List<BattleUnit>(source);
            }

            public override bool CanApply()
            {
                // On the first call with SkipInitialTick set, the tick is only recorded, not
                // applied.
                if (_lastTick < float.Epsilon && _settings.HasSkipInitialTick)
                {
                    _lastTick = _battleCalculator.BattleTime;
                    return false;
                }
                // A tick is due once lastTick + TickTime is within tolerance of now. Example:
                // lastTick 2, TickTime 1.5 gives a tick at about 3.5. Without a skip, _lastTick 0
                // makes the first call at time 10 due at once.
                return _lastTick + _settings.TickTime - _battleCalculator.BattleTime < MathUtils.TimeTolerance;
            }

            public override bool ShouldStopOnZoneChange()
            {
                return true;
            }
        }

        /// <summary>
        /// Base for apply policies: CanApply decides timing, GetTargets picks units and may keep
        /// state between ticks, and ShouldStopOnZoneChange answers for the effect.
        /// </summary>
        private abstract class AbstractSubablityApplyPolicy
        {
            protected readonly BattleCalculator _battleCalculator;
            protected readonly SubabilityCustomApplyAbility.Types.CustomApplySettings _settings;

            protected AbstractSubablityApplyPolicy(BattleCalculator battleCalculator, SubabilityCustomApplyAbility.Types.CustomApplySettings settings)
            {
                _battleCalculator = battleCalculator;
                _settings = settings;
            }

            public abstract List<BattleUnit> GetTargets(List<BattleUnit> availableUnits);
            public abstract bool CanApply();
            public abstract bool ShouldStopOnZoneChange();
        }
    }
}
