/*
 * Holds the settings of one buff ability as an immutable protocol-buffer message and converts it
 * to and from the wire format. Values come in through the field-by-field constructor or through
 * the stream-parsing constructor. Both leave every repeated field as a non-null read-only
 * collection, and the NullOrEmpty properties, Equals and the size code depend on that. Optional
 * scalars carry a separate has-flag, so an absent value can be told apart from a zero or false
 * one. WriteTo and CalcSerializedSize visit the fields in the same order with the same field
 * numbers, and the parser maps those numbers back through its tag switch.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  /// <summary>
  /// All state sits in readonly fields, and lists are exposed only as ReadOnlyCollection. Changing
  /// a value therefore means building a new instance through one of the public constructors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuffAbility : pb::GeneratedMessageLite<BuffAbility> {
    /// <summary>
    /// Shared empty message. Every null list becomes the cached empty collection, every nullable
    /// scalar leaves its has-flag false, debuff is false, buffDuration is 0 and targetEffectPrefab
    /// is null. DefaultInstance returns this object, and the parser hands the DefaultInstance of
    /// each element type to ReadMessageArray.
    /// </summary>
    private static readonly BuffAbility defaultInstance = new BuffAbility(false
        , default(float)
        , (scg::IList<global::Sh.Settings.StatValueModifierGroup>) null
        , (scg::IList<global::Sh.Settings.FloatRandom>) null
        , (int?) null
        , (string) null
        , (bool?) null
        , (scg::IList<global::Sh.Settings.FloatRandom>) null
        , (scg::IList<global::Sh.Settings.FloatRandom>) null
        , (global::Sh.Settings.BuffAbility.Types.ChangeHealthDirection?) null
        , (global::Sh.Settings.BuffAbility.Types.ChangeHealthType?) null
        , (bool?) null
        , (scg::IList<global::Sh.Settings.HuntersMarkDamageModifiers>) null
        , (scg::IList<global::Sh.Settings.ValueModifierRange>) null
        , (int?) null
        , (scg::IList<global::Sh.Settings.FloatRandom>) null
        , (scg::IList<global::Sh.Settings.FloatRandom>) null
        , (scg::IList<global::Sh.Settings.ValueModifier>) null
        , (bool?) null
        , (scg::IList<float>) null);

    /// <summary>
    /// The static constructor runs before the first use of BuffAbility, including the creation of
    /// defaultInstance above.
    /// </summary>
    static BuffAbility() {
      // The comparison result is thrown away. Reading Abilities.Descriptor only forces that
      // class's static initialization to run first.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    /// <summary>
    /// Factory hook for the library. It builds a fresh instance by parsing the given stream, using
    /// the same path as the parsing constructor below.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuffAbility(input, extensionRegistry);
    }

    /// <summary>
    /// Sets every repeated field to the shared empty read-only collection, so no list is null.
    /// Scalars keep their language defaults and all has-flags stay false.
    /// </summary>
    private BuffAbility() {
      statsModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifierGroup>();
      damageMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      cooldownMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      changeHealthMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      huntersMarkGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HuntersMarkDamageModifiers>();
      targetHealthDependedDamageBonusGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifierRange>();
      attackCooldownMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      critMultiplierBonusGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      damageModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      buffDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
    }

    /// <summary>
    /// Nullable scalar parameters set their has-flag only when they are non-null. Passing null for
    /// multipleAmount, for example, leaves HasMultipleAmount false and MultipleAmount 0. The
    /// debuff, buffDuration and targetEffectPrefab parameters have no has-flag and are stored as
    /// given.
    /// </summary>
    public BuffAbility(bool _debuff
        , float _buffDuration
        , scg::IList<global::Sh.Settings.StatValueModifierGroup> _statsModifierGrades
        , scg::IList<global::Sh.Settings.FloatRandom> _damageMultiplierGrades
        , int? _multipleAmount
        , string _targetEffectPrefab
        , bool? _mortal
        , scg::IList<global::Sh.Settings.FloatRandom> _cooldownMultiplierGrades
        , scg::IList<global::Sh.Settings.FloatRandom> _changeHealthMultiplierGrades
        , global::Sh.Settings.BuffAbility.Types.ChangeHealthDirection? _changeHealthDirection
        , global::Sh.Settings.BuffAbility.Types.ChangeHealthType? _changeHealthType
        , bool? _resetOnTargetChange
        , scg::IList<global::Sh.Settings.HuntersMarkDamageModifiers> _huntersMarkGrades
        , scg::IList<global::Sh.Settings.ValueModifierRange> _targetHealthDependedDamageBonusGrades
        , int? _buffGroupId
        , scg::IList<global::Sh.Settings.FloatRandom> _attackCooldownMultiplierGrades
        , scg::IList<global::Sh.Settings.FloatRandom> _critMultiplierBonusGrades
        , scg::IList<global::Sh.Settings.ValueModifier> _damageModifierGrades
        , bool? _chargeAttack
        , scg::IList<float> _buffDurationGrades) {
      // ReadOnlyCollection wraps the caller's list rather than copying it. Later changes the
      // caller makes to that list are visible through this message. A null list becomes the shared
      // cached empty collection.
      statsModifierGrades_ = _statsModifierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifierGroup>() : new scom::ReadOnlyCollection<global::Sh.Settings.StatValueModifierGroup>(
        _statsModifierGrades);
      damageMultiplierGrades_ = _damageMultiplierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(
        _damageMultiplierGrades);
      // Debuff and buffDuration are plain values with no presence tracking. False and 0 are
      // indistinguishable from "not set".
      debuff_ = _debuff;
      buffDuration_ = _buffDuration;
      // The has-flag is set only when a value was supplied. Equals and WriteTo ignore
      // multipleAmount_ while the flag is false.
      if (_multipleAmount != null) {
        multipleAmount_ = _multipleAmount.Value;
        hasMultipleAmount = true;
      }
      // Stored as given, even when null. WriteTo and PrintTo pass this field on unconditionally.
      targetEffectPrefab_ = _targetEffectPrefab;
      if (_mortal != null) {
        mortal_ = _mortal.Value;
        hasMortal = true;
      }
      cooldownMultiplierGrades_ = _cooldownMultiplierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(
        _cooldownMultiplierGrades);
      changeHealthMultiplierGrades_ = _changeHealthMultiplierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(
        _changeHealthMultiplierGrades);
      // Because OUTGOING is 0, the enum's default, hasChangeHealthDirection is the only way to
      // tell "explicitly OUTGOING" from "not set".
      if (_changeHealthDirection != null) {
        changeHealthDirection_ = _changeHealthDirection.Value;
        hasChangeHealthDirection = true;
      }
      if (_changeHealthType != null) {
        changeHealthType_ = _changeHealthType.Value;
        hasChangeHealthType = true;
      }
      if (_resetOnTargetChange != null) {
        resetOnTargetChange_ = _resetOnTargetChange.Value;
        hasResetOnTargetChange = true;
      }
      huntersMarkGrades_ = _huntersMarkGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HuntersMarkDamageModifiers>() : new scom::ReadOnlyCollection<global::Sh.Settings.HuntersMarkDamageModifiers>(
        _huntersMarkGrades);
      targetHealthDependedDamageBonusGrades_ = _targetHealthDependedDamageBonusGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifierRange>() : new scom::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange>(
        _targetHealthDependedDamageBonusGrades);
      if (_buffGroupId != null) {
        buffGroupId_ = _buffGroupId.Value;
        hasBuffGroupId = true;
      }
      attackCooldownMultiplierGrades_ = _attackCooldownMultiplierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(
        _attackCooldownMultiplierGrades);
      critMultiplierBonusGrades_ = _critMultiplierBonusGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(
        _critMultiplierBonusGrades);
      damageModifierGrades_ = _damageModifierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>() : new scom::ReadOnlyCollection<global::Sh.Settings.ValueModifier>(
        _damageModifierGrades);
      if (_chargeAttack != null) {
        chargeAttack_ = _chargeAttack.Value;
        hasChargeAttack = true;
      }
      // Repeated floats follow the same rule as the message lists: wrap a non-null list, or use
      // the cached empty one.
      buffDurationGrades_ = _buffDurationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new scom::ReadOnlyCollection<float>(
        _buffDurationGrades);
    }

    /// <summary>
    /// Reads fields until the stream reports no more tags. Each tag is (field number &lt;&lt; 3) |
    /// wire type. Case 10 is field 1 with wire type 2 (length-delimited), case 24 is field 3 with
    /// type 0 (varint), and case 37 is field 4 with type 5 (fixed 32-bit).
    /// </summary>
    public BuffAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 is never valid in the format, so it raises InvalidTag instead of being
          // skipped as unknown.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag ends the parse of this message when it sits inside a group.
            // CheckLastTagZero validates that state before returning.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with numbers this switch does not know are handed to ParseUnknownField, so
            // newer data with extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each repeated message field is read by ReadMessageArray, using the element type's
          // DefaultInstance as a template for the elements it builds.
          case 10: {
            statsModifierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.StatValueModifierGroup.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            damageMultiplierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadBool(out debuff_);
            break;
          }
          case 37: {
            input.ReadFloat(out buffDuration_);
            break;
          }
          case 40: {
            // ReadInt32 reports success, and that result becomes the has-flag. A value that is
            // present on the wire therefore sets HasMultipleAmount.
            hasMultipleAmount = input.ReadInt32(out multipleAmount_);
            break;
          }
          case 50: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          case 56: {
            hasMortal = input.ReadBool(out mortal_);
            break;
          }
          case 66: {
            cooldownMultiplierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 74: {
            changeHealthMultiplierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 80: {
            // ReadEnum takes the field by ref. The has-flag is set only when the call reports
            // success.
            if (input.ReadEnum(ref changeHealthDirection_)) {
              hasChangeHealthDirection = true;
            }
            break;
          }
          case 88: {
            if (input.ReadEnum(ref changeHealthType_)) {
              hasChangeHealthType = true;
            }
            break;
          }
          case 96: {
            hasResetOnTargetChange = input.ReadBool(out resetOnTargetChange_);
            break;
          }
          case 106: {
            huntersMarkGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.HuntersMarkDamageModifiers.DefaultInstance, extensionRegistry);
            break;
          }
          case 114: {
            targetHealthDependedDamageBonusGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueModifierRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 120: {
            hasBuffGroupId = input.ReadInt32(out buffGroupId_);
            break;
          }
          // Field numbers of 16 and above need a two-byte tag. Case 130 is field 16 with wire type
          // 2.
          case 130: {
            attackCooldownMultiplierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 138: {
            critMultiplierBonusGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 146: {
            damageModifierGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 152: {
            hasChargeAttack = input.ReadBool(out chargeAttack_);
            break;
          }
          // Field 20 is accepted in two encodings. 162 is field 20 with wire type 2, a packed run
          // of floats. 165 is field 20 with wire type 5, one float per tag. Both go through
          // ReadFloatArray.
          case 162:
          case 165: {
            buffDurationGrades_ = input.ReadFloatArray(tag);
            break;
          }
        }
      }

      // Repeated fields that never appeared in the stream are still null after the loop. Each is
      // replaced with the cached empty collection so Count can be read without a null check.
      if (statsModifierGrades_ == null) {
        statsModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifierGroup>();
      }
      if (damageMultiplierGrades_ == null) {
        damageMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (cooldownMultiplierGrades_ == null) {
        cooldownMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (changeHealthMultiplierGrades_ == null) {
        changeHealthMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (huntersMarkGrades_ == null) {
        huntersMarkGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HuntersMarkDamageModifiers>();
      }
      if (targetHealthDependedDamageBonusGrades_ == null) {
        targetHealthDependedDamageBonusGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifierRange>();
      }
      if (attackCooldownMultiplierGrades_ == null) {
        attackCooldownMultiplierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (critMultiplierBonusGrades_ == null) {
        critMultiplierBonusGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (damageModifierGrades_ == null) {
        damageModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      }
      if (buffDurationGrades_ == null) {
        buffDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      // Confirms the parse ended on a zero tag, meaning the end of the input was reached rather
      // than a stray tag.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Returns the one shared default object built in the static field initializer.
    /// </summary>
    public static BuffAbility DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    /// <summary>
    /// Instance-level access to the same shared default, required by the base message type.
    /// </summary>
    public override BuffAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field number under which this message is stored as an extension of Ability.
    /// </summary>
    public const int ExtFieldNumber = 102;
    /// <summary>
    /// Public static extension handle binding Ability to BuffAbility. No code here assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.BuffAbility> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Wire values are the numeric constants, so renumbering them changes how stored data is
      /// read.
      /// </summary>
      public enum ChangeHealthDirection {
        OUTGOING = 0,
        INCOMING = 1,
        BOTH_WAYS = 2,
      }

      /// <summary>
      /// BOTH_TYPES is 0, the value ChangeHealthType returns when HasChangeHealthType is false.
      /// </summary>
      public enum ChangeHealthType {
        BOTH_TYPES = 0,
        DAMAGE = 1,
        HEAL = 2,
      }
    }
    #endregion

    /// <summary>
    /// Checks only Count. The constructors never leave the list null, so for the default instance
    /// this returns true.
    /// </summary>
    public bool StatsModifierGradesNullOrEmpty {
      get { return statsModifierGrades_.Count == 0; }
    }
    /// <summary>
    /// Backing list for field 1. Its element order is kept through parsing, writing and Equals,
    /// which compares elements by index.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.StatValueModifierGroup> statsModifierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.StatValueModifierGroup> StatsModifierGradesList {
      get { return statsModifierGrades_; }
    }

    public bool DamageMultiplierGradesNullOrEmpty {
      get { return damageMultiplierGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> damageMultiplierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> DamageMultiplierGradesList {
      get { return damageMultiplierGrades_; }
    }

    /// <summary>
    /// Field 3 has no has-flag. It is always written, always printed and always compared.
    /// </summary>
    private readonly bool debuff_;
    public bool Debuff {
      get { return debuff_; }
    }

    /// <summary>
    /// Field 4 is a fixed 32-bit float with no has-flag, so a value of 0 is written out like any
    /// other.
    /// </summary>
    private readonly float buffDuration_;
    public float BuffDuration {
      get { return buffDuration_; }
    }

    /// <summary>
    /// Presence flag paired with multipleAmount_. It is set by the parsing constructor or by a
    /// non-null constructor argument.
    /// </summary>
    private readonly bool hasMultipleAmount;
    private readonly int multipleAmount_;
    public bool HasMultipleAmount {
      get { return hasMultipleAmount; }
    }
    public int MultipleAmount {
      get { return multipleAmount_; }
    }

    /// <summary>
    /// Field 6 may be null when the constructor received null or the stream had no field 6.
    /// </summary>
    private readonly string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }

    private readonly bool hasMortal;
    private readonly bool mortal_;
    public bool HasMortal {
      get { return hasMortal; }
    }
    public bool Mortal {
      get { return mortal_; }
    }

    public bool CooldownMultiplierGradesNullOrEmpty {
      get { return cooldownMultiplierGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> cooldownMultiplierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> CooldownMultiplierGradesList {
      get { return cooldownMultiplierGrades_; }
    }

    public bool ChangeHealthMultiplierGradesNullOrEmpty {
      get { return changeHealthMultiplierGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> changeHealthMultiplierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> ChangeHealthMultiplierGradesList {
      get { return changeHealthMultiplierGrades_; }
    }

    /// <summary>
    /// Presence flag for field 10. It is needed because the unset value of changeHealthDirection_
    /// is also a valid member, OUTGOING.
    /// </summary>
    private readonly bool hasChangeHealthDirection;
    private readonly global::Sh.Settings.BuffAbility.Types.ChangeHealthDirection changeHealthDirection_;
    public bool HasChangeHealthDirection {
      get { return hasChangeHealthDirection; }
    }
    public global::Sh.Settings.BuffAbility.Types.ChangeHealthDirection ChangeHealthDirection {
      get { return changeHealthDirection_; }
    }

    private readonly bool hasChangeHealthType;
    private readonly global::Sh.Settings.BuffAbility.Types.ChangeHealthType changeHealthType_;
    public bool HasChangeHealthType {
      get { return hasChangeHealthType; }
    }
    public global::Sh.Settings.BuffAbility.Types.ChangeHealthType ChangeHealthType {
      get { return changeHealthType_; }
    }

    private readonly bool hasResetOnTargetChange;
    private readonly bool resetOnTargetChange_;
    public bool HasResetOnTargetChange {
      get { return hasResetOnTargetChange; }
    }
    public bool ResetOnTargetChange {
      get { return resetOnTargetChange_; }
    }

    public bool HuntersMarkGradesNullOrEmpty {
      get { return huntersMarkGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.HuntersMarkDamageModifiers> huntersMarkGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.HuntersMarkDamageModifiers> HuntersMarkGradesList {
      get { return huntersMarkGrades_; }
    }

    public bool TargetHealthDependedDamageBonusGradesNullOrEmpty {
      get { return targetHealthDependedDamageBonusGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange> targetHealthDependedDamageBonusGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange> TargetHealthDependedDamageBonusGradesList {
      get { return targetHealthDependedDamageBonusGrades_; }
    }

    /// <summary>
    /// Presence flag for field 15. Without it, a group id of 0 could not be told apart from no
    /// group id.
    /// </summary>
    private readonly bool hasBuffGroupId;
    private readonly int buffGroupId_;
    public bool HasBuffGroupId {
      get { return hasBuffGroupId; }
    }
    public int BuffGroupId {
      get { return buffGroupId_; }
    }

    public bool AttackCooldownMultiplierGradesNullOrEmpty {
      get { return attackCooldownMultiplierGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> attackCooldownMultiplierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> AttackCooldownMultiplierGradesList {
      get { return attackCooldownMultiplierGrades_; }
    }

    public bool CritMultiplierBonusGradesNullOrEmpty {
      get { return critMultiplierBonusGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> critMultiplierBonusGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.FloatRandom> CritMultiplierBonusGradesList {
      get { return critMultiplierBonusGrades_; }
    }

    public bool DamageModifierGradesNullOrEmpty {
      get { return damageModifierGrades_.Count == 0; }
    }
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.ValueModifier> damageModifierGrades_;
    public scom::ReadOnlyCollection<global::Sh.Settings.ValueModifier> DamageModifierGradesList {
      get { return damageModifierGrades_; }
    }

    private readonly bool hasChargeAttack;
    private readonly bool chargeAttack_;
    public bool HasChargeAttack {
      get { return hasChargeAttack; }
    }
    public bool ChargeAttack {
      get { return chargeAttack_; }
    }

    public bool BuffDurationGradesNullOrEmpty {
      get { return buffDurationGrades_.Count == 0; }
    }
    /// <summary>
    /// Backing list for field 20. Unlike the other repeated fields, its elements are plain floats,
    /// and Equals compares them with !=.
    /// </summary>
    private readonly scom::ReadOnlyCollection<float> buffDurationGrades_;
    public scom::ReadOnlyCollection<float> BuffDurationGradesList {
      get { return buffDurationGrades_; }
    }

    /// <summary>
    /// Writes the fields in ascending field-number order. Repeated fields are skipped when empty,
    /// optional scalars are skipped when their has-flag is false, and fields 3, 4 and 6 are always
    /// written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The null check allows for a list that was never set, although both constructors replace
      // null with the empty collection.
      if (statsModifierGrades_ != null && statsModifierGrades_.Count > 0) {
        output.WriteMessageArray(1, statsModifierGrades_);
      }
      if (damageMultiplierGrades_ != null && damageMultiplierGrades_.Count > 0) {
        output.WriteMessageArray(2, damageMultiplierGrades_);
      }
      // Debuff and buffDuration are written even when they hold false and 0, because no has-flag
      // records whether they were set.
      output.WriteBool(3, debuff_);
      output.WriteFloat(4, buffDuration_);
      if (hasMultipleAmount) {
        output.WriteInt32(5, multipleAmount_);
      }
      // Field 6 is written every time, whatever targetEffectPrefab_ holds.
      output.WriteString(6, targetEffectPrefab_);
      if (hasMortal) {
        output.WriteBool(7, mortal_);
      }
      if (cooldownMultiplierGrades_ != null && cooldownMultiplierGrades_.Count > 0) {
        output.WriteMessageArray(8, cooldownMultiplierGrades_);
      }
      if (changeHealthMultiplierGrades_ != null && changeHealthMultiplierGrades_.Count > 0) {
        output.WriteMessageArray(9, changeHealthMultiplierGrades_);
      }
      // The enum is passed both as its int wire value and as the typed value. Only the int is
      // encoded.
      if (hasChangeHealthDirection) {
        output.WriteEnum(10, (int) changeHealthDirection_, changeHealthDirection_);
      }
      if (hasChangeHealthType) {
        output.WriteEnum(11, (int) changeHealthType_, changeHealthType_);
      }
      if (hasResetOnTargetChange) {
        output.WriteBool(12, resetOnTargetChange_);
      }
      if (huntersMarkGrades_ != null && huntersMarkGrades_.Count > 0) {
        output.WriteMessageArray(13, huntersMarkGrades_);
      }
      if (targetHealthDependedDamageBonusGrades_ != null && targetHealthDependedDamageBonusGrades_.Count > 0) {
        output.WriteMessageArray(14, targetHealthDependedDamageBonusGrades_);
      }
      if (hasBuffGroupId) {
        output.WriteInt32(15, buffGroupId_);
      }
      if (attackCooldownMultiplierGrades_ != null && attackCooldownMultiplierGrades_.Count > 0) {
        output.WriteMessageArray(16, attackCooldownMultiplierGrades_);
      }
      if (critMultiplierBonusGrades_ != null && critMultiplierBonusGrades_.Count > 0) {
        output.WriteMessageArray(17, critMultiplierBonusGrades_);
      }
      if (damageModifierGrades_ != null && damageModifierGrades_.Count > 0) {
        output.WriteMessageArray(18, damageModifierGrades_);
      }
      if (hasChargeAttack) {
        output.WriteBool(19, chargeAttack_);
      }
      if (buffDurationGrades_ != null && buffDurationGrades_.Count > 0) {
        // Field 20 is written only when there is at least one element. Its byte count in
        // CalcSerializedSize assumes every float carries its own tag.
        output.WriteFloatArray(20, buffDurationGrades_);
      }
    }

    /// <summary>
    /// Not cached: the size is recomputed by walking every field on each read.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the encoded bytes of each field in the same order and under the same conditions as
    /// WriteTo, so the result must be kept in step with that method when fields change.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      // Each element of a repeated message field is sized separately with its own tag and length
      // prefix. An empty list adds 0.
      if (statsModifierGrades_ != null) {
        foreach (global::Sh.Settings.StatValueModifierGroup element in statsModifierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (damageMultiplierGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in damageMultiplierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      // Counted without a condition, matching WriteTo, which always writes fields 3, 4 and 6.
      size += pb::CodedOutputStream.ComputeBoolSize(3, debuff_);
      size += pb::CodedOutputStream.ComputeFloatSize(4, buffDuration_);
      if (hasMultipleAmount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, multipleAmount_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, targetEffectPrefab_);
      if (hasMortal) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, mortal_);
      }
      if (cooldownMultiplierGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in cooldownMultiplierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      if (changeHealthMultiplierGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in changeHealthMultiplierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      // The enum is sized by its int value, so OUTGOING (0) costs one varint byte plus the tag.
      if (hasChangeHealthDirection) {
        size += pb::CodedOutputStream.ComputeEnumSize(10, (int) ChangeHealthDirection);
      }
      if (hasChangeHealthType) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) ChangeHealthType);
      }
      if (hasResetOnTargetChange) {
        size += pb::CodedOutputStream.ComputeBoolSize(12, resetOnTargetChange_);
      }
      if (huntersMarkGrades_ != null) {
        foreach (global::Sh.Settings.HuntersMarkDamageModifiers element in huntersMarkGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(13, element);
        }
      }
      if (targetHealthDependedDamageBonusGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifierRange element in targetHealthDependedDamageBonusGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(14, element);
        }
      }
      if (hasBuffGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, buffGroupId_);
      }
      if (attackCooldownMultiplierGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in attackCooldownMultiplierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(16, element);
        }
      }
      if (critMultiplierBonusGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in critMultiplierBonusGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(17, element);
        }
      }
      if (damageModifierGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifier element in damageModifierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(18, element);
        }
      }
      if (hasChargeAttack) {
        size += pb::CodedOutputStream.ComputeBoolSize(19, chargeAttack_);
      }
      {
        int dataSize = 0;
        // Each float is a fixed 4 bytes. With 3 grades this adds 12.
        dataSize = 4 * buffDurationGrades_.Count;
        size += dataSize;
        // Field 20's tag takes two bytes, so each element adds 2 more. For 3 grades the total is
        // 12 + 6 = 18 bytes. An empty list adds 0.
        size += 2 * buffDurationGrades_.Count;
      }
      return size;
    }

    /// <summary>
    /// Every instance returns 0. That stays consistent with Equals, since equal messages must hash
    /// equally, but hash-based lookups then fall back on Equals for every entry.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Returns false for null or for a non-BuffAbility object. Otherwise it compares every field;
    /// equality does not depend on sharing the same list instances.
    /// </summary>
    public override bool Equals(object obj) {
      BuffAbility other = obj as BuffAbility;
      if (other == null) {
        return false;
      }

      // Two messages holding the same collection instance, such as the cached empty one, skip the
      // element loop. Otherwise the counts must match and the elements must be equal by index.
      if (statsModifierGrades_ != other.statsModifierGrades_) {
        if (statsModifierGrades_.Count != other.statsModifierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < statsModifierGrades_.Count; i++) {
          if (!statsModifierGrades_[i].Equals(other.statsModifierGrades_[i])) {
            return false;
          }
        }
      }
      if (damageMultiplierGrades_ != other.damageMultiplierGrades_) {
        if (damageMultiplierGrades_.Count != other.damageMultiplierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < damageMultiplierGrades_.Count; i++) {
          if (!damageMultiplierGrades_[i].Equals(other.damageMultiplierGrades_[i])) {
            return false;
          }
        }
      }
      // Fields with no has-flag are compared directly. Two messages that both have buffDuration 0
      // are equal on that field.
      if (!debuff_.Equals(other.debuff_)) {
        return false;
      }
      if (buffDuration_ != other.buffDuration_) {
        return false;
      }
      // Optional scalars match when both are unset, or when both are set and their values are
      // equal. A stale value behind a false flag is ignored.
      if (hasMultipleAmount != other.hasMultipleAmount || (hasMultipleAmount && !multipleAmount_.Equals(other.multipleAmount_))) {
        return false;
      }
      // In C#, != on strings compares content, so two separate strings with the same text count as
      // equal. Two nulls also count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) {
        return false;
      }
      if (hasMortal != other.hasMortal || (hasMortal && !mortal_.Equals(other.mortal_))) {
        return false;
      }
      if (cooldownMultiplierGrades_ != other.cooldownMultiplierGrades_) {
        if (cooldownMultiplierGrades_.Count != other.cooldownMultiplierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < cooldownMultiplierGrades_.Count; i++) {
          if (!cooldownMultiplierGrades_[i].Equals(other.cooldownMultiplierGrades_[i])) {
            return false;
          }
        }
      }
      if (changeHealthMultiplierGrades_ != other.changeHealthMultiplierGrades_) {
        if (changeHealthMultiplierGrades_.Count != other.changeHealthMultiplierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < changeHealthMultiplierGrades_.Count; i++) {
          if (!changeHealthMultiplierGrades_[i].Equals(other.changeHealthMultiplierGrades_[i])) {
            return false;
          }
        }
      }
      if (hasChangeHealthDirection != other.hasChangeHealthDirection || (hasChangeHealthDirection && !changeHealthDirection_.Equals(other.changeHealthDirection_))) {
        return false;
      }
      if (hasChangeHealthType != other.hasChangeHealthType || (hasChangeHealthType && !changeHealthType_.Equals(other.changeHealthType_))) {
        return false;
      }
      if (hasResetOnTargetChange != other.hasResetOnTargetChange || (hasResetOnTargetChange && !resetOnTargetChange_.Equals(other.resetOnTargetChange_))) {
        return false;
      }
      if (huntersMarkGrades_ != other.huntersMarkGrades_) {
        if (huntersMarkGrades_.Count != other.huntersMarkGrades_.Count) {
          return false;
        }
        for (int i = 0; i < huntersMarkGrades_.Count; i++) {
          if (!huntersMarkGrades_[i].Equals(other.huntersMarkGrades_[i])) {
            return false;
          }
        }
      }
      if (targetHealthDependedDamageBonusGrades_ != other.targetHealthDependedDamageBonusGrades_) {
        if (targetHealthDependedDamageBonusGrades_.Count != other.targetHealthDependedDamageBonusGrades_.Count) {
          return false;
        }
        for (int i = 0; i < targetHealthDependedDamageBonusGrades_.Count; i++) {
          if (!targetHealthDependedDamageBonusGrades_[i].Equals(other.targetHealthDependedDamageBonusGrades_[i])) {
            return false;
          }
        }
      }
      if (hasBuffGroupId != other.hasBuffGroupId || (hasBuffGroupId && !buffGroupId_.Equals(other.buffGroupId_))) {
        return false;
      }
      if (attackCooldownMultiplierGrades_ != other.attackCooldownMultiplierGrades_) {
        if (attackCooldownMultiplierGrades_.Count != other.attackCooldownMultiplierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < attackCooldownMultiplierGrades_.Count; i++) {
          if (!attackCooldownMultiplierGrades_[i].Equals(other.attackCooldownMultiplierGrades_[i])) {
            return false;
          }
        }
      }
      if (critMultiplierBonusGrades_ != other.critMultiplierBonusGrades_) {
        if (critMultiplierBonusGrades_.Count != other.critMultiplierBonusGrades_.Count) {
          return false;
        }
        for (int i = 0; i < critMultiplierBonusGrades_.Count; i++) {
          if (!critMultiplierBonusGrades_[i].Equals(other.critMultiplierBonusGrades_[i])) {
            return false;
          }
        }
      }
      if (damageModifierGrades_ != other.damageModifierGrades_) {
        if (damageModifierGrades_.Count != other.damageModifierGrades_.Count) {
          return false;
        }
        for (int i = 0; i < damageModifierGrades_.Count; i++) {
          if (!damageModifierGrades_[i].Equals(other.damageModifierGrades_[i])) {
            return false;
          }
        }
      }
      if (hasChargeAttack != other.hasChargeAttack || (hasChargeAttack && !chargeAttack_.Equals(other.chargeAttack_))) {
        return false;
      }
      // Floats are compared element by element with !=, the same way buffDuration_ is compared
      // above.
      if (buffDurationGrades_ != other.buffDurationGrades_) {
        if (buffDurationGrades_.Count != other.buffDurationGrades_.Count) {
          return false;
        }
        for (int i = 0; i < buffDurationGrades_.Count; i++) {
          if (buffDurationGrades_[i] != other.buffDurationGrades_[i]) {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Writes a text form of every field in declaration order into the builder, using the base
    /// class's PrintField overloads for lists and for single values.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("statsModifierGrades", statsModifierGrades_, writer);
      PrintField("damageMultiplierGrades", damageMultiplierGrades_, writer);
      // Passing true as the presence argument prints fields 3, 4 and 6 every time, matching how
      // WriteTo treats them.
      PrintField("debuff", true, debuff_, writer);
      PrintField("buffDuration", true, buffDuration_, writer);
      // For optional fields the has-flag is passed as the presence argument.
      PrintField("multipleAmount", hasMultipleAmount, multipleAmount_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("mortal", hasMortal, mortal_, writer);
      PrintField("cooldownMultiplierGrades", cooldownMultiplierGrades_, writer);
      PrintField("changeHealthMultiplierGrades", changeHealthMultiplierGrades_, writer);
      PrintField("changeHealthDirection", hasChangeHealthDirection, changeHealthDirection_, writer);
      PrintField("changeHealthType", hasChangeHealthType, changeHealthType_, writer);
      PrintField("resetOnTargetChange", hasResetOnTargetChange, resetOnTargetChange_, writer);
      PrintField("huntersMarkGrades", huntersMarkGrades_, writer);
      PrintField("targetHealthDependedDamageBonusGrades", targetHealthDependedDamageBonusGrades_, writer);
      PrintField("buffGroupId", hasBuffGroupId, buffGroupId_, writer);
      PrintField("attackCooldownMultiplierGrades", attackCooldownMultiplierGrades_, writer);
      PrintField("critMultiplierBonusGrades", critMultiplierBonusGrades_, writer);
      PrintField("damageModifierGrades", damageModifierGrades_, writer);
      PrintField("chargeAttack", hasChargeAttack, chargeAttack_, writer);
      PrintField("buffDurationGrades", buffDurationGrades_, writer);
    }
  }

  #endregion
}

#endregion Designer generated code
