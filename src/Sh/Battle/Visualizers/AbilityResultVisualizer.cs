/*
 * Plays the visible side of one ability result action. OnEnter branches on the action's result
 * kind: it launches a projectile, shows the effect for the ability's type on the target, or shows
 * hit, heal, dodge, miss or absorb feedback, and it may shake the main camera at the end. Child
 * visualizers started along the way are gathered in a SpawnVisualizer, which receives every Update
 * and OnExit and supplies IsComplete. Lasting effects are stored in the target's effects
 * collection under the action's AbilityInstanceId, so one ability instance is never shown twice.
 * The result sound comes from the ability, or for default attacks from the casting unit's weapon
 * tier.
 */
using Sh.Animations;
using Sh.Battle.View;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;
using Sh.Utils.Log;
using Sh.VisualEffects;
using UnityEngine;

namespace Sh.Battle.Visualizers {
  class AbilityResultVisualizer : IBattleVisualizer {
    /// <summary>
    /// May or may not be a BattleUnit; the miss text and the weapon result sounds test it with 'is'
    /// and only work when it is one.
    /// </summary>
    private readonly IVisualizedBattleObject _caster;

    /// <summary>
    /// Optional; when null, projectiles are emitted from the caster instead.
    /// </summary>
    private readonly IVisualizedBattleObject _emitter;

    private readonly IVisualizerTarget _target;
    /// <summary>
    /// The same object as _target cast with 'as', so it is null when the target is not a
    /// BattleUnit; every unit-only path checks it first.
    /// </summary>
    private readonly BattleUnit _targetUnit;

    private readonly AbilityResultAction _action;
    /// <summary>
    /// Owns the child visualizers started in OnEnter; Update, OnExit and IsComplete are all passed
    /// on to it.
    /// </summary>
    private readonly SpawnVisualizer _subVisualizers;
    private readonly BattleUnitAbility _ability;

    /// <summary>
    /// Effect stored for an inverted-side unit: it turns the unit's inverted health-bar colour on
    /// when built and off again in Stop. The inner effect may be null when no prefab was given;
    /// then every call does nothing except the colour switch.
    /// </summary>
    private class InvertSideVisualEffectWrapper : IVisualEffect {

      private readonly IVisualEffect _internalEffect;
      private readonly BattleUnit _battleUnit;

      public InvertSideVisualEffectWrapper(BattleUnit unit, IVisualEffect effect) {
        _battleUnit = unit;
        // The colour flips as soon as the wrapper is built, not when it is stored.
        _battleUnit.SetInvertedHealthBarColor(true);
        _internalEffect = effect;
      }

      #region IVisualEffect
      public void SetParent(Transform parent) {
        if (_internalEffect != null) {
          _internalEffect.SetParent(parent);
        }
      }

      public void Flip(bool flip) {
        if (_internalEffect != null) {
          _internalEffect.Flip(flip);
        }
      }

      public void PositionToTarget(IProjectileTarget target) {
        if (_internalEffect != null) {
          _internalEffect.PositionToTarget(target);
        }
      }

      public IProjectile AsProjectile() {
        if (_internalEffect != null) {
          return _internalEffect.AsProjectile();
        }

        // Without an inner effect the wrapper cannot act as a projectile.
        return null;
      }

      public void PositionAtBone(SkeletonAnimationComponent animator, string boneName) {
        if (_internalEffect != null) {
          _internalEffect.PositionAtBone(animator, boneName);
        }
      }

      public void Stop() {
        if (_internalEffect != null) {
          _internalEffect.Stop();
        }

        // Runs even when there is no inner effect, so stopping the stored wrapper always restores
        // the health bar colour.
        _battleUnit.SetInvertedHealthBarColor(false);
      }

      public void DestroyAfter(float time) {
        if (_internalEffect != null) {
          _internalEffect.DestroyAfter(time);
        }
      }
      #endregion
    }

    internal AbilityResultVisualizer(
      BattleUnitAbility ability,
      IVisualizerTarget target,
      IVisualizedBattleObject caster,
      IVisualizedBattleObject emitter,
      AbilityResultAction action
    ) {
      _ability = ability;
      // Each instance gets its own child set, so completion never depends on another action's
      // visualizers.
      _subVisualizers = new SpawnVisualizer();

      _target = target;
      _targetUnit = _target as BattleUnit;
      _caster = caster;
      _emitter = emitter;

      _action = action;
    }

