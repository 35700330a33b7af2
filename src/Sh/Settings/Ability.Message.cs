/*
 * Holds one immutable ability definition from the settings data and converts it to and from the
 * protocol buffer wire format. An instance comes from the parsing constructor (reached through
 * Create), from the all-fields constructor, or from the static default instance, and every field
 * is readonly, so nothing changes after construction. Optional scalars pair a value with a
 * has-flag, optional sub-messages use null for absent, and repeated fields are read-only
 * collections that no constructor leaves null once it finishes normally. WriteTo and
 * CalcSerializedSize must emit and count the same fields with the same field numbers, and Equals
 * and PrintTo walk that same set, so a new field has to be added to each of them and to the
 * parsing switch.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
using System;

namespace Sh.Settings
{
  /// <summary>
  /// Sealed and built only through constructors. Extension handling comes from the inherited
  /// ExtendableMessageLite members used below: ParseUnknownField, CreateExtensionWriter,
  /// ExtensionsSerializedSize, base.Equals and base.PrintTo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Ability : pb::ExtendableMessageLite<Ability>
  {
    /// <summary>
    /// Assigned once by the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly Ability defaultInstance;

    /// <summary>
    /// Sets only the repeated fields. Scalars stay at zero, every has-flag stays false and
    /// sub-messages stay null, while animation_ keeps its "attack" initializer and landVibration_
    /// keeps LIGHT_SHORT.
    /// </summary>
    private Ability() {
      targetSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>();
      startSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      resultSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      subAbilities_ = pb::ReadOnlyCollectionsCache.Get<int>();
      landSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      tags_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      stopTriggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityStopTrigger>();
      useChanceGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      cooldownGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
    }

    /// <summary>
    /// A nullable argument with no value leaves the field absent, and one with a value marks it
    /// present even when that value is zero or false. Strings and sub-messages are stored exactly
    /// as given, null included. A null list becomes the cached read-only collection, so the
    /// repeated fields are never null afterwards.
    /// </summary>
    public Ability(int _id, global::Sh.Settings.Ability.Types.Type _type, int _priority, float _useChance, scg::IList<global::Sh.Settings.TargetSettings> _targetSettings, float? _distance, float? _area, float? _cooldown, float? _duration, float? _effectDelay, string _animation, string _targetAnimation, string _effectPrefab, float? _magicBonusModifier, string _description, scg::IList<string> _startSounds, scg::IList<string> _resultSounds, global::Sh.Settings.ActivateType? _activateType, global::Sh.Settings.ActivateAbilityTrigger _activateTrigger, global::Sh.Settings.ActivateAbilityCondition _activateCondition, scg::IList<int> _subAbilities, float? _startDelay, bool? _shakeCamera, bool? _ignoreMainTarget, scg::IList<string> _landSounds, global::Sh.Settings.FloatRandom _variableUseChance, global::Sh.Settings.VibroPattern? _landVibration, bool? _dropAttackTarget, int? _uniqueGroupId, bool? _aggregateSubAbilityLocalizations, string _mercIconId, string _castEffectPrefab, string _abilityResultPrefab, bool? _removeFromTargeting, global::Sh.Settings.FloatRandom _startDelayRandom, scg::IList<global::Sh.Settings.Ability.Types.Tag> _tags, scg::IList<global::Sh.Settings.AbilityStopTrigger> _stopTriggers, bool? _permanent, scg::IList<float> _useChanceGrades, scg::IList<float> _cooldownGrades) {
      id_ = _id;
      type_ = _type;
      priority_ = _priority;
      useChance_ = _useChance;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list still show through this message.
      targetSettings_ = _targetSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>() : new sco::ReadOnlyCollection<global::Sh.Settings.TargetSettings>(_targetSettings);
      // Each optional scalar follows the same pattern: copy the value and raise its has-flag only
      // when the argument has a value. WriteTo, CalcSerializedSize, Equals and PrintTo all test
      // that flag.
      if (_distance.HasValue) {
        distance_ = _distance.Value;
        hasDistance = true;
      }
      if (_area.HasValue) {
        area_ = _area.Value;
        hasArea = true;
      }
      if (_cooldown.HasValue) {
        cooldown_ = _cooldown.Value;
        hasCooldown = true;
      }
      if (_duration.HasValue) {
        duration_ = _duration.Value;
        hasDuration = true;
      }
      if (_effectDelay.HasValue) {
        effectDelay_ = _effectDelay.Value;
        hasEffectDelay = true;
      }
      // This assignment runs after the field initializer, so any argument, null included, replaces
      // the "attack" value.
      animation_ = _animation;
      targetAnimation_ = _targetAnimation;
      effectPrefab_ = _effectPrefab;
      if (_magicBonusModifier.HasValue) {
        magicBonusModifier_ = _magicBonusModifier.Value;
        hasMagicBonusModifier = true;
      }
      description_ = _description;
      startSounds_ = _startSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_startSounds);
      resultSounds_ = _resultSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_resultSounds);
      if (_activateType.HasValue) {
        activateType_ = _activateType.Value;
        hasActivateType = true;
      }
      activateTrigger_ = _activateTrigger;
      activateCondition_ = _activateCondition;
      subAbilities_ = _subAbilities == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_subAbilities);
      if (_startDelay.HasValue) {
        startDelay_ = _startDelay.Value;
        hasStartDelay = true;
      }
      if (_shakeCamera.HasValue) {
        shakeCamera_ = _shakeCamera.Value;
        hasShakeCamera = true;
      }
      if (_ignoreMainTarget.HasValue) {
        ignoreMainTarget_ = _ignoreMainTarget.Value;
        hasIgnoreMainTarget = true;
      }
      landSounds_ = _landSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_landSounds);
      variableUseChance_ = _variableUseChance;
      if (_landVibration.HasValue) {
        landVibration_ = _landVibration.Value;
        hasLandVibration = true;
      }
      if (_dropAttackTarget.HasValue) {
        dropAttackTarget_ = _dropAttackTarget.Value;
        hasDropAttackTarget = true;
      }
      if (_uniqueGroupId.HasValue) {
        uniqueGroupId_ = _uniqueGroupId.Value;
        hasUniqueGroupId = true;
      }
      if (_aggregateSubAbilityLocalizations.HasValue) {
        aggregateSubAbilityLocalizations_ = _aggregateSubAbilityLocalizations.Value;
        hasAggregateSubAbilityLocalizations = true;
      }
      mercIconId_ = _mercIconId;
      castEffectPrefab_ = _castEffectPrefab;
      abilityResultPrefab_ = _abilityResultPrefab;
      if (_removeFromTargeting.HasValue) {
        removeFromTargeting_ = _removeFromTargeting.Value;
        hasRemoveFromTargeting = true;
      }
      startDelayRandom_ = _startDelayRandom;
      tags_ = _tags == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>() : new sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_tags);
      stopTriggers_ = _stopTriggers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityStopTrigger>() : new sco::ReadOnlyCollection<global::Sh.Settings.AbilityStopTrigger>(_stopTriggers);
      if (_permanent.HasValue) {
        permanent_ = _permanent.Value;
        hasPermanent = true;
      }
      useChanceGrades_ = _useChanceGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_useChanceGrades);
      cooldownGrades_ = _cooldownGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_cooldownGrades);
    }

    /// <summary>
    /// Reads tags until the input ends and dispatches each one to its field. Repeated fields that
    /// never appeared are then filled from the cache, so the collection invariant holds after
    /// parsing as well.
    /// </summary>
    public Ability(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false once the input is exhausted, which ends the loop.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid on the wire, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // Each case value is (field number << 3) | wire type. For example 8 = (1 << 3) | 0 is
          // field 1 as a varint.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            // The success result of ReadEnum is ignored here because type_ has no has-flag and is
            // always written out.
            input.ReadEnum<global::Sh.Settings.Ability.Types.Type>(ref type_);
            break;
          }
          case 24: {
            input.ReadInt32(out priority_);
            break;
          }
          // 37 = (4 << 3) | 5, which is field 4 as a 32-bit fixed value, the encoding a float
          // uses.
          case 37: {
            input.ReadFloat(out useChance_);
            break;
          }
          // 42 = (5 << 3) | 2 is field 5, length-delimited. Assignment replaces any collection
          // read from an earlier occurrence of this tag instead of appending to it.
          case 42: {
            targetSettings_ = input.ReadMessageArray<global::Sh.Settings.TargetSettings>(tag, global::Sh.Settings.TargetSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 53: {
            // ReadFloat's return value becomes the has-flag, so the field counts as present only
            // when the read succeeded.
            hasDistance = input.ReadFloat(out distance_);
            break;
          }
          case 61: {
            hasArea = input.ReadFloat(out area_);
            break;
          }
          case 69: {
            hasCooldown = input.ReadFloat(out cooldown_);
            break;
          }
          case 77: {
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
          case 85: {
            hasEffectDelay = input.ReadFloat(out effectDelay_);
            break;
          }
          // 90 = (11 << 3) | 2, a length-delimited string. Plain string fields have no has-flag,
          // and an absent field keeps its initializer or null.
          case 90: {
            input.ReadString(out animation_);
            break;
          }
          case 98: {
            input.ReadString(out targetAnimation_);
            break;
          }
          case 106: {
            input.ReadString(out effectPrefab_);
            break;
          }
          case 117: {
            hasMagicBonusModifier = input.ReadFloat(out magicBonusModifier_);
            break;
          }
          case 122: {
            input.ReadString(out description_);
            break;
          }
          // 130 = (16 << 3) | 2. From field 16 on, the tag no longer fits in one varint byte,
          // which is why CalcSerializedSize counts 2 tag bytes per element for these repeated
          // fields.
          case 130: {
            startSounds_ = input.ReadStringArray(tag);
            break;
          }
          case 138: {
            resultSounds_ = input.ReadStringArray(tag);
            break;
          }
          case 144: {
            // The flag is raised only when ReadEnum reports success. Otherwise activateType_ keeps
            // its previous value and the field stays absent.
            if (input.ReadEnum<global::Sh.Settings.ActivateType>(ref activateType_)) {
              hasActivateType = true;
            }
            break;
          }
          // Field 19 accepts both layouts: 152 = (19 << 3) | 0 for one varint per tag and 154 =
          // (19 << 3) | 2 for a packed block. Both go to the same reader.
          case 152:
          case 154: {
            subAbilities_ = input.ReadInt32Array(tag);
            break;
          }
          case 165: {
            hasStartDelay = input.ReadFloat(out startDelay_);
            break;
          }
          case 168: {
            hasShakeCamera = input.ReadBool(out shakeCamera_);
            break;
          }
          case 176: {
            hasIgnoreMainTarget = input.ReadBool(out ignoreMainTarget_);
            break;
          }
          case 186: {
            landSounds_ = input.ReadStringArray(tag);
            break;
          }
          // A sub-message is parsed against its DefaultInstance using the same extension registry.
          // A later occurrence of tag 194 replaces the earlier message instead of merging with it.
          case 194: {
            variableUseChance_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 200: {
            // As with activateType, landVibration_ keeps its LIGHT_SHORT initializer and stays
            // absent unless the enum read succeeds.
            if (input.ReadEnum<global::Sh.Settings.VibroPattern>(ref landVibration_)) {
              hasLandVibration = true;
            }
            break;
          }
          case 208: {
            hasDropAttackTarget = input.ReadBool(out dropAttackTarget_);
            break;
          }
          case 216: {
            hasUniqueGroupId = input.ReadInt32(out uniqueGroupId_);
            break;
          }
          // Field 28 arrives after field 27, out of order from where activateTrigger sits in the
          // constructor's argument list. Dispatch is by tag, so the order on the wire does not
          // matter.
          case 226: {
            activateTrigger_ = input.ReadMessage<global::Sh.Settings.ActivateAbilityTrigger>(global::Sh.Settings.ActivateAbilityTrigger.DefaultInstance, extensionRegistry);
            break;
          }
          case 232: {
            hasAggregateSubAbilityLocalizations = input.ReadBool(out aggregateSubAbilityLocalizations_);
            break;
          }
          case 242: {
            input.ReadString(out mercIconId_);
            break;
          }
          case 250: {
            input.ReadString(out castEffectPrefab_);
            break;
          }
          case 258: {
            input.ReadString(out abilityResultPrefab_);
            break;
          }
          case 264: {
            hasRemoveFromTargeting = input.ReadBool(out removeFromTargeting_);
            break;
          }
          case 274: {
            startDelayRandom_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // 280 = (35 << 3) | 0 and 282 = (35 << 3) | 2, the unpacked and packed forms of the
          // repeated Tag enum.
          case 280:
          case 282: {
            tags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
            break;
          }
          case 290: {
            stopTriggers_ = input.ReadMessageArray<global::Sh.Settings.AbilityStopTrigger>(tag, global::Sh.Settings.AbilityStopTrigger.DefaultInstance, extensionRegistry);
            break;
          }
          case 296: {
            hasPermanent = input.ReadBool(out permanent_);
            break;
          }
          case 306: {
            activateCondition_ = input.ReadMessage<global::Sh.Settings.ActivateAbilityCondition>(global::Sh.Settings.ActivateAbilityCondition.DefaultInstance, extensionRegistry);
            break;
          }
          // 314 = (39 << 3) | 2 is the packed block and 317 = (39 << 3) | 5 is one fixed32 float
          // per tag. Field 40 below uses 322 and 325 the same way.
          case 314:
          case 317: {
            useChanceGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 322:
          case 325: {
            cooldownGrades_ = input.ReadFloatArray(tag);
            break;
          }
          // Any tag not matched above is either the end of an enclosing group or a field this
          // class does not declare.
          default: {
            // An end-group tag stops this message immediately, and control leaves the constructor
            // before the null-collection fill below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Other unknown tags go to the inherited extension parser with the registry, so
            // registered extensions are kept.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      // Each repeated field whose tag never appeared is still null at this point. The cached
      // collection is substituted so that the Count checks in the NullOrEmpty properties, WriteTo
      // and Equals can dereference it.
      if (targetSettings_ == null) {
        targetSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>();
      }
      if (startSounds_ == null) {
        startSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (resultSounds_ == null) {
        resultSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (subAbilities_ == null) {
        subAbilities_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (landSounds_ == null) {
        landSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (tags_ == null) {
        tags_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      if (stopTriggers_ == null) {
        stopTriggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityStopTrigger>();
      }
      if (useChanceGrades_ == null) {
        useChanceGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (cooldownGrades_ == null) {
        cooldownGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      // Checks the last tag read after the input ran out, the same check the end-group path
      // performs before returning.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Builds the shared default instance before DefaultInstance can be read. The parsing
    /// constructor receives it for nested messages through Create.
    /// </summary>
    static Ability() {
      // Passing 0f, false, 0 and enum values instead of nulls makes every optional scalar present
      // on the default instance. For example, HasDistance and HasActivateType are true there. The
      // null animation also overrides the "attack" initializer.
      defaultInstance = new Ability(0, global::Sh.Settings.Ability.Types.Type.DEFAULT_ATTACK, 0, 0f, null, 0f, 0f, 0f, 0f, 0f, null, null, null, 0f, null, null, null, global::Sh.Settings.ActivateType.DEFAULT_ACTIVATE, null, null, null, 0f, false, false, null, null, global::Sh.Settings.VibroPattern.LIGHT_SHORT, false, 0, false, null, null, null, false, null, null, null, false, null, null);
      // Only reads Abilities.Descriptor, which runs that type's static initialization. The
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public static Ability DefaultInstance {
      get { return defaultInstance; }
    }

    public override Ability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Parses a fresh message from the stream. Callers reach it through the message-lite interface,
    /// usually on DefaultInstance.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Ability(input, extensionRegistry);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The numbers are the integers stored on the wire for field 2, so renumbering a member
      /// changes how existing data decodes.
      /// </summary>
      public enum Type {
        DEFAULT_ATTACK = 0,
        CHANGE_HEALTH = 1,
        BUFF = 2,
        REVIVE = 3,
        DISABLE = 4,
        SUMMON = 5,
        SHIELD = 6,
        EMPTY = 7,
        TELEPORT = 8,
        CHANGE_ATTACK_TARGET = 9,
        STOP_EFFECTS = 10,
        REFUND_SPELL = 11,
        SILENCE = 12,
        CHAIN_PROJECTILE = 13,
        INVERT_UNIT_SIDE = 14,
        SUBABILITY_WAVES = 15,
        FATAL_BONDS = 16,
        REVIVE_BAN = 17,
        SUBABILITY_CUSTOM_APPLY = 18,
        INSTANT_COOLDOWN_SHIFT = 19,
        IGNORE_TARGETING = 20,
        BLINDNESS = 21,
        CHANGE_ARMOR = 22,
        CHANGE_ATTACK_DAMAGE = 23,
        DISARM = 24,
      }
      
      /// <summary>
      /// The values of the repeated field 35. Like Type, these numbers are fixed by the wire
      /// format.
      /// </summary>
      public enum Tag {
        WEAPON = 0,
        WEAPON_MAGE = 1,
        WEAPON_RANGER = 2,
        WEAPON_TANK = 3,
        ARTIFACT = 4,
        ARMOR = 5,
        ARMOR_MAGE = 6,
        ARMOR_RANGER = 7,
        ARMOR_TANK = 8,
        WEAPON_MAGE_ATTACK = 9,
        WEAPON_RANGER_ATTACK = 10,
        WEAPON_TANK_ATTACK = 11,
        ABILITY_HEAL = 12,
        ABILITY_REVIVE = 13,
        ABILITY_RELATIVE_DAMAGE = 14,
      }
      
    }
    #endregion
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly global::Sh.Settings.Ability.Types.Type type_;
    public global::Sh.Settings.Ability.Types.Type Type {
      get { return type_; }
    }

    private readonly int priority_;
    public int Priority {
      get { return priority_; }
    }

    private readonly float useChance_;
    public float UseChance {
      get { return useChance_; }
    }

    /// <summary>
    /// Never null after construction, which is why the property below checks only Count despite its
    /// name.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TargetSettings> targetSettings_;
    public bool TargetSettingsNullOrEmpty {
      get { return targetSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TargetSettings> TargetSettingsList {
      get { return targetSettings_; }
    }

    /// <summary>
    /// When this is false, Distance returns 0, and WriteTo, CalcSerializedSize and Equals all skip
    /// the value.
    /// </summary>
    private readonly bool hasDistance;
    private readonly float distance_;
    public bool HasDistance {
      get { return hasDistance; }
    }
    public float Distance {
      get { return distance_; }
    }

    private readonly bool hasArea;
    private readonly float area_;
    public bool HasArea {
      get { return hasArea; }
    }
    public float Area {
      get { return area_; }
    }

    private readonly bool hasCooldown;
    private readonly float cooldown_;
    public bool HasCooldown {
      get { return hasCooldown; }
    }
    public float Cooldown {
      get { return cooldown_; }
    }

    private readonly bool hasDuration;
    private readonly float duration_;
    public bool HasDuration {
      get { return hasDuration; }
    }
    public float Duration {
      get { return duration_; }
    }

    private readonly bool hasEffectDelay;
    private readonly float effectDelay_;
    public bool HasEffectDelay {
      get { return hasEffectDelay; }
    }
    public float EffectDelay {
      get { return effectDelay_; }
    }

    /// <summary>
    /// Kept only by the private and parsing constructors when field 11 is absent. The all-fields
    /// constructor always overwrites it.
    /// </summary>
    private readonly string animation_ = "attack";
    public string Animation {
      get { return animation_; }
    }

    private readonly string targetAnimation_;
    public string TargetAnimation {
      get { return targetAnimation_; }
    }

    private readonly string effectPrefab_;
    public string EffectPrefab {
      get { return effectPrefab_; }
    }

    private readonly bool hasMagicBonusModifier;
    private readonly float magicBonusModifier_;
    public bool HasMagicBonusModifier {
      get { return hasMagicBonusModifier; }
    }
    public float MagicBonusModifier {
      get { return magicBonusModifier_; }
    }

    private readonly string description_;
    public string Description {
      get { return description_; }
    }

    private readonly sco::ReadOnlyCollection<string> startSounds_;
    public bool StartSoundsNullOrEmpty {
      get { return startSounds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<string> StartSoundsList {
      get { return startSounds_; }
    }

    private readonly sco::ReadOnlyCollection<string> resultSounds_;
    public bool ResultSoundsNullOrEmpty {
      get { return resultSounds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<string> ResultSoundsList {
      get { return resultSounds_; }
    }

    private readonly bool hasActivateType;
    private readonly global::Sh.Settings.ActivateType activateType_;
    public bool HasActivateType {
      get { return hasActivateType; }
    }
    public global::Sh.Settings.ActivateType ActivateType {
      get { return activateType_; }
    }

    /// <summary>
    /// Presence of a sub-message is tracked by non-null, with no separate flag. ActivateCondition,
    /// VariableUseChance and StartDelayRandom work the same way.
    /// </summary>
    private readonly global::Sh.Settings.ActivateAbilityTrigger activateTrigger_;
    public bool HasActivateTrigger {
      get { return activateTrigger_ != null; }
    }
    public global::Sh.Settings.ActivateAbilityTrigger ActivateTrigger {
      get { return activateTrigger_; }
    }

    private readonly global::Sh.Settings.ActivateAbilityCondition activateCondition_;
    public bool HasActivateCondition {
      get { return activateCondition_ != null; }
    }
    public global::Sh.Settings.ActivateAbilityCondition ActivateCondition {
      get { return activateCondition_; }
    }

    private readonly sco::ReadOnlyCollection<int> subAbilities_;
    public bool SubAbilitiesNullOrEmpty {
      get { return subAbilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> SubAbilitiesList {
      get { return subAbilities_; }
    }

    private readonly bool hasStartDelay;
    private readonly float startDelay_;
    public bool HasStartDelay {
      get { return hasStartDelay; }
    }
    public float StartDelay {
      get { return startDelay_; }
    }

    private readonly bool hasShakeCamera;
    private readonly bool shakeCamera_;
    public bool HasShakeCamera {
      get { return hasShakeCamera; }
    }
    public bool ShakeCamera {
      get { return shakeCamera_; }
    }

    private readonly bool hasIgnoreMainTarget;
    private readonly bool ignoreMainTarget_;
    public bool HasIgnoreMainTarget {
      get { return hasIgnoreMainTarget; }
    }
    public bool IgnoreMainTarget {
      get { return ignoreMainTarget_; }
    }

    private readonly sco::ReadOnlyCollection<string> landSounds_;
    public bool LandSoundsNullOrEmpty {
      get { return landSounds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<string> LandSoundsList {
      get { return landSounds_; }
    }

    private readonly global::Sh.Settings.FloatRandom variableUseChance_;
    public bool HasVariableUseChance {
      get { return variableUseChance_ != null; }
    }
    public global::Sh.Settings.FloatRandom VariableUseChance {
      get { return variableUseChance_; }
    }

    private readonly bool hasLandVibration;
    /// <summary>
    /// Default returned by LandVibration when field 25 was never set. HasLandVibration stays false
    /// in that case.
    /// </summary>
    private readonly global::Sh.Settings.VibroPattern landVibration_ = global::Sh.Settings.VibroPattern.LIGHT_SHORT;
    public bool HasLandVibration {
      get { return hasLandVibration; }
    }
    public global::Sh.Settings.VibroPattern LandVibration {
      get { return landVibration_; }
    }

    private readonly bool hasDropAttackTarget;
    private readonly bool dropAttackTarget_;
    public bool HasDropAttackTarget {
      get { return hasDropAttackTarget; }
    }
    public bool DropAttackTarget {
      get { return dropAttackTarget_; }
    }

    private readonly bool hasUniqueGroupId;
    private readonly int uniqueGroupId_;
    public bool HasUniqueGroupId {
      get { return hasUniqueGroupId; }
    }
    public int UniqueGroupId {
      get { return uniqueGroupId_; }
    }

    private readonly bool hasAggregateSubAbilityLocalizations;
    private readonly bool aggregateSubAbilityLocalizations_;
    public bool HasAggregateSubAbilityLocalizations {
      get { return hasAggregateSubAbilityLocalizations; }
    }
    public bool AggregateSubAbilityLocalizations {
      get { return aggregateSubAbilityLocalizations_; }
    }

    private readonly string mercIconId_;
    public string MercIconId {
      get { return mercIconId_; }
    }

    private readonly string castEffectPrefab_;
    public string CastEffectPrefab {
      get { return castEffectPrefab_; }
    }

    private readonly string abilityResultPrefab_;
    public string AbilityResultPrefab {
      get { return abilityResultPrefab_; }
    }

    private readonly bool hasRemoveFromTargeting;
    private readonly bool removeFromTargeting_;
    public bool HasRemoveFromTargeting {
      get { return hasRemoveFromTargeting; }
    }
    public bool RemoveFromTargeting {
      get { return removeFromTargeting_; }
    }

    private readonly global::Sh.Settings.FloatRandom startDelayRandom_;
    public bool HasStartDelayRandom {
      get { return startDelayRandom_ != null; }
    }
    public global::Sh.Settings.FloatRandom StartDelayRandom {
      get { return startDelayRandom_; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> tags_;
    public bool TagsNullOrEmpty {
      get { return tags_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> TagsList {
      get { return tags_; }
    }

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.AbilityStopTrigger> stopTriggers_;
    public bool StopTriggersNullOrEmpty {
      get { return stopTriggers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.AbilityStopTrigger> StopTriggersList {
      get { return stopTriggers_; }
    }

    private readonly bool hasPermanent;
    private readonly bool permanent_;
    public bool HasPermanent {
      get { return hasPermanent; }
    }
    public bool Permanent {
      get { return permanent_; }
    }

    private readonly sco::ReadOnlyCollection<float> useChanceGrades_;
    public bool UseChanceGradesNullOrEmpty {
      get { return useChanceGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> UseChanceGradesList {
      get { return useChanceGrades_; }
    }

    private readonly sco::ReadOnlyCollection<float> cooldownGrades_;
    public bool CooldownGradesNullOrEmpty {
      get { return cooldownGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> CooldownGradesList {
      get { return cooldownGrades_; }
    }

    /// <summary>
    /// Writes fields in ascending field-number order, then the extensions. The numbers here must
    /// match the tags in the parsing switch.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Ability>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // Fields 1 to 4 have no presence tracking and are written even when they hold zero.
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteInt32(3, priority_);
      output.WriteFloat(4, useChance_);
      // Repeated fields are written only when non-empty, so an empty list produces no bytes and
      // parses back as the cached collection.
      if (targetSettings_ != null && targetSettings_.Count > 0) {
        output.WriteMessageArray(5, targetSettings_);
      }
      if (hasDistance) {
        output.WriteFloat(6, distance_);
      }
      if (hasArea) {
        output.WriteFloat(7, area_);
      }
      if (hasCooldown) {
        output.WriteFloat(8, cooldown_);
      }
      if (hasDuration) {
        output.WriteFloat(9, duration_);
      }
      if (hasEffectDelay) {
        output.WriteFloat(10, effectDelay_);
      }
      // Plain string fields 11, 12, 13, 15 and 30 to 32 are written whenever WriteTo runs, with no
      // has-flag test.
      output.WriteString(11, animation_);
      output.WriteString(12, targetAnimation_);
      output.WriteString(13, effectPrefab_);
      if (hasMagicBonusModifier) {
        output.WriteFloat(14, magicBonusModifier_);
      }
      output.WriteString(15, description_);
      if (startSounds_ != null && startSounds_.Count > 0) {
        output.WriteStringArray(16, startSounds_);
      }
      if (resultSounds_ != null && resultSounds_.Count > 0) {
        output.WriteStringArray(17, resultSounds_);
      }
      if (hasActivateType) {
        output.WriteEnum(18, (int) activateType_, activateType_);
      }
      if (subAbilities_ != null && subAbilities_.Count > 0) {
        output.WriteInt32Array(19, subAbilities_);
      }
      if (hasStartDelay) {
        output.WriteFloat(20, startDelay_);
      }
      if (hasShakeCamera) {
        output.WriteBool(21, shakeCamera_);
      }
      if (hasIgnoreMainTarget) {
        output.WriteBool(22, ignoreMainTarget_);
      }
      if (landSounds_ != null && landSounds_.Count > 0) {
        output.WriteStringArray(23, landSounds_);
      }
      if (variableUseChance_ != null) {
        output.WriteMessage(24, variableUseChance_);
      }
      if (hasLandVibration) {
        output.WriteEnum(25, (int) landVibration_, landVibration_);
      }
      if (hasDropAttackTarget) {
        output.WriteBool(26, dropAttackTarget_);
      }
      if (hasUniqueGroupId) {
        output.WriteInt32(27, uniqueGroupId_);
      }
      if (activateTrigger_ != null) {
        output.WriteMessage(28, activateTrigger_);
      }
      if (hasAggregateSubAbilityLocalizations) {
        output.WriteBool(29, aggregateSubAbilityLocalizations_);
      }
      output.WriteString(30, mercIconId_);
      output.WriteString(31, castEffectPrefab_);
      output.WriteString(32, abilityResultPrefab_);
      if (hasRemoveFromTargeting) {
        output.WriteBool(33, removeFromTargeting_);
      }
      if (startDelayRandom_ != null) {
        output.WriteMessage(34, startDelayRandom_);
      }
      // There is no null check here, unlike the other repeated fields. The constructors' invariant
      // keeps tags_ non-null.
      if (tags_.Count > 0) {
        output.WriteEnumArray(35, tags_);
      }
      if (stopTriggers_ != null && stopTriggers_.Count > 0) {
        output.WriteMessageArray(36, stopTriggers_);
      }
      if (hasPermanent) {
        output.WriteBool(37, permanent_);
      }
      if (activateCondition_ != null) {
        output.WriteMessage(38, activateCondition_);
      }
      if (useChanceGrades_ != null && useChanceGrades_.Count > 0) {
        output.WriteFloatArray(39, useChanceGrades_);
      }
      if (cooldownGrades_ != null && cooldownGrades_.Count > 0) {
        output.WriteFloatArray(40, cooldownGrades_);
      }
      // Writes every extension whose field number is below 536870912 (2^29), which covers the
      // whole protobuf field-number range. Extensions therefore always follow the regular fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    /// <summary>
    /// Nothing is cached, so each read walks all fields again.
    /// </summary>
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Sums the encoded size of each field that WriteTo emits. The order of the additions does not
    /// matter, which is why activateTrigger (field 28) is counted after field 37.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(3, priority_);
      size += pb::CodedOutputStream.ComputeFloatSize(4, useChance_);
      if (targetSettings_ != null) {
        foreach (global::Sh.Settings.TargetSettings element in targetSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (hasDistance) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, distance_);
      }
      if (hasArea) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, area_);
      }
      if (hasCooldown) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, cooldown_);
      }
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, duration_);
      }
      if (hasEffectDelay) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, effectDelay_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(11, animation_);
      size += pb::CodedOutputStream.ComputeStringSize(12, targetAnimation_);
      size += pb::CodedOutputStream.ComputeStringSize(13, effectPrefab_);
      if (hasMagicBonusModifier) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, magicBonusModifier_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(15, description_);
      {
        // Each string costs its length prefix plus its bytes, and each element also costs a 2-byte
        // tag. For example, ["a", "bc"] gives (1+1) + (1+2) = 5 data bytes plus 4 tag bytes, 9 in
        // total.
        int dataSize = 0;
        foreach (string element in StartSoundsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 2 * startSounds_.Count;
      }
      {
        int dataSize = 0;
        foreach (string element in ResultSoundsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 2 * resultSounds_.Count;
      }
      if (hasActivateType) {
        size += pb::CodedOutputStream.ComputeEnumSize(18, (int) ActivateType);
      }
      {
        // Each int costs its varint length. For [5, 300] that is 1 + 2 = 3 bytes plus 2 tag bytes
        // per element, 7 in total. A negative value costs 10 bytes under the protobuf int32 rule.
        int dataSize = 0;
        foreach (int element in SubAbilitiesList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * subAbilities_.Count;
      }
      if (hasStartDelay) {
        size += pb::CodedOutputStream.ComputeFloatSize(20, startDelay_);
      }
      if (hasShakeCamera) {
        size += pb::CodedOutputStream.ComputeBoolSize(21, shakeCamera_);
      }
      if (hasIgnoreMainTarget) {
        size += pb::CodedOutputStream.ComputeBoolSize(22, ignoreMainTarget_);
      }
      {
        int dataSize = 0;
        foreach (string element in LandSoundsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 2 * landSounds_.Count;
      }
      if (variableUseChance_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, variableUseChance_);
      }
      if (hasLandVibration) {
        size += pb::CodedOutputStream.ComputeEnumSize(25, (int) LandVibration);
      }
      if (hasDropAttackTarget) {
        size += pb::CodedOutputStream.ComputeBoolSize(26, dropAttackTarget_);
      }
      if (hasUniqueGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, uniqueGroupId_);
      }
      if (hasAggregateSubAbilityLocalizations) {
        size += pb::CodedOutputStream.ComputeBoolSize(29, aggregateSubAbilityLocalizations_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(30, mercIconId_);
      size += pb::CodedOutputStream.ComputeStringSize(31, castEffectPrefab_);
      size += pb::CodedOutputStream.ComputeStringSize(32, abilityResultPrefab_);
      if (hasRemoveFromTargeting) {
        size += pb::CodedOutputStream.ComputeBoolSize(33, removeFromTargeting_);
      }
      if (startDelayRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, startDelayRandom_);
      }
      {
        // The Count test mirrors WriteTo's, although an empty list would add nothing anyway.
        int dataSize = 0;
        if (tags_.Count > 0) {
          foreach (Types.Tag element in tags_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 2 * tags_.Count;
        }
      }
      if (stopTriggers_ != null) {
        foreach (global::Sh.Settings.AbilityStopTrigger element in stopTriggers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(36, element);
        }
      }
      if (hasPermanent) {
        size += pb::CodedOutputStream.ComputeBoolSize(37, permanent_);
      }
      if (activateTrigger_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, activateTrigger_);
      }
      if (activateCondition_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, activateCondition_);
      }
      {
        // A float always takes 4 bytes, so no per-element loop is needed. For example, 3 grades
        // cost 3 × 4 + 3 × 2 = 18 bytes.
        int dataSize = 0;
        dataSize = 4 * useChanceGrades_.Count;
        size += dataSize;
        size += 2 * useChanceGrades_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * cooldownGrades_.Count;
        size += dataSize;
        size += 2 * cooldownGrades_.Count;
      }
      // Adds the bytes that the extension writer emits in WriteTo.
      size += ExtensionsSerializedSize;
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance. Equal instances therefore share a hash, and hash-based lookups
    /// fall back on Equals to tell messages apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field and returns false at the first difference, in the same order as the
    /// declarations. A non-Ability argument, null included, is unequal.
    /// </summary>
    public override bool Equals(object obj) {
      Ability other = obj as Ability;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      if (priority_ != other.priority_) return false;
      if (useChance_ != other.useChance_) return false;
      // Identical references, such as two messages sharing the cached collection, skip the loop.
      // Otherwise lengths and then elements are compared in order.
      if (targetSettings_ != other.targetSettings_) {
        if(targetSettings_.Count != other.targetSettings_.Count) {
          return false;
        }
        for (int ix = 0; ix < targetSettings_.Count; ix++) {
          if (!targetSettings_[ix].Equals(other.targetSettings_[ix])) {
            return false;
          }
        }
      }
      // An optional scalar matches only when both has-flags agree, and the values are compared
      // only when present. A stored value behind a false flag is ignored.
      if (hasDistance != other.hasDistance || (hasDistance && !distance_.Equals(other.distance_))) return false;
      if (hasArea != other.hasArea || (hasArea && !area_.Equals(other.area_))) return false;
      if (hasCooldown != other.hasCooldown || (hasCooldown && !cooldown_.Equals(other.cooldown_))) return false;
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      if (hasEffectDelay != other.hasEffectDelay || (hasEffectDelay && !effectDelay_.Equals(other.effectDelay_))) return false;
      // String == compares contents ordinally, and two nulls are equal.
      if (animation_ != other.animation_) return false;
      if (targetAnimation_ != other.targetAnimation_) return false;
      if (effectPrefab_ != other.effectPrefab_) return false;
      if (hasMagicBonusModifier != other.hasMagicBonusModifier || (hasMagicBonusModifier && !magicBonusModifier_.Equals(other.magicBonusModifier_))) return false;
      if (description_ != other.description_) return false;
      if (startSounds_ != other.startSounds_) {
        if(startSounds_.Count != other.startSounds_.Count) {
          return false;
        }
        for (int ix = 0; ix < startSounds_.Count; ix++) {
          if (startSounds_[ix] != other.startSounds_[ix]) {
            return false;
          }
        }
      }
      if (resultSounds_ != other.resultSounds_) {
        if(resultSounds_.Count != other.resultSounds_.Count) {
          return false;
        }
        for (int ix = 0; ix < resultSounds_.Count; ix++) {
          if (resultSounds_[ix] != other.resultSounds_[ix]) {
            return false;
          }
        }
      }
      if (hasActivateType != other.hasActivateType || (hasActivateType && !activateType_.Equals(other.activateType_))) return false;
      // Equal when both references are the same, null included. Otherwise a null on this side
      // fails, and a non-null one defers to the sub-message's Equals.
      if (activateTrigger_ != other.activateTrigger_ && (activateTrigger_ == null || !activateTrigger_.Equals(other.activateTrigger_))) return false;
      if (activateCondition_ != other.activateCondition_ && (activateCondition_ == null || !activateCondition_.Equals(other.activateCondition_))) return false;
      if (subAbilities_ != other.subAbilities_) {
        if(subAbilities_.Count != other.subAbilities_.Count) {
          return false;
        }
        for (int ix = 0; ix < subAbilities_.Count; ix++) {
          if (subAbilities_[ix] != other.subAbilities_[ix]) {
            return false;
          }
        }
      }
      if (hasStartDelay != other.hasStartDelay || (hasStartDelay && !startDelay_.Equals(other.startDelay_))) return false;
      if (hasShakeCamera != other.hasShakeCamera || (hasShakeCamera && !shakeCamera_.Equals(other.shakeCamera_))) return false;
      if (hasIgnoreMainTarget != other.hasIgnoreMainTarget || (hasIgnoreMainTarget && !ignoreMainTarget_.Equals(other.ignoreMainTarget_))) return false;
      if (landSounds_ != other.landSounds_) {
        if(landSounds_.Count != other.landSounds_.Count) {
          return false;
        }
        for (int ix = 0; ix < landSounds_.Count; ix++) {
          if (landSounds_[ix] != other.landSounds_[ix]) {
            return false;
          }
        }
      }
      if (variableUseChance_ != other.variableUseChance_ && (variableUseChance_ == null || !variableUseChance_.Equals(other.variableUseChance_))) return false;
      if (hasLandVibration != other.hasLandVibration || (hasLandVibration && !landVibration_.Equals(other.landVibration_))) return false;
      if (hasDropAttackTarget != other.hasDropAttackTarget || (hasDropAttackTarget && !dropAttackTarget_.Equals(other.dropAttackTarget_))) return false;
      if (hasUniqueGroupId != other.hasUniqueGroupId || (hasUniqueGroupId && !uniqueGroupId_.Equals(other.uniqueGroupId_))) return false;
      if (hasAggregateSubAbilityLocalizations != other.hasAggregateSubAbilityLocalizations || (hasAggregateSubAbilityLocalizations && !aggregateSubAbilityLocalizations_.Equals(other.aggregateSubAbilityLocalizations_))) return false;
      if (mercIconId_ != other.mercIconId_) return false;
      if (castEffectPrefab_ != other.castEffectPrefab_) return false;
      if (abilityResultPrefab_ != other.abilityResultPrefab_) return false;
      if (hasRemoveFromTargeting != other.hasRemoveFromTargeting || (hasRemoveFromTargeting && !removeFromTargeting_.Equals(other.removeFromTargeting_))) return false;
      if (startDelayRandom_ != other.startDelayRandom_ && (startDelayRandom_ == null || !startDelayRandom_.Equals(other.startDelayRandom_))) return false;
      if (tags_ != other.tags_) {
        if(tags_.Count != other.tags_.Count) {
          return false;
        }
        for (int ix = 0; ix < tags_.Count; ix++) {
          if (tags_[ix] != other.tags_[ix]) {
            return false;
          }
        }
      }
      if (stopTriggers_ != other.stopTriggers_) {
        if(stopTriggers_.Count != other.stopTriggers_.Count) {
          return false;
        }
        for (int ix = 0; ix < stopTriggers_.Count; ix++) {
          if (!stopTriggers_[ix].Equals(other.stopTriggers_[ix])) {
            return false;
          }
        }
      }
      if (hasPermanent != other.hasPermanent || (hasPermanent && !permanent_.Equals(other.permanent_))) return false;
      // Grade elements use !=, so a NaN element never matches, while the optional floats above use
      // Equals, where NaN equals NaN.
      if (useChanceGrades_ != other.useChanceGrades_) {
        if(useChanceGrades_.Count != other.useChanceGrades_.Count) {
          return false;
        }
        for (int ix = 0; ix < useChanceGrades_.Count; ix++) {
          if (useChanceGrades_[ix] != other.useChanceGrades_[ix]) {
            return false;
          }
        }
      }
      if (cooldownGrades_ != other.cooldownGrades_) {
        if(cooldownGrades_.Count != other.cooldownGrades_.Count) {
          return false;
        }
        for (int ix = 0; ix < cooldownGrades_.Count; ix++) {
          if (cooldownGrades_[ix] != other.cooldownGrades_[ix]) {
            return false;
          }
        }
      }
      // The base class comparison runs last, so two messages with identical fields can still
      // differ there.
      if (!base.Equals(other)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Appends a text form of the message. The boolean argument decides whether a field is printed:
    /// required-style fields pass true, optional scalars pass their has-flag and sub-messages pass
    /// a non-null check. Repeated fields use the collection overload.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("priority", true, priority_, writer);
      PrintField("useChance", true, useChance_, writer);
      PrintField("targetSettings", targetSettings_, writer);
      PrintField("distance", hasDistance, distance_, writer);
      PrintField("area", hasArea, area_, writer);
      PrintField("cooldown", hasCooldown, cooldown_, writer);
      PrintField("duration", hasDuration, duration_, writer);
      PrintField("effectDelay", hasEffectDelay, effectDelay_, writer);
      PrintField("animation", true, animation_, writer);
      PrintField("targetAnimation", true, targetAnimation_, writer);
      PrintField("effectPrefab", true, effectPrefab_, writer);
      PrintField("magicBonusModifier", hasMagicBonusModifier, magicBonusModifier_, writer);
      PrintField("description", true, description_, writer);
      PrintField("startSounds", startSounds_, writer);
      PrintField("resultSounds", resultSounds_, writer);
      PrintField("activateType", hasActivateType, activateType_, writer);
      PrintField("subAbilities", subAbilities_, writer);
      PrintField("startDelay", hasStartDelay, startDelay_, writer);
      PrintField("shakeCamera", hasShakeCamera, shakeCamera_, writer);
      PrintField("ignoreMainTarget", hasIgnoreMainTarget, ignoreMainTarget_, writer);
      PrintField("landSounds", landSounds_, writer);
      PrintField("variableUseChance", variableUseChance_ != null, variableUseChance_, writer);
      PrintField("landVibration", hasLandVibration, landVibration_, writer);
      PrintField("dropAttackTarget", hasDropAttackTarget, dropAttackTarget_, writer);
      PrintField("uniqueGroupId", hasUniqueGroupId, uniqueGroupId_, writer);
      PrintField("activateTrigger", activateTrigger_ != null, activateTrigger_, writer);
      PrintField("aggregateSubAbilityLocalizations", hasAggregateSubAbilityLocalizations, aggregateSubAbilityLocalizations_, writer);
      PrintField("mercIconId", true, mercIconId_, writer);
      PrintField("castEffectPrefab", true, castEffectPrefab_, writer);
      PrintField("abilityResultPrefab", true, abilityResultPrefab_, writer);
      PrintField("removeFromTargeting", hasRemoveFromTargeting, removeFromTargeting_, writer);
      PrintField("startDelayRandom", startDelayRandom_ != null, startDelayRandom_, writer);
      PrintField("tags", tags_, writer);
      PrintField("stopTriggers", stopTriggers_, writer);
      PrintField("permanent", hasPermanent, permanent_, writer);
      PrintField("activateCondition", activateCondition_ != null, activateCondition_, writer);
      PrintField("useChanceGrades", useChanceGrades_, writer);
      PrintField("cooldownGrades", cooldownGrades_, writer);
      // The base part is printed after every declared field.
      base.PrintTo(writer);
    }
  }
}
