/*
 * Simulates a projectile without moving it along a path: the launch time and the emitter position
 * are captured at construction. Each Process call works out when the projectile would reach the
 * target's current edge at _projectileSpeed, and runs the subclass's ProcessHit exactly once after
 * that time. Subclasses set _projectileSpeed and decide what a hit does.
 */
using System.Collections.Generic;

namespace BattleEmulation
{
    public abstract class SimpleBattleProjectileBase : IBattleProjectile
    {
        protected readonly BattleCalculator _battleCalculator;
        protected double _projectileSpeed;

        protected readonly IList<BattleEffectAbility> _cachedSourceEffects;
        private readonly double _startTime;
        private readonly Vector2d _startPos;

        protected SimpleBattleProjectileBase(BattleObject sourceObject, BattleObject emitterObject, BattleUnit targetUnit, BattleAbilityData abilityData, BattleCalculator battleCalculator)
        {
            SourceObject = sourceObject;
            EmitterObject = emitterObject;
            TargetUnit = targetUnit;
            AbilityData = abilityData;
            _battleCalculator = battleCalculator;
            _startTime = battleCalculator.BattleTime;
            _startPos = EmitterObject.CurPos;

            // The source's effect abilities are captured at launch, so the hit can use the effects
            // the source had when it fired.
            _cachedSourceEffects = sourceObject.GetAllEffectAbilities();
        }

        public BattleObject SourceObject { get; private set; }
        public BattleObject EmitterObject { get; private set; }
        public BattleUnit TargetUnit { get; private set; }
        public BattleAbilityData AbilityData { get; private set; }
        public bool Hit { get; private set; }

        public void Process(double time)
        {
            if (Hit)
                return;

            // The distance is measured from the launch point to the target's edge and recomputed
            // on each call, so a moving target moves the hit time. Example: start time 5, target
            // 10 away with radius 1, speed 3 gives a hit at 5 + 9/3 = 8.
            var dist = (TargetUnit.CurPos - _startPos).magnitude - TargetUnit.Radius;
            var hitTime = _startTime + dist/_projectileSpeed;
            
            if (time >= hitTime)
            {
                Hit = true;
                ProcessHit();
            }
        }

        protected abstract void ProcessHit();
    }
}