    /// <summary>
    /// Paths that start no child, such as text-only results or one-shot effects, rely on whatever
    /// SpawnVisualizer reports for an empty set.
    /// </summary>
    public bool IsComplete() {
      return _subVisualizers.IsComplete();
    }

    public void OnEnter() {
      // The branches set this flag by reference, and it is acted on once after the switch, so one
      // action starts at most one shake, however many critical hits it contains.
      bool shakeCamera = false;
      switch (_action.Result) {
        case AbilityResultAction.Types.Result.PROJECTILE:
          VisualizeProjectile();
          break;

        case AbilityResultAction.Types.Result.APPLY_ON_TARGET:
          VisualizeTargetEffect(ref shakeCamera);
          break;

        case AbilityResultAction.Types.Result.DODGE:
        case AbilityResultAction.Types.Result.HIT:
        case AbilityResultAction.Types.Result.HEAL:
        case AbilityResultAction.Types.Result.ABSORB:
        case AbilityResultAction.Types.Result.MISS:
          VisualizeResult(ref shakeCamera);
          break;

        default:
          // An unknown result only logs; nothing is spawned, so completion rests on the empty
          // child set.
          Sh.Utils.Log.Logger.Error("AnilityResultVisualizer unknown result " + _action.Result);
          break;
      }

      if (shakeCamera) {
        Camera.main.GetComponent<Sh.VisualEffects.CameraShake>().BeginShake(false, 0.3f);
      }
    }

    public void OnExit() {
      _subVisualizers.OnExit();
    }

    public void Update(float dt) {
      _subVisualizers.Update(dt);
    }

    /// <summary>
    /// Returns silently for ability types that have no projectile, and logs and returns for a
    /// target that is not a unit. Otherwise it sends a ProjectileVisualizer from the emitter, or
    /// from the caster, to the target, and OnProjectileLanded plays the result sound when the
    /// projectile lands.
    /// </summary>
    private void VisualizeProjectile() {
      string projectileName = GetProjectileName();
      if (string.IsNullOrEmpty(projectileName)) {
        return;
      }

      if (_targetUnit == null) {
        Sh.Utils.Log.Logger.Error("no target unit");
        return;
      }

      float projectileSpeed = GetProjectileSpeed();
      IVisualizedBattleObject emitterBase = _emitter ?? _caster;
      ProjectileVisualizer visualizer = new ProjectileVisualizer(
        emitterBase.CreateProjectileEmitter(_ability.Ability),
        _targetUnit.AsProjectileTarget(),
        OnProjectileLanded,
        projectileName,
        projectileSpeed
      );

      // The child is started here before it is registered; its later Update calls come through
      // _subVisualizers.
      visualizer.OnEnter();
      _subVisualizers.Add(visualizer);
    }

    /// <summary>
    /// Only DEFAULT_ATTACK and CHAIN_PROJECTILE carry a projectile name; any other type returns
    /// null, and VisualizeProjectile then does nothing.
    /// </summary>
    private string GetProjectileName() {
      switch (_ability.Ability.Type) {
        case Ability.Types.Type.DEFAULT_ATTACK:
          DefaultAttackAbility attack = _ability.Ability.GetExtension(DefaultAttackAbility.Ext);
          return attack.Projectile;

        case Ability.Types.Type.CHAIN_PROJECTILE:
          ChainProjectileAbility chain = _ability.Ability.GetExtension(ChainProjectileAbility.Ext);
          return chain.Projectile;

        default:
          return null;
      }
    }

    private float GetProjectileSpeed() {
      switch (_ability.Ability.Type) {
        case Ability.Types.Type.DEFAULT_ATTACK:
          DefaultAttackAbility attack = _ability.Ability.GetExtension(DefaultAttackAbility.Ext);
          // A default attack without an explicit speed passes 0, and ProjectileVisualizer decides
          // what that means; a chain projectile always passes its own value.
          return attack.HasProjectileSpeed ? attack.ProjectileSpeed : 0;

        case Ability.Types.Type.CHAIN_PROJECTILE:
          ChainProjectileAbility chain = _ability.Ability.GetExtension(ChainProjectileAbility.Ext);
          return chain.ProjectileSpeed;

        default:
          return 0;
      }
    }

