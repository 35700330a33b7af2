/*
 * Decides when a projectile fired at a unit lands without modelling its flight. Each Process call
 * recomputes the arrival time from the target's current position, and the first call at or past
 * that time marks the hit and reports it to the battle calculator.
 */
using UnityEngine;
using Sh.Settings;

namespace Battle.BattleEmulation
{
    public class BattleProjectile
    {
        public BattleProjectile(int id, Vector2 startPos, float startTime, global::BattleEmulation.BattleUnit targetUnit, global::BattleEmulation.BattleAbilityData abilityData, global::BattleEmulation.BattleCalculator battleCalculator)
        {
            Id = id;
            _startPos = startPos;
            _startTime = startTime;
            TargetUnit = targetUnit;
            AbilityData = abilityData;
            _speed = AbilityData.Ability.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext).ProjectileSpeed;
            _battleCalculator = battleCalculator;
        }

        private Vector2 _startPos;
        private float _startTime;
        private float _speed;
        private global::BattleEmulation.BattleCalculator _battleCalculator;

        public int Id { get; private set; }

        public bool Hit { get; private set; }

        public global::BattleEmulation.BattleUnit TargetUnit { get; private set; }

        public global::BattleEmulation.BattleAbilityData AbilityData { get; private set; }

        public void Process(float time)
        {
            // Once hit, later calls return at once, so ProjectileHit is reported only once per
            // projectile.
            if(Hit)
            {
                return;
            }
            
            // The distance runs to the target's edge, not its centre, and follows the target if it
            // moves; e.g. start (0,0), target at (10,0) with radius 1, speed 3 and start time 2
            // give dist 9 and hitTime 2 + 9/3 = 5.
            float dist = (TargetUnit.CurPos - _startPos).magnitude - TargetUnit.Radius;
            float hitTime = _startTime + dist / _speed;

            if(time >= hitTime)
            {
                Hit = true;
                _battleCalculator.ProjectileHit(this);
            }
        }
    }
}
