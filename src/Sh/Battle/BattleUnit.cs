/*
 * Drives one combatant's view in a battle. Init builds a skeleton animator, two popup queues and
 * an ability table from the server unit data, and most other members assume Init has already run.
 * MoveBegin, the per-frame UpdateMovement and MoveDone carry a move or teleport, holding the
 * caller's completion callback in between. Health changes feed a health bar created on first use.
 * Die, Revive, Hide and teleports share the Update-driven tint fade and a coroutine shadow fade,
 * which needs SetShadow first. VisualizeAbilityUse queues cast, animation and effect
 * sub-visualizers for an ability.
 */
namespace Sh.Battle
{
    using Sh.Animations;
    using Sh.Battle.Visualizers;
    using Sh.Battle.View;
    using Sh.ServerInteraction;
    using Sh.Settings;
    using Sh.UnityUI.LocationObjectsElements;
    using Sh.Units;
    using Sh.Utils;
    using Sh.Utils.Log;
    using Sh.VisualEffects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class BattleUnit : MonoBehaviour, IVisualizedBattleObject, IVisualizerTarget, IPhotographable, IMovable
    {
        /// <summary>
        /// Keyed by the battle-object ability id given to Init; a repeated id in that list makes
        /// Dictionary.Add throw.
        /// </summary>
        private readonly Dictionary<int, BattleUnitAbility> _abilities = new Dictionary<int, BattleUnitAbility>();
        private const string DefaultDeathSoundPrefix = "Battle_die_";
        /// <summary>
        /// Fade length in seconds for teleport out and in, for a dead summon fading after its
        /// animation, and for Hide on a non-summon.
        /// </summary>
        private const float TeleportBaseTime = 0.67f;
        private const float SummonDeathTime = 1.2f;

        /// <summary>
        /// Direction times speed, so world units per second; UpdateMovement scales it by frame
        /// time.
        /// </summary>
        private Vector3 _moveSpeed;

        private SkeletonAnimationComponent _animator;
        /// <summary>
        /// Completion callback from MoveBegin. The next MoveBegin or MoveDone invokes and clears
        /// it, so each callback runs at most once.
        /// </summary>
        private Action _onVisualizerDone;

        /// <summary>
        /// Start time and length of the tint fade that Update plays, both in Unity seconds.
        /// </summary>
        private float _beginEffectTime;
        private float _effectDuration;

        private Color _effectColor;
        private Color _startEffectColor;
        private bool _effectPingPong;
        private bool _colorEffect;
        private bool _colorEffectIsPrimary;
        private float _baseEffectsScale;

        private BattleUnitHealthBar _healthBar;

        public const string ShadowObjectId = "Shadow";

        /// <summary>
        /// Death timestamp in game milliseconds; zero means no health bar removal is pending.
        /// </summary>
        private float _lastDeathTime;
        private const int TimeBeforeHideHealth = 0;

        private Sh.ServerInteraction.BattleUnit _data;
        private EffectsByIdCollection _effectsCollection;

        public event Action HealthChanged;

        public int Id { get; private set; }

        public Side Side { get; private set; }

        public string Name { get; private set; }

        public bool IsMoving { get; set; }

        public bool IsTeleport { get; set; }

        private string DeathSound { get; set; }

        private Sex UnitSex { get; set; }

        public EquipmentTier WeaponTier { get; private set; }

        public bool IsEnemy { get; private set; }

        public bool IsSummon { get; private set; }

        public bool IsStatic { get; private set; }

        public int Health { get; private set; }

        public int MaxHealth { get; private set; }

        public bool IsDead { get; private set; }

        public bool IsDefender
        {
            get { return Side == Side.SIDE_DEFENDER; }
        }

        protected void OnDestroy()
        {
            _onVisualizerDone = null;

            if (_shadowEffectCoroutine != null)
                StopCoroutine(_shadowEffectCoroutine);
        }

        protected void Update()
        {
            if (_colorEffect)
            {
                // Factor example: duration 1s without ping-pong gives 0.25 at 0.25s. With
                // ping-pong, time/duration*2 runs 0 to 2 and PingPong maps it 0 to 1 to 0, so 0.5s
                // gives full target color.
                if (Time.time < _beginEffectTime + _effectDuration)
                {
                    var time = Time.time - _beginEffectTime;
                    var factor = _effectPingPong ? Mathf.PingPong(time / _effectDuration * 2, 1) : time / _effectDuration;
                    _animator.SetColor(Color.Lerp(_startEffectColor, _effectColor, factor));
                }
                else
                {
                    // Past the end the final color is set once: the start color for ping-pong,
                    // since it returns there, otherwise the target.
                    _colorEffect = false;
                    _animator.SetColor(_effectPingPong ? _startEffectColor : _effectColor);
                }
            }

            // The bar goes on the first frame whose game clock has passed the death stamp.
            // Resetting the stamp to zero stops this from repeating.
            if ((_lastDeathTime > 0) && (_lastDeathTime < GameTime.MillisecondsFromStart))
            {
                if (_healthBar != null)
                {
                    _healthBar.Release();
                    Destroy(_healthBar);
                }

                _healthBar = null;
                _lastDeathTime = 0;
            }
        }

        /// <summary>
        /// Must run before movement, health, effects or popups are used, since it creates the
        /// animator, queues and pool reference they rely on.
        /// </summary>
        public void Init(int id, Sh.ServerInteraction.BattleUnit unit, IList<BattleObject.Types.ObjectAbility> abilities, Side side, bool enemy, bool summon, bool isStatic, bool withWeapon, BattleUiEffectsPool pool)
        {
            _data = unit;
            IsEnemy = enemy;
            Id = id;
            Side = side;
            IsSummon = summon;
            IsStatic = isStatic;

            // When NameIsLid is set, Name is a localization key, not display text.
            Name = unit.NameIsLid
                ? Localization.Get(unit.Name)
                : unit.Name;

            DeathSound = unit.DeathSound;
            UnitSex = unit.Sex;
            _baseEffectsScale = unit.BaseEffectsScale;

            _effectsCollection = new EffectsByIdCollection();

            foreach (var ability in abilities)
            {
                EquipmentEntry parentEquipment = null;
                // Finds the first slot whose equipment has an ability parameter equal to this
                // ability; that equipment becomes the parent, or null if none matches.
                var slot = unit.SlotsList.FirstOrDefault(s => s.Equipment.ParametersList.FirstOrDefault(p => p.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER && p.GetExtension(AbilityParameterEntry.Ext).AbilityEntry.Equals(ability.Ability)) != null);
                if (slot != null)
                    parentEquipment = slot.Equipment;
                _abilities.Add(ability.Id, new BattleUnitAbility(ability.Ability, ability.SourceType, parentEquipment));
            }

            // WeaponTier stays null when there is no current weapon; GetSound checks for that.
            var weapon = BattleEmulation.BattleCalculator.GetCurrentWeapon(unit, DataHelper.AbilityData);
            if (weapon != null)
            {
                WeaponTier = DataHelper.EquipmentData.GetEquipmentTier(weapon.TierId);
            }

            IsDead = false;

            _withWeapon = withWeapon;

            _animator = gameObject.AddComponent<SkeletonAnimationComponent>();
            _animator.SetUpdateInvisible(true);
            _animator.SetVisualState(SkeletonVisualState.CreateFromBattleUnitData(unit, _withWeapon));
            _animator.SetAnimation(AnimationData.IDLE);
            // Defenders face left and attackers right at spawn.
            _animator.SetDirection(side == Side.SIDE_DEFENDER ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
            _animator.ForceUpdateAnimation(false);
            _animator.SetScale(unit.SkeletonScale, unit.SkeletonScale);
            _animator.AddListener(AnimationEventType.COMPLETED, OnAnimationDone);

            _uiEffectPool = pool;
            // Both queues draw from the same pool and differ only in their last Init argument.
            _unitBattleTextsQueue = gameObject.AddComponent<UnitBattlePopupQueue>();
            _unitBattleTextsQueue.Init(_uiEffectPool, _animator, 1f);

            _artifactEffectsQueue = gameObject.AddComponent<UnitBattlePopupQueue>();
            _artifactEffectsQueue.Init(_uiEffectPool, _animator, 0.3f);
        }

        public Sh.ServerInteraction.BattleUnit GetData()
        {
            return _data;
        }

        public void OnAbilityResultBegin(BattleUnitAbility ability, BattleController controller, SpawnVisualizer spawnVisualizer)
        {

        }

        /// <summary>
        /// An unknown id is logged and answered with a placeholder built from
        /// AbilityEntry.DefaultInstance, so callers get no exception.
        /// </summary>
        public BattleUnitAbility GetAbility(int id)
        {
            if (!HasAbility(id))
            {
                Sh.Utils.Log.Logger.Error("no ability with id " + id + " for unit with Id " + Id);
                return new BattleUnitAbility(AbilityEntry.DefaultInstance, BattleObject.Types.AbilitySourceType.PRIMARY, null);
            }

            return _abilities[id];
        }

        public bool HasAbility(int id)
        {
            return _abilities.ContainsKey(id);
        }

        public void PlayColorEffect(Color startColor, Color targetColor, float duration, bool pingPong, bool primary)
        {
            // A running primary tint cannot be replaced by a non-primary one. A primary request
            // always replaces, and non-primary replaces non-primary.
            if (_colorEffect && _colorEffectIsPrimary && !primary)
            {
                return;
            }

            // Restarting resets the clock. Callers here pass the animator's current color as the
            // start, so a fade picks up where the last one stopped.
            _beginEffectTime = Time.time;

            _startEffectColor = startColor;
            _effectColor = targetColor;

            _effectDuration = duration;
            _effectPingPong = pingPong;

            _colorEffect = true;
            _colorEffectIsPrimary = primary;
        }

        public void PlayWinAnimation()
        {
            if (!IsDead)
            {
                _animator.SetAnimation(AnimationData.FUN);
                _animator.SetColor(Color.white);
            }
        }

        public void MoveBegin(Vector3 pos, Vector3 dir, float speed, bool teleport, Action onVisualizerDone)
        {
            // Completes a callback still pending from an earlier move before storing the new one.
            if (_onVisualizerDone != null)
                _onVisualizerDone.Invoke();
            _onVisualizerDone = null;

            transform.position = pos;

            _onVisualizerDone = onVisualizerDone;

            if (teleport)
            {
                IsTeleport = true;
                StartShadowAlphaTransition(false);
                // Teleport-out fades the sprite to clear over 0.67s while the shadow fades out
                // over its own 2s.
                PlayColorEffect(_animator.GetColor(), Color.clear, TeleportBaseTime, false, true);
            }
            else
            {
                IsMoving = true;
                _moveSpeed = dir * speed;

                // Only a horizontal component turns the unit and starts the run. A purely vertical
                // move still sets IsMoving but keeps the current animation.
                if (Math.Abs(dir.x) > float.Epsilon)
                {
                    _animator.SetDirection(dir.x < 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
                    _animator.SetAnimation(AnimationData.RUN);
                }
            }
        }

        public void MoveDone(Vector3 pos, bool teleport)
        {
            if (_onVisualizerDone != null)
                _onVisualizerDone.Invoke();
            _onVisualizerDone = null;

            IsMoving = false;
            transform.position = pos;

            if (teleport)
            {
                IsTeleport = false;
                // The shadow fades back in only for a living unit, while the sprite always fades
                // to white.
                StartShadowAlphaTransition(!IsDead);
                PlayColorEffect(_animator.GetColor(), Color.white, TeleportBaseTime, false, true);
            }
            else
            {
                _animator.SetAnimation(AnimationData.IDLE);
            }
        }

        /// <summary>
        /// Called from outside once per frame. Transform.Translate with one vector moves in local
        /// space.
        /// </summary>
        public void UpdateMovement(float dt)
        {
            if (IsMoving)
            {
                transform.Translate(_moveSpeed*dt);
            }
        }

        public void ShowText(string text, string themeId)
        {
            if (_unitBattleTextsQueue != null)
                _unitBattleTextsQueue.ShowItem(new TextOnUnitRecord(text, themeId, _uiEffectPool));
        }

        public void ShowArtifactEffect(string iconId, Rarity rarity)
        {
            if (_artifactEffectsQueue != null)
                _artifactEffectsQueue.ShowItem(new ArtifactEffectRecord(iconId, rarity));
        }

        /// <summary>
        /// Clamps at zero and lets overheal raise MaxHealth. Health 80 of 100 with +30 becomes 110
        /// of 110; with -200 it becomes 0. The bar is always refreshed, and HealthChanged fires
        /// only when Health actually changed.
        /// </summary>
        public void ChangeHealth(int delta)
        {
            var oldHealth = Health;
            Health += delta;
            if (Health < 0)
                Health = 0;
            var maxHealth = MaxHealth;
            if (Health > maxHealth)
                maxHealth = Health;
            if (maxHealth > MaxHealth)
            {
                MaxHealth = maxHealth;
            }
            UpdateHealthProgressBar();

            if (oldHealth != Health && HealthChanged != null)
            {
                HealthChanged.Invoke();
            }
        }

        /// <summary>
        /// Health is capped at MaxHealth. A unit at full health gets no bar until its first change.
        /// </summary>
        public void InitHealth(int health, int maxHealth)
        {
            MaxHealth = maxHealth;
            Health = health;
            if (Health > MaxHealth)
            {
                Health = MaxHealth;
            }

            if (Health < MaxHealth)
                UpdateHealthProgressBar();
        }

        public void SetMaxHealth(int maxHealth)
        {
            MaxHealth = maxHealth;
            UpdateHealthProgressBar();
        }

        /// <summary>
        /// Creates the bar on first need. Its color flag is IsEnemy, flipped when the inverted
        /// setting is on.
        /// </summary>
        private void UpdateHealthProgressBar()
        {
            if (_healthBar == null)
            {
                _healthBar = gameObject.AddComponent<BattleUnitHealthBar>();
                _healthBar.Init(_uiEffectPool, _invertedHealthbarColor ? !IsEnemy : IsEnemy);
            }
            _healthBar.SetProgress(MaxHealth, Health);
        }

        public void ClearFlyingTexts()
        {
            if (_unitBattleTextsQueue != null)
                _unitBattleTextsQueue.Clear(true);
            if (_artifactEffectsQueue != null)
                _artifactEffectsQueue.Clear(true);
        }

        /// <summary>
        /// Popups are cleared before the death animation, the tint is reset to white and the stamp
        /// is taken so Update removes the bar.
        /// </summary>
        public void Die()
        {
            ClearFlyingTexts();

            IsDead = true;

            _animator.SetAnimation(AnimationData.DEATH);
            PlaySound();

            _animator.SetColor(Color.white);

            _lastDeathTime = GameTime.MillisecondsFromStart;

            StartShadowAlphaTransition(false);
        }

        public void SetShadow(GameObject shadowObject)
        {
            shadowObject.transform.SetParent(transform, true);
            _shadow = shadowObject.GetComponent<MeshRenderer>();
        }

        private MeshRenderer _shadow;
        private float _shadowTransitionDuration = 2;
        private Coroutine _shadowEffectCoroutine;
        private bool _invertedHealthbarColor;

        /// <summary>
        /// Needs _shadow from SetShadow. Any running fade is stopped first, so only one fade drives
        /// the material, moving from its current color to alpha 1 or 0 over 2s with RGB kept.
        /// </summary>
        private void StartShadowAlphaTransition(bool isAppear)
        {
            if (_shadowEffectCoroutine != null)
                StopCoroutine(_shadowEffectCoroutine);

            var alpha = isAppear ? 1 : 0;
            var mat = _shadow.material;
            _shadowEffectCoroutine = StartCoroutine(GraphicUtils.LerpColorTo(Time.time, _shadowTransitionDuration, false, mat.color, new Color(mat.color.r, mat.color.g, mat.color.b, alpha), ApplyShadowColorAlpha));
        }

        private void ApplyShadowColorAlpha(Color color)
        {
            _shadow.material.color = color;
        }

        /// <summary>
        /// Only clears the dead flag and fades the shadow back; animation, tint and health bar are
        /// left as they are.
        /// </summary>
        public void Revive()
        {
            IsDead = false;
            StartShadowAlphaTransition(true);
        }

        /// <summary>
        /// Runs on every completed animation. For a dead summon that includes the death animation,
        /// after which it fades to clear.
        /// </summary>
        private void OnAnimationDone(AnimationEventType type)
        {
            if (IsDead && IsSummon)
            {
                PlayColorEffect(_animator.GetColor(), Color.clear, TeleportBaseTime, false, true);
            }
        }

        private void PlaySound()
        {
            var deathSound = DeathSound;
            if (string.IsNullOrEmpty(deathSound))
            {
                // With no unit-specific sound, the name is built from the prefix plus sex; any
                // value other than MALE gives the female sound.
                deathSound = DefaultDeathSoundPrefix + (UnitSex == Sex.MALE ? "male" : "female");
            }
            
            Main.Instance.Audio.PlaySound(deathSound, 1f);
        }

        public Vector3 GetPhysicalPosition()
        {
            return transform.position;
        }

        public void AddEffect(IVisualEffect effect, bool attachToTransform)
        {
            if (attachToTransform)
            {
                effect.SetParent(transform);
            }

            effect.PositionToTarget(AsProjectileTarget());
        }

        public EffectsByIdCollection GetEffectsCollection()
        {
            return _effectsCollection;
        }

        /// <summary>
        /// Chain projectiles start at the animator's input projectile world position; all other
        /// abilities start at the output position of the ability's animation, with idle as
        /// fallback.
        /// </summary>
        public ProjectileEmitter CreateProjectileEmitter(Ability ability)
        {
            if (ability.Type == Ability.Types.Type.CHAIN_PROJECTILE)
            {
                return new ProjectileEmitter(_animator.GetInputProjectileWorldPosition(true), AsProjectileTarget());
            }

            return new ProjectileEmitter(_animator.GetOutputProjectilePosition(new AnimationData(ability.Animation, AnimationData.IDLE)), AsProjectileTarget());
        }

        /// <summary>
        /// Each call builds a new target that records whether the unit was alive at that moment.
        /// </summary>
        public IProjectileTarget AsProjectileTarget()
        {
            return new ProjectileTargetUnit(_animator, _baseEffectsScale, !IsDead);
        }

        public void VisualizeAbilityUse(IVisualizerTarget target, BattleUnitAbility ability, BattleController controller, SpawnVisualizer subVisualizers)
        {
            // The cast effect visualizer is added even when there is no target.
            subVisualizers.Add(new CastEffectVisualizer(this, controller, ability));

            if (target == null)
            {
                return;
            }

            if (!ReferenceEquals(this, target))
            {
                // Turns toward a different target only when their x positions differ and the unit
                // is not static.
                if (Mathf.Abs(transform.position.x - target.GetPhysicalPosition().x) > float.Epsilon && !IsStatic)
                {
                    _animator.SetDirection(
                        transform.position.x > target.GetPhysicalPosition().x
                            ? AnimationDirection.LEFT
                            : AnimationDirection.RIGHT);
                }
            }

            var sound = GetSound(ability);

            var animationName = new AnimationData(ability.Ability.Animation, AnimationData.IDLE);
            if (!string.IsNullOrEmpty(ability.Ability.Animation))
            {
                var playAnimationVisualizer = new PlayAnimationVisualizer(_animator, animationName, sound);
                subVisualizers.Add(playAnimationVisualizer);
            }

            // Effect placement: a default attack with a projectile and any chain projectile put
            // the effect on this unit and return. Chain projectiles use the unit's target position
            // when they have no animation, otherwise the throw bone. Everything else shows the
            // effect on the target.
            if (!string.IsNullOrEmpty(ability.Ability.EffectPrefab))
            {
                if (ability.Ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
                {
                    var ext = ability.Ability.GetExtension(DefaultAttackAbility.Ext);
                    if (!string.IsNullOrEmpty(ext.Projectile))
                    {
                        var screenVfx = BattleFxHelper.ShowEffectOnTarget(this, ability.Ability.EffectPrefab, true);
                        screenVfx.PositionAtBone(_animator, _animator.GetThrowBoneName(animationName));
                        return;
                    }
                }
                else if (ability.Ability.Type == Ability.Types.Type.CHAIN_PROJECTILE)
                {
                    if (string.IsNullOrEmpty(ability.Ability.Animation))
                    {
                        var unitFx = BattleFxHelper.ShowEffectOnTarget(this, ability.Ability.EffectPrefab, true);
                        unitFx.PositionToTarget(AsProjectileTarget());
                        return;
                    }
                    else
                    {
                        var unitFx = BattleFxHelper.ShowEffectOnTarget(this, ability.Ability.EffectPrefab, true);
                        unitFx.PositionAtBone(_animator, _animator.GetThrowBoneName(animationName));
                        return;
                    }
                }

                BattleFxHelper.ShowEffectOnTarget(target, ability.Ability.EffectPrefab);
            }
        }

        private string GetSound(BattleUnitAbility ability)
        {
            // Weapon-tier sounds apply only to default attacks whose tier lists any; otherwise the
            // ability picks a random start sound. Random.Range with ints excludes the upper bound,
            // so every list index can be chosen.
            if (ability.Ability.Type != Ability.Types.Type.DEFAULT_ATTACK)
                return ability.GetRandomStartSound();

            if (WeaponTier == null || WeaponTier.StartAttackSoundsNullOrEmpty)
                return ability.GetRandomStartSound();

            return WeaponTier.StartAttackSoundsList[UnityEngine.Random.Range(0, WeaponTier.StartAttackSoundsList.Count)];
        }

        private bool _withWeapon;
        private BattleUiEffectsPool _uiEffectPool;
        private UnitBattlePopupQueue _unitBattleTextsQueue;
        private UnitBattlePopupQueue _artifactEffectsQueue;

        public bool ShowWeapon
        {
            get { return _withWeapon; }
            set
            {
                // Setting the same value does nothing, so the visual state is rebuilt only on a
                // real change.
                if (_withWeapon == value)
                    return;

                _withWeapon = value;

                // Idle is set both before and after swapping the visual state, which rebuilds it
                // from the stored server data.
                _animator.SetAnimation(AnimationData.IDLE);
                _animator.SetVisualState(CreateVisualState(_withWeapon));
                _animator.SetAnimation(AnimationData.IDLE);
            }
        }

        public ISpineAnimation SkeletonAnimation
        {
            get { return _animator; }
        }

        public UnitVisualController VisualController
        {
            get
            {
                // Always null for battle units.
                return null;
            }
        }

        public SkeletonVisualState CreateVisualState(bool witWeapon)
        {
            return SkeletonVisualState.CreateFromBattleUnitData(_data, witWeapon);
        }

        public void Hide()
        {
            if (_healthBar != null)
                _healthBar.Release();

            // Summons fade over 1.2s and others over 0.67s; the object is deactivated once the
            // fade time has passed.
            var timeToFadeOut = IsSummon ? SummonDeathTime : TeleportBaseTime;
            PlayColorEffect(_animator.GetColor(), Color.clear, timeToFadeOut, false, true);
            StartCoroutine(HideUnitView(timeToFadeOut));
        }

        private IEnumerator HideUnitView(float delay)
        {
            yield return new WaitForSeconds(delay);
            gameObject.SetActive(false);
        }

        public void SetInvertedHealthBarColor(bool inverted)
        {
            // The stored flag also colors a bar created later; an existing bar is recolored at
            // once.
            _invertedHealthbarColor = inverted;
            if (_healthBar != null)
            { 
                _healthBar.SetColor(_invertedHealthbarColor ? !IsEnemy : IsEnemy);
            }
        }

        public IBattleVisualizer CreateDeathVisualizer()
        {
            return new UnitDeathVisualizer(this);
        }
    }
}