    /// <summary>
    /// Plays the ability's target animation with the result sound attached, then shows the effect
    /// for the ability's type, and raises the shake flag when the ability asks for it. The sound is
    /// played directly only when there is no target animation; otherwise it is handed to the
    /// animation visualizer.
    /// </summary>
    private void VisualizeTargetEffect(ref bool shakeCamera) {
      // One random pick is made here and used by whichever path plays the sound.
      string onResultSound = GetOnResultSound();
      if (_targetUnit != null && _ability.Ability.TargetAnimation != null) {
        SkeletonAnimationComponent animator = _targetUnit.GetComponent<SkeletonAnimationComponent>();
        PlayAnimationVisualizer visualizer = new PlayAnimationVisualizer(animator,
            new AnimationData(_ability.Ability.TargetAnimation, AnimationData.IDLE), onResultSound);

        visualizer.OnEnter();
        _subVisualizers.Add(visualizer);
      }

      // Types not listed here show no effect of their own, though the animation, shake and sound
      // steps still run.
      switch (_ability.Ability.Type) {
        case Ability.Types.Type.DISABLE:
          VisualizeDisable();
          break;

        case Ability.Types.Type.BUFF:
          VisualizeBuff();
          break;

        case Ability.Types.Type.CHANGE_HEALTH:
          VisualizeChangeHealth();
          break;

        case Ability.Types.Type.REVIVE:
          VisualizeRevive();
          break;

        case Ability.Types.Type.SUMMON:
          VisualizeSummon();
          break;

        case Ability.Types.Type.SHIELD:
          VisualizeShield();
          break;

        case Ability.Types.Type.SILENCE:
          VisualizeSilence();
          break;

        case Ability.Types.Type.INVERT_UNIT_SIDE:
          VisualizeInvertUnitSide();
          break;

        case Ability.Types.Type.FATAL_BONDS:
          VisualizeFatalBonds();
          break;

        case Ability.Types.Type.REVIVE_BAN:
          VisualizeReviveBan();
          break;

        case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
          VisualizeInstantCooldownShift();
          break;

        case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
          VisualizeCustomSubabilities();
          break;

        case Ability.Types.Type.TELEPORT:
          VisualizeTeleport();
          break;

        case Ability.Types.Type.IGNORE_TARGETING:
          VisualizeIgnoreTargeting();
          break;

        case Ability.Types.Type.BLINDNESS:
          VisualizeBlindness();
          break;

        case Ability.Types.Type.CHANGE_ARMOR:
          VisualizeChangeArmor();
          break;

        case Ability.Types.Type.CHANGE_ATTACK_DAMAGE:
          VisualizeChangeAttackDamage();
          break;

        case Ability.Types.Type.DISARM:
          VisualizeDisarm();
          break;

        case Ability.Types.Type.EMPTY:
          VisualizeEmpty();
          break;
      }

      if (_ability.Ability.ShakeCamera) {
        shakeCamera = true;
      }

      if (!string.IsNullOrEmpty(onResultSound) && _ability.Ability.TargetAnimation == null) {
        Main.Instance.Audio.PlaySound(onResultSound, 1f);
      }
    }

    /// <summary>
    /// Not attached and not stored: a one-shot effect at the target.
    /// </summary>
    private void VisualizeTeleport() {
      TeleportAbility ability = _ability.Ability.GetExtension(TeleportAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, false, false);
    }

    /// <summary>
    /// Needs a unit to revive; the effect is attached to the target but not stored, and Revive runs
    /// after it is spawned.
    /// </summary>
    private void VisualizeRevive() {
      if (_targetUnit == null) {
        return;
      }

      ReviveAbility ability = _ability.Ability.GetExtension(ReviveAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, false);
      _targetUnit.Revive();
    }

    private void VisualizeSummon() {
      SummonAbility ability = _ability.Ability.GetExtension(SummonAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, false, false);
    }

    /// <summary>
    /// The main effect is attached and stored only when the ability has a duration. For example,
    /// without a duration it gets (false, false) and plays once where the target stands. The extra
    /// effect is always a one-shot.
    /// </summary>
    private void VisualizeChangeHealth() {
      ChangeHealthAbility ability = _ability.Ability.GetExtension(ChangeHealthAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, ability.HasChangeHealthDuration,
        ability.HasChangeHealthDuration);
      AddEffectToTarget(ability.ExtraEffectPrefab, false, false);
    }

