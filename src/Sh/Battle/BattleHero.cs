/*
 * A hero on the battle field: once Init runs, it holds the hero's abilities by id and drives a
 * HeroAnimation skeleton added at runtime. Battle visualizers call into it to play ability sounds,
 * effects and animations, and to move it with MoveBegin, per-frame UpdateMovement and MoveDone.
 * They also call it to show the end-of-fight pose. SkeletonAnimation stays null until Init, so
 * Init must come before anything that animates the hero.
 */
using System;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Battle.View;
using Sh.Battle.Visualizers;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;
using Sh.VisualEffects;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Battle
{
    /**
     * Игровой объект (герой). <br/> 2D-анимационный скелет.
     */
    public class BattleHero : MonoBehaviour, IVisualizedBattleObject, IVisualizerTarget, IPhotographable, IMovable
    {

        /// <summary>
        /// Filled once in Init; a duplicate ability id in the server list makes Dictionary.Add
        /// throw.
        /// </summary>
        private readonly Dictionary<int, BattleUnitAbility> _abilities = new Dictionary<int, BattleUnitAbility>();

        private EffectsByIdCollection _effectsCollection;

        private Vector3 _moveSpeed;

        /// <summary>
        /// Completion callback of the current move, invoked and cleared either by MoveDone or by a
        /// new MoveBegin that interrupts the move.
        /// </summary>
        private System.Action _onVisualizerDone;

        public int Id { get; set; }

        public Side Side { get; set; }

        public bool IsEnemy { get; set; }

        /**
         * Герой является защитником.
         */
        public bool IsDefender { get; private set; }

        public bool ShowWeapon { get; set; }

        public ISpineAnimation SkeletonAnimation { get; private set; }

        public UnitVisualController VisualController { get { return null; } }

        private bool IsMoving { get; set; }

        /// <summary>
        /// A null target skips both sound and effect, and an empty sound or prefab name skips just
        /// that part.
        /// </summary>
        public void VisualizeAbilityUse(IVisualizerTarget target, BattleUnitAbility ability, BattleController controller, SpawnVisualizer subVisualizers)
        {
            if (target == null)
            {
                return;
            }

            var sound = ability.GetRandomStartSound();
            if (!string.IsNullOrEmpty(sound))
            {
                Main.Instance.Audio.PlaySound(sound);
            }

            if (!string.IsNullOrEmpty(ability.Ability.EffectPrefab))
            {
                BattleFxHelper.ShowEffectOnTarget(target, ability.Ability.EffectPrefab);
            }
        }

        public void SetShadow(GameObject shadowObject)
        {
            shadowObject.transform.SetParent(transform, true);
        }

        /// <summary>
        /// Queues the cast effect first, then a PlayAnimationVisualizer for the ability's animation
        /// paired with IDLE. It adds only the cast effect when the animation name is empty.
        /// </summary>
        public void OnAbilityResultBegin(BattleUnitAbility ability, BattleController controller, SpawnVisualizer subVisualizers)
        {
            subVisualizers.Add(new CastEffectVisualizer(this, controller, ability));

            var animation = new AnimationData(ability.Ability.Animation, AnimationData.IDLE);
            if (!string.IsNullOrEmpty(ability.Ability.Animation))
            {
                subVisualizers.Add(new PlayAnimationVisualizer(SkeletonAnimation, animation));
            }
        }

        /// <summary>
        /// Unknown ids log an error and return a fresh default ability with PRIMARY source instead
        /// of throwing, so callers always get a non-null value.
        /// </summary>
        public BattleUnitAbility GetAbility(int id)
        {
            if (!HasAbility(id))
            {
                Logger.Error("no ability with id " + id + " for unit with Id " + Id);
                return new BattleUnitAbility(AbilityEntry.DefaultInstance, BattleObject.Types.AbilitySourceType.PRIMARY, null);
            }
            return _abilities[id];
        }

        public bool HasAbility(int id)
        {
            return _abilities.ContainsKey(id);
        }

        /// <summary>
        /// Chain projectiles start at the hero's input projectile point, and every other type
        /// starts at the output point of the ability's animation.
        /// </summary>
        public ProjectileEmitter CreateProjectileEmitter(Ability ability)
        {
            if (ability.Type == Ability.Types.Type.CHAIN_PROJECTILE)
            {
                return new ProjectileEmitter(SkeletonAnimation.GetInputProjectileWorldPosition(true), AsProjectileTarget());
            }
            return new ProjectileEmitter(SkeletonAnimation.GetOutputProjectilePosition(new AnimationData(ability.Animation)), AsProjectileTarget());
        }

        public IProjectileTarget AsProjectileTarget()
        {
            return new ProjectileTargetUnit(SkeletonAnimation, 1f, true);
        }

        public Vector3 GetPhysicalPosition()
        {
            return transform.position;
        }

        /// <summary>
        /// Optionally parents the effect to the hero's transform before positioning it on the
        /// hero's projectile target.
        /// </summary>
        public void AddEffect(IVisualEffect effect, bool attachToTransform)
        {
            if (attachToTransform)
                effect.SetParent(transform);
            effect.PositionToTarget(AsProjectileTarget());
        }

        public EffectsByIdCollection GetEffectsCollection()
        {
            return _effectsCollection;
        }

        /// <summary>
        /// Sets the side flags, fills the abilities and adds a HeroAnimation that starts in IDLE
        /// facing the side's default direction. A second call would add another HeroAnimation
        /// component.
        /// </summary>
        public void Init(int id, Sh.ServerInteraction.BattleHero hero, IList<BattleObject.Types.ObjectAbility> abilities, Side side, bool enemy)
        {
            Id = id;
            Side = side;
            IsDefender = Side == Side.SIDE_DEFENDER;
            IsEnemy = enemy;
            _effectsCollection = new EffectsByIdCollection();

            foreach (var a in abilities)
                _abilities.Add(a.Id, new BattleUnitAbility(a.Ability, a.SourceType, null));

            var anim = gameObject.AddComponent<HeroAnimation>();
            anim.Init();
            anim.EnableMount();
            anim.SetUpdateInvisible(true);
            anim.SetDirection(GetDefaultDirection());
            anim.SetAnimation(AnimationData.IDLE);
            anim.ForceUpdateAnimation(true);

            SkeletonAnimation = anim;
        }

        private AnimationDirection GetDefaultDirection()
        {
            return IsDefender ? AnimationDirection.LEFT : AnimationDirection.RIGHT;
        }

        /// <summary>
        /// Snaps the hero to the start position, then UpdateMovement shifts it by dir * speed per
        /// unit of dt until MoveDone. For example, dir (1,0,0) with speed 3 moves it 3 units right
        /// per unit of dt.
        /// </summary>
        public void MoveBegin(Vector3 pos, Vector3 dir, float speed, bool teleport, Action onVisualizerDone)
        {
            if (_onVisualizerDone != null)
            {
                _onVisualizerDone();
                _onVisualizerDone = null;
            }

            transform.position = pos;
            _onVisualizerDone = onVisualizerDone;

            IsMoving = true;
            _moveSpeed = dir * speed;
            // A purely vertical move keeps the current facing and animation; only a horizontal
            // component switches to RUN, facing the sign of dir.x.
            if (Math.Abs(dir.x) > float.Epsilon)
            {
                SkeletonAnimation.SetDirection(dir.x < 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
                SkeletonAnimation.SetAnimation(AnimationData.RUN);
            }
        }

        /// <summary>
        /// Fires any pending callback, places the hero at the final position and restores IDLE and
        /// the side's default facing.
        /// </summary>
        public void MoveDone(Vector3 pos, bool teleport)
        {
            if (_onVisualizerDone != null)
            {
                _onVisualizerDone();
                _onVisualizerDone = null;
            }

            IsMoving = false;
            transform.position = pos;
            SkeletonAnimation.SetAnimation(AnimationData.IDLE);
            SkeletonAnimation.SetDirection(GetDefaultDirection());
        }

        /// <summary>
        /// The result is from the attacker's point of view, so a defender plays LOSE when win is
        /// true. Any other side leaves the animation unchanged.
        /// </summary>
        public void OnFightResult(bool win)
        {
            if (Side == Side.SIDE_ATTACKER)
            {
                var anim = win ? AnimationData.WIN : AnimationData.LOSE;
                SkeletonAnimation.SetAnimation(anim);
            }
            else if (Side == Side.SIDE_DEFENDER)
            {
                var anim = win ? AnimationData.LOSE : AnimationData.WIN;
                SkeletonAnimation.SetAnimation(anim);
            }
        }

        /// <summary>
        /// Called per frame; Transform.Translate moves in the transform's local space by default.
        /// </summary>
        public void UpdateMovement(float dt)
        {
            if (IsMoving)
            {
                transform.Translate(_moveSpeed*dt);
            }
        }

        public IBattleVisualizer CreateDeathVisualizer()
        {
            return new HeroFleeVisualizer(this);
        }
    }
}
