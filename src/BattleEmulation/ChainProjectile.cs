/*
 * Emulates a projectile that hits one unit and then hops to the nearest eligible unit within
 * ricochet range. On a hit it can deal the source's default attack damage, scaled by a multiplier.
 * It then applies the ability's sub-abilities and, unless the last charge is reached, spawns a new
 * chain projectile for the next target. Each hop has a charge index one higher than the hop before
 * it, and that index picks per-hop damage and disable reductions from the ability entry's lists.
 * The exclusion list is copied into each new projectile and grows by the unit that projectile is
 * aimed at.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public class ChainProjectile : SimpleBattleProjectileBase
    {
        readonly Side _targetSide;
        /// <summary>
        /// The highest charge index that still hits; a hit at this index spawns no further hop.
        /// </summary>
        readonly int _maxChargeIndex;
        readonly double _ricochetDistance;
        readonly IList<double> _damageReduction;
        readonly IList<double> _disableReduction;

        double _disableReductionSeconds;
        int _chargeIndex;

        readonly double? _defaultAttackMultilplier;

        readonly BattleUnit _sourceUnit;

        /// <summary>
        /// The chain stays on the first target's side. MaxTargetCount counts every unit hit, so a
        /// chain of 3 targets hops twice after its first hit.
        /// </summary>
        public ChainProjectile(BattleObject sourceObject, BattleObject emitterObject, BattleUnit targetUnit, BattleAbilityData abilityData, BattleCalculator battleCalculator)
            : base(sourceObject, emitterObject, targetUnit, abilityData, battleCalculator)
        {
            var chainAbility = abilityData.Ability.GetExtension<ChainProjectileAbility>(ChainProjectileAbility.Ext);
            var chainEntry = abilityData.AbilityEntry.GetExtension<ChainProjectileAbilityEntry>(ChainProjectileAbilityEntry.Ext);

            _projectileSpeed = chainAbility.ProjectileSpeed;
            _targetSide = targetUnit.Side;
            _maxChargeIndex = chainAbility.MaxTargetCount - 1;
            _ricochetDistance = chainAbility.RicochetDistance;
            _damageReduction = chainEntry.DamageReductionList.Select(v => (double)v).ToList();
            _disableReduction = chainEntry.DisableReductionList.Select(v => (double)v).ToList();
            // Stays null when the entry has no multiplier, and ProcessHit then skips the
            // default-attack damage entirely.
            _defaultAttackMultilplier = chainEntry.HasDefaultAttackMultiplier ? chainEntry.DefaultAttackMultiplier : (double?)null;
            // Null when the source is not a BattleUnit, which also skips the default-attack
            // damage.
            _sourceUnit = sourceObject as BattleUnit;
            _targetExceptions = new List<BattleUnit>();
            // Charge 0 means no reduction: multiplier 1 and 0 disable reduction seconds; a spawned
            // hop overwrites this through SetChargeIndex.
            SetChargeIndex(0);
        }

        /// <summary>
        /// Index 0 is the unreduced first hit, while later indices read the reduction lists through
        /// GetChargeParameter.
        /// </summary>
        void SetChargeIndex(int index)
        {
            _chargeIndex = index;
            if (_chargeIndex <= 0)
            {
                _damageReductionMultiplier = 1;
                _disableReductionSeconds = 0.0;
            }
            else
            {
                _damageReductionMultiplier = GetChargeParameter(_damageReduction, 1.0);
                _disableReductionSeconds = GetChargeParameter(_disableReduction, 0.0);
            }
        }

        /// <summary>
        /// List element 0 belongs to charge 1, and indices past the end reuse the last element; for
        /// example, with the list [0.8, 0.6], charge 1 gives 0.8, charge 2 gives 0.6 and charge 3
        /// also gives 0.6. A null or empty list gives defaultValue.
        /// </summary>
        T GetChargeParameter<T>(IList<T> parameterList, T defaultValue)
        {
            if (parameterList == null || parameterList.Count == 0)
            {
                return defaultValue;
            }

            int parameterChargeIndex = _chargeIndex - 1;

            return parameterList.Count > parameterChargeIndex
                ? parameterList[parameterChargeIndex]
                : parameterList.Last();
        }

        readonly List<BattleUnit> _targetExceptions;
        /// <summary>
        /// Adds a unit only once, so copying lists from hop to hop creates no duplicates.
        /// </summary>
        public void AddTargetExeption(BattleUnit unit)
        {
            if (!_targetExceptions.Contains(unit))
            {
                _targetExceptions.Add(unit);
            }
        }

        double _damageReductionMultiplier;

        protected override void ProcessHit()
        {
            // If the calculator no longer returns a unit for this id, the hit does nothing and no
            // further hop is spawned.
            var targetUnit = _battleCalculator.GetUnitById(TargetUnit.Id);

            if (targetUnit == null)
            {
                return;
            }

            int totalDamage = 0;

            // Carries this hop's reductions into the sub-abilities applied below.
            var castContext = new AbilityCastContext(_damageReductionMultiplier, _disableReductionSeconds);

            // Each damage entry of the source's own attack ability is calculated against the
            // target and then scaled; for example, 57 damage with a multiplier of 0.5 becomes 28
            // after the int cast truncates 28.5.
            if (_defaultAttackMultilplier.HasValue && _sourceUnit != null)
            {
                var source = _sourceUnit.AttackAbility;
                var defaultAbility = source.AbilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext);

                foreach (var vd in defaultAbility.DamageList)
                {
                    bool isCritical;
                    bool immune;
                    int damage = _sourceUnit.CalculateDamage(targetUnit, vd, source, _cachedSourceEffects,
                        out isCritical, out immune);

                    damage = (int) (damage * _defaultAttackMultilplier);

                    totalDamage += targetUnit.Damage(_sourceUnit, source, new DamageEntry(vd.Type, damage, isCritical,
                        _sourceUnit.DamageBypassesArmor(), true, immune));
                }
            }

            SourceObject.CheckSubAbilities(AbilityData, 0, TargetUnit, true, new List<int> { TargetUnit.Id }, castContext);

            // With MaxTargetCount 3, hops at charges 0 and 1 spawn a successor and the hop at
            // charge 2 stops here.
            if (_chargeIndex >= _maxChargeIndex)
            {
                return;
            }

            // Candidates must be on the first target's side, alive, not dying, not teleporting and
            // not excluded; ordering by squared distance gives the same order as true distance
            // without a square root.
            var nextTarget = _battleCalculator.GetUnitsInCircle(TargetUnit.CurPos, _ricochetDistance)
                .Where(u =>
                    u.Side == _targetSide &&
                    u.IsAlive() &&
                    !u.IsDying() &&
                    !u.IsTeleport() &&
                    !_targetExceptions.Contains(u))
                .OrderBy(u => (u.CurPos - TargetUnit.CurPos).sqrMagnitude)
                .ToList();

            if (nextTarget.Count == 0)
            {
                return;
            }

            var firstTarget = nextTarget[0];

            var projectile = BattleProjectileFactory.CreateChainProjectile(_battleCalculator, SourceObject, TargetUnit, firstTarget, AbilityData);

            // Set after construction so it overrides the charge 0 the constructor applies, which
            // makes this hop's reductions follow the hop count.
            projectile.SetChargeIndex(_chargeIndex + 1);

            // The new projectile inherits every exclusion and also excludes its own target, so
            // later hops skip it.
            foreach (var unit in _targetExceptions)
            {
                projectile.AddTargetExeption(unit);
            }
            
            projectile.AddTargetExeption(firstTarget);
        }
    }
}