    private void VisualizeDisable() {
      DisableAbility ability = _ability.Ability.GetExtension(DisableAbility.Ext);
      // Attached and stored under the instance id, like most lasting statuses below, so a repeated
      // action for the same instance adds no second copy.
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeBuff() {
      BuffAbility ability = _ability.Ability.GetExtension(BuffAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeSilence() {
      SilenceAbility ability = _ability.Ability.GetExtension(SilenceAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeFatalBonds() {
      FatalBondsAbility ability = _ability.Ability.GetExtension(FatalBondsAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeReviveBan() {
      ReviveBanAbility ability = _ability.Ability.GetExtension(ReviveBanAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeInstantCooldownShift() {
      InstantCooldownShiftAbility ability = _ability.Ability.GetExtension(InstantCooldownShiftAbility.Ext);
      // A one-shot effect that is not attached, since there is no lasting status to show.
      AddEffectToTarget(ability.TargetEffectPrefab, false, false);
    }

    private void VisualizeIgnoreTargeting() {
      IgnoreTargetingAbility ability = _ability.Ability.GetExtension(IgnoreTargetingAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeBlindness() {
      BlindnessAbility ability = _ability.Ability.GetExtension(BlindnessAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeChangeArmor() {
      ChangeArmorAbility ability = _ability.Ability.GetExtension(ChangeArmorAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeChangeAttackDamage() {
      ChangeAttackDamageAbility ability = _ability.Ability.GetExtension(ChangeAttackDamageAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    private void VisualizeDisarm() {
      DisarmAbility ability = _ability.Ability.GetExtension(DisarmAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
      // The weapon is hidden only on unit targets; the effect is shown either way.
      if (_targetUnit != null) {
        _targetUnit.ShowWeapon = false;
      }
    }

    private void VisualizeEmpty() {
      EmptyAbility ability = _ability.Ability.GetExtension(EmptyAbility.Ext);
      // The only branch that accepts a missing extension.
      if (ability != null) {
        AddEffectToTarget(ability.TargetEffectPrefab, false, false);
      }
    }

    private void VisualizeCustomSubabilities() {
      // Uses the ability's own AbilityResultPrefab instead of an extension's prefab.
      AddEffectToTarget(_ability.Ability.AbilityResultPrefab, true, true);
    }

    /// <summary>
    /// Unit-only. A wrapper is stored even when the prefab path is empty, so the health-bar
    /// inversion happens with or without a visual effect. The instance-id check keeps a second
    /// result for the same instance from building another wrapper and inverting again.
    /// </summary>
    private void VisualizeInvertUnitSide() {
      if (_targetUnit == null) {
        return;
      }

      InvertUnitSideAbility ability = _ability.Ability.GetExtension(InvertUnitSideAbility.Ext);
      string effectPath = ability.TargetEffectPrefab;

      if (_targetUnit.GetEffectsCollection().TryGetEffect(_action.AbilityInstanceId) == null) {
        IVisualEffect effect = null;
        if (!string.IsNullOrEmpty(effectPath)) {
          effect = BattleFxHelper.ShowEffectOnTarget(_targetUnit, effectPath, true, false);
        }

        InvertSideVisualEffectWrapper wrapper = new InvertSideVisualEffectWrapper(_targetUnit, effect);
        _targetUnit.GetEffectsCollection().StoreEffect(wrapper, _action.AbilityInstanceId);
      }
    }

    private void VisualizeShield() {
      ShieldAbility ability = _ability.Ability.GetExtension(ShieldAbility.Ext);
      AddEffectToTarget(ability.TargetEffectPrefab, true, true);
    }

    /// <summary>
    /// An empty prefab name shows nothing. When the effect is stored, an existing entry for the
    /// same instance id blocks a new one; otherwise the effect is spawned and not tracked.
    /// </summary>
    private void AddEffectToTarget(string prefabName, bool attachToTarget, bool addToEffectsCollection) {
      if (string.IsNullOrEmpty(prefabName)) {
        return;
      }

      if (addToEffectsCollection) {
        if (_target.GetEffectsCollection().TryGetEffect(_action.AbilityInstanceId) == null) {
          IVisualEffect effect = BattleFxHelper.ShowEffectOnTarget(_target, prefabName, attachToTarget, false);
          _target.GetEffectsCollection().StoreEffect(effect, _action.AbilityInstanceId);
        }
      } else {
        BattleFxHelper.ShowEffectOnTarget(_target, prefabName, attachToTarget, false);
      }
    }

    /// <summary>
    /// Shows the text for each damage entry and changes health, flashes the unit once if any hit
    /// landed, adds the text for dodge, miss or heal, then plays the result sound for every result
    /// except dodge and absorb. A non-unit target only logs.
    /// </summary>
    private void VisualizeResult(ref bool shakeCamera) {
      if (_targetUnit == null) {
        Sh.Utils.Log.Logger.Error("no target unit");
        return;
      }

      bool playColorEffect = false;
      foreach (Damage damage in _action.DamagesList) {
        if (_action.Result == AbilityResultAction.Types.Result.ABSORB) {
          string text = Localization.Get("LID.Battle.Absorb");
          // A value of 0 shows the bare absorb label; a value of 15 shows the label followed by "
          // 15".
          if (damage.Value != 0) {
            text += " " + damage.Value;
          }
          // Absorb text reuses the dodge styles, chosen by the target's side.
          BattleFxHelper.ShowTextOnUnit(_targetUnit, text, _targetUnit.IsEnemy ? "dodge_enemy" : "dodge_player");
        }

        // Hits of zero or less are skipped, so they change no health, show no text and cause no
        // flash.
        if (_action.Result == AbilityResultAction.Types.Result.HIT && damage.Value > 0) {
          playColorEffect = true;
          _targetUnit.ChangeHealth(-damage.Value);

          // Magical damage picks the magic styles; a critical hit adds the critical variant of
          // either style.
          string id = damage.Type == DamageType.MAGICAL ?
            (damage.Critical ? "magic_critical_damage" : "magic_damage") :
            (damage.Critical ? "critical_damage" : "damage");
          // In this branch the value is always positive, so damage of 12 shows as "-12".
          BattleFxHelper.ShowTextOnUnit(_targetUnit, (damage.Value >= 0 ? "-" : "+") + damage.Value, id);
          if (damage.Critical) {
            shakeCamera = true;
          }
        }
      }

      if (playColorEffect) {
        // Runs once per action, however many damage entries hit.
        _targetUnit.PlayColorEffect(Color.white, Color.red, 0.33f, true, false);
      }

      switch (_action.Result) {
        case AbilityResultAction.Types.Result.DODGE:
          BattleFxHelper.ShowTextOnUnit(_targetUnit, Localization.Get("LID.Battle.Dodge"), _targetUnit.IsEnemy ? "dodge_enemy" : "dodge_player");
          break;

        case AbilityResultAction.Types.Result.MISS:
          // Miss text appears over the caster, and only when the caster is a unit; the style
          // follows the target's side in reverse, so an enemy target gets "miss_player".
          if (_caster is BattleUnit) {
            BattleFxHelper.ShowTextOnUnit((BattleUnit)_caster, Localization.Get("LID.Battle.Miss"), _targetUnit.IsEnemy ? "miss_player" : "miss_enemy");
          }
          break;

        case AbilityResultAction.Types.Result.HEAL:
          // Heal uses the action's HealValue, not the damages list.
          BattleFxHelper.ShowTextOnUnit(_targetUnit, "+" + _action.HealValue, "heal");
          _targetUnit.ChangeHealth(_action.HealValue);
          break;
      }

      // Misses, hits and heals play the result sound; dodges and absorbs stay silent.
      if (_action.Result != AbilityResultAction.Types.Result.DODGE
          && _action.Result != AbilityResultAction.Types.Result.ABSORB) {
        string resultSound = GetOnResultSound();
        if (!string.IsNullOrEmpty(resultSound)) {
          Main.Instance.Audio.PlaySound(resultSound, 1f);
        }
      }
    }

    /// <summary>
    /// Passed to ProjectileVisualizer as the landing callback; it makes a fresh random sound pick
    /// at landing time.
    /// </summary>
    private void OnProjectileLanded() {
      string projectileLandSound = GetOnResultSound();
      if (string.IsNullOrEmpty(projectileLandSound)) {
        return;
      }

      Main.Instance.Audio.PlaySound(projectileLandSound, 1f);
    }

    /// <summary>
    /// Always draws the ability's random result sound first. For a DEFAULT_ATTACK cast by a unit
    /// whose weapon tier lists result sounds, a random entry from that list replaces it.
    /// </summary>
    private string GetOnResultSound() {
      string result = _ability.GetRandomResultSound();
      if (_ability.Ability.Type != Ability.Types.Type.DEFAULT_ATTACK) {
        return result;
      }

      if (!(_caster is BattleUnit)) {
        return result;
      }

      BattleUnit caster = (BattleUnit)_caster;
      if (caster.WeaponTier.ResultAttackSoundsList == null || caster.WeaponTier.ResultAttackSoundsList.Count == 0) {
        return result;
      }

      // The integer Random.Range excludes its upper bound, so a list of 3 yields index 0, 1 or 2.
      return caster.WeaponTier.ResultAttackSoundsList[
        UnityEngine.Random.Range(0, caster.WeaponTier.ResultAttackSoundsList.Count)];
    }
  }
}
