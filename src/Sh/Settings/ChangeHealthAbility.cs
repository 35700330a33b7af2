/*
 * Defines a protocol buffers lite settings message with three message lists, an optional
 * FloatRandom, optional float and bool scalars, two strings, an enum list of Feature values and a
 * list of ValueModifierRange. An instance comes from the value constructor, which wraps the given
 * lists and marks a nullable scalar present only when it is non-null, or from the stream
 * constructor, which reads tagged fields until the input stops. WriteTo emits fields 1 to 12 in
 * ascending order under the same presence checks that CalcSerializedSize sums. Equals and PrintTo
 * look at a scalar's value only when its presence flag is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeHealthAbility : pb::GeneratedMessageLite<ChangeHealthAbility> {
    /// <summary>
    /// Passing null leaves duration, tick time, distributed and relativeCurStat absent. Its
    /// lists are empty, and its message and string fields are null.
    /// </summary>
    private static readonly ChangeHealthAbility defaultInstance = new ChangeHealthAbility(null, null, null, null, null, null, null, null, null, null, null);

    public static ChangeHealthAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChangeHealthAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Builds a message from plain values, with each parameter mapping to one field. Null lists
    /// become the empty collection from ReadOnlyCollectionsCache. Other lists are wrapped in a
    /// ReadOnlyCollection rather than copied, so later changes to the caller's list show through
    /// this message.
    /// </summary>
    public ChangeHealthAbility(scg::IList<global::Sh.Settings.DamageValueModifierGroup> _damageGrades, scg::IList<global::Sh.Settings.ValueModifier> _healGrades, global::Sh.Settings.FloatRandom _healthRestriction, float? _changeHealthDuration, float? _tickTime, string _targetEffectPrefab, bool? _distributed, bool? _relativeCurStat, string _extraEffectPrefab, scg::IList<global::Sh.Settings.ChangeHealthAbility.Types.Feature> _features, scg::IList<global::Sh.Settings.ValueModifierRange> _targetHealthDependedDamageBonusGrades, float? _maxHealHealth = null) {
      // _maxHealHealth is the only parameter with a default, so callers that pass eleven arguments
      // leave it absent: hasMaxHealHealth stays false and maxHealHealth_ stays 0.
      if (_maxHealHealth != null) {
        maxHealHealth_ = _maxHealHealth.Value;
        hasMaxHealHealth = true;
      }
      damageGrades_ = _damageGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifierGroup>() : new sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup>(_damageGrades);
      healGrades_ = _healGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier>(_healGrades);
      // Message and string fields have no separate flag. Here presence means non-null, as
      // HasHealthRestriction checks.
      healthRestriction_ = _healthRestriction;
      // Passing 0f still sets the flag, so an explicit zero is written as field 4, while null
      // leaves the field out entirely.
      if (_changeHealthDuration != null) {
        changeHealthDuration_ = _changeHealthDuration.Value;
        hasChangeHealthDuration = true;
      }
      if (_tickTime != null) {
        tickTime_ = _tickTime.Value;
        hasTickTime = true;
      }
      targetEffectPrefab_ = _targetEffectPrefab;
      if (_distributed != null) {
        distributed_ = _distributed.Value;
        hasDistributed = true;
      }
      if (_relativeCurStat != null) {
        relativeCurStat_ = _relativeCurStat.Value;
        hasRelativeCurStat = true;
      }
      extraEffectPrefab_ = _extraEffectPrefab;
      features_ = _features == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChangeHealthAbility.Types.Feature>() : new sco::ReadOnlyCollection<global::Sh.Settings.ChangeHealthAbility.Types.Feature>(_features);
      targetHealthDependedDamageBonusGrades_ = _targetHealthDependedDamageBonusGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifierRange>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange>(_targetHealthDependedDamageBonusGrades);
    }

    /// <summary>
    /// Parses a message from a coded stream. Each wire tag is (field number &lt;&lt; 3) | wire
    /// type, and the switch maps a tag to the field it fills.
    /// </summary>
    public ChangeHealthAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            // A tag of 0 would mean field number 0, which protocol buffers never assign, so the
            // input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and the caller resumes reading the outer message.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags that match no case are handed to ParseUnknownField rather than treated as
            // errors. This lets older readers accept newer data.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 = (1 << 3) | 2: field 1 as a length-delimited embedded message.
          case 10: {
            damageGrades_ = input.ReadMessageArray<global::Sh.Settings.DamageValueModifierGroup>(tag, global::Sh.Settings.DamageValueModifierGroup.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            healGrades_ = input.ReadMessageArray<global::Sh.Settings.ValueModifier>(tag, global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            healthRestriction_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // 37 = (4 << 3) | 5: field 4 as a fixed 32-bit float. ReadFloat's result becomes the
          // presence flag.
          case 37: {
            hasChangeHealthDuration = input.ReadFloat(out changeHealthDuration_);
            break;
          }
          case 45: {
            hasTickTime = input.ReadFloat(out tickTime_);
            break;
          }
          case 50: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // 56 = (7 << 3) | 0: field 7 as a varint bool.
          case 56: {
            hasDistributed = input.ReadBool(out distributed_);
            break;
          }
          case 64: {
            hasRelativeCurStat = input.ReadBool(out relativeCurStat_);
            break;
          }
          case 74: {
            input.ReadString(out extraEffectPrefab_);
            break;
          }
          // Field 10 can arrive as 82 = (10 << 3) | 2, a packed run of enums, or as 80 = (10 << 3)
          // | 0, a single varint. Both encodings go to the same reader.
          case 82:
          case 80: {
            features_ = input.ReadEnumArray<global::Sh.Settings.ChangeHealthAbility.Types.Feature>(tag);
            break;
          }
          case 90: {
            targetHealthDependedDamageBonusGrades_ = input.ReadMessageArray<global::Sh.Settings.ValueModifierRange>(tag, global::Sh.Settings.ValueModifierRange.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 12, a float: the most health a heal restores.
          case 101: {
            hasMaxHealHealth = input.ReadFloat(out maxHealHealth_);
            break;
          }
        }
      }
      
      // Lists absent from the input would still be null at this point. They are filled with empty
      // collections so that the NullOrEmpty properties and WriteTo can read Count without a null
      // check.
      if (damageGrades_ == null) {
        damageGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifierGroup>();
      }
      if (healGrades_ == null) {
        healGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      }
      if (features_ == null) {
        features_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChangeHealthAbility.Types.Feature>();
      }
      if (targetHealthDependedDamageBonusGrades_ == null) {
        targetHealthDependedDamageBonusGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifierRange>();
      }
      input.CheckLastTagZero();
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Both values encode as a single varint byte, which the features size sum in
      /// CalcSerializedSize depends on.
      /// </summary>
      public enum Feature {
        MORTAL_DAMAGE = 0,
        IGNORE_SHIELD_DAMAGE = 1,
      }
      
    }
    #endregion

    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ChangeHealthAbility> Ext;
    /// <summary>
    /// Lets the library build a new instance from a stream through the default instance when this
    /// type is read as a nested or extension message.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeHealthAbility(input, extensionRegistry);
    }
    
    /// <summary>
    /// Reading Abilities.Descriptor forces that class's static initialization before this type is
    /// first used. The comparison result itself is discarded.
    /// </summary>
    static ChangeHealthAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// Reads Count directly, so it relies on both constructors never leaving damageGrades_ null.
    /// </summary>
    public bool DamageGradesNullOrEmpty {
      get { return damageGrades_.Count == 0; }
    }
    private sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup> damageGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup> DamageGradesList {
      get { return damageGrades_; }
    }
    
    public bool HealGradesNullOrEmpty {
      get { return healGrades_.Count == 0; }
    }
    private sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> healGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> HealGradesList {
      get { return healGrades_; }
    }
    
    public bool HasHealthRestriction {
      get { return healthRestriction_ != null; }
    }
    private readonly global::Sh.Settings.FloatRandom healthRestriction_;
    public global::Sh.Settings.FloatRandom HealthRestriction {
      get { return healthRestriction_; }
    }
    
    public bool HasChangeHealthDuration {
      get { return hasChangeHealthDuration; }
    }
    private readonly bool hasChangeHealthDuration;
    private readonly float changeHealthDuration_;
    public float ChangeHealthDuration {
      get { return changeHealthDuration_; }
    }
    
    public bool HasTickTime {
      get { return hasTickTime; }
    }
    private readonly bool hasTickTime;
    private readonly float tickTime_;
    public float TickTime {
      get { return tickTime_; }
    }
    
    /// <summary>
    /// Has no Has property. The string is written and printed on every call, whatever its value.
    /// </summary>
    private readonly string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    public bool HasDistributed {
      get { return hasDistributed; }
    }
    private readonly bool hasDistributed;
    private readonly bool distributed_;
    public bool Distributed {
      get { return distributed_; }
    }
    
    public bool HasRelativeCurStat {
      get { return hasRelativeCurStat; }
    }
    private readonly bool hasRelativeCurStat;
    private readonly bool relativeCurStat_;
    /// <summary>
    /// Field 12 follows the same flag-plus-value pattern as the other optional scalars. The flag is
    /// false unless the constructor argument was non-null or tag 101 was read.
    /// </summary>
    private readonly bool hasMaxHealHealth;
    private readonly float maxHealHealth_;
    public bool HasMaxHealHealth {
      get { return hasMaxHealHealth; }
    }
    public float MaxHealHealth {
      get { return maxHealHealth_; }
    }
    public bool RelativeCurStat {
      get { return relativeCurStat_; }
    }
    
    private readonly string extraEffectPrefab_;
    public string ExtraEffectPrefab {
      get { return extraEffectPrefab_; }
    }
    
    public bool FeaturesNullOrEmpty {
      get { return features_.Count == 0; }
    }
    private sco::ReadOnlyCollection<global::Sh.Settings.ChangeHealthAbility.Types.Feature> features_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ChangeHealthAbility.Types.Feature> FeaturesList {
      get { return features_; }
    }
    
    public bool TargetHealthDependedDamageBonusGradesNullOrEmpty {
      get { return targetHealthDependedDamageBonusGrades_.Count == 0; }
    }
    private sco::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange> targetHealthDependedDamageBonusGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ValueModifierRange> TargetHealthDependedDamageBonusGradesList {
      get { return targetHealthDependedDamageBonusGrades_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field number, each guarded by the same check that
    /// CalcSerializedSize uses for it. A list is written only when it has at least one element.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damageGrades_ != null && damageGrades_.Count > 0) {
        output.WriteMessageArray(1, damageGrades_);
      }
      if (healGrades_ != null && healGrades_.Count > 0) {
        output.WriteMessageArray(2, healGrades_);
      }
      if (healthRestriction_ != null) {
        output.WriteMessage(3, healthRestriction_);
      }
      if (hasChangeHealthDuration) {
        output.WriteFloat(4, changeHealthDuration_);
      }
      if (hasTickTime) {
        output.WriteFloat(5, tickTime_);
      }
      // Field 6 has no presence check and is passed to WriteString on every call, as is field 9
      // below.
      output.WriteString(6, targetEffectPrefab_);
      if (hasDistributed) {
        output.WriteBool(7, distributed_);
      }
      if (hasRelativeCurStat) {
        output.WriteBool(8, relativeCurStat_);
      }
      output.WriteString(9, extraEffectPrefab_);
      // Unlike the message lists, features_ is not checked for null, because both constructors
      // fill it.
      if (features_.Count > 0) {
        output.WriteEnumArray(10, features_);
      }
      if (targetHealthDependedDamageBonusGrades_ != null && targetHealthDependedDamageBonusGrades_.Count > 0) {
        output.WriteMessageArray(11, targetHealthDependedDamageBonusGrades_);
      }
      if (hasMaxHealHealth) {
        output.WriteFloat(12, maxHealHealth_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the encoded size of every field that WriteTo emits. Each Compute call includes the tag
    /// bytes, and each list element is counted with its own tag. The addition order differs from
    /// the write order, but the total is the same.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (damageGrades_ != null) {
        foreach (global::Sh.Settings.DamageValueModifierGroup element in damageGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (healGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifier element in healGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (healthRestriction_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, healthRestriction_);
      }
      if (hasChangeHealthDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, changeHealthDuration_);
      }
      if (hasTickTime) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, tickTime_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, targetEffectPrefab_);
      if (hasDistributed) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, distributed_);
      }
      if (hasRelativeCurStat) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, relativeCurStat_);
      }
      if (hasMaxHealHealth) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, maxHealHealth_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(9, extraEffectPrefab_);
      int dataSize = 0;
      // Counts the enum value bytes and then one tag byte per element. For example, with features
      // [MORTAL_DAMAGE, IGNORE_SHIELD_DAMAGE], dataSize is 1 + 1 = 2 and the count adds 2, for 4
      // bytes.
      if (features_.Count > 0) {
        foreach (global::Sh.Settings.ChangeHealthAbility.Types.Feature element in features_) {
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        size += features_.Count;
      }
      if (targetHealthDependedDamageBonusGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifierRange element in targetHealthDependedDamageBonusGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(11, element);
        }
      }
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, so hash-based collections separate these messages only through
    /// Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field and returns false at the first difference. Optional scalars are
    /// compared only when both sides carry the same presence flag.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeHealthAbility other = obj as ChangeHealthAbility;
      if (other == null)
        return false;
      // Lists that are the same instance, such as two cached empty collections, skip the element
      // walk. Otherwise the lengths must match and elements are compared in order with their own
      // Equals.
      if (damageGrades_ != other.damageGrades_) {
        if (damageGrades_.Count != other.damageGrades_.Count) return false;
        for (int ix = 0; ix < damageGrades_.Count; ix++) {
          if (!damageGrades_[ix].Equals(other.damageGrades_[ix])) return false;
        }
      }
      if (healGrades_ != other.healGrades_) {
        if (healGrades_.Count != other.healGrades_.Count) return false;
        for (int ix = 0; ix < healGrades_.Count; ix++) {
          if (!healGrades_[ix].Equals(other.healGrades_[ix])) return false;
        }
      }
      if (healthRestriction_ == null ? other.healthRestriction_ != null : !healthRestriction_.Equals(other.healthRestriction_)) return false;
      // float.Equals treats NaN as equal to NaN, so two messages holding NaN durations still
      // compare equal.
      if (hasChangeHealthDuration != other.hasChangeHealthDuration || (hasChangeHealthDuration && !changeHealthDuration_.Equals(other.changeHealthDuration_))) return false;
      if (hasTickTime != other.hasTickTime || (hasTickTime && !tickTime_.Equals(other.tickTime_))) return false;
      // The operands are typed as string, so != compares text rather than references.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      if (hasDistributed != other.hasDistributed || (hasDistributed && !distributed_.Equals(other.distributed_))) return false;
      if (hasRelativeCurStat != other.hasRelativeCurStat || (hasRelativeCurStat && !relativeCurStat_.Equals(other.relativeCurStat_))) return false;
      if (hasMaxHealHealth != other.hasMaxHealHealth || (hasMaxHealHealth && !maxHealHealth_.Equals(other.maxHealHealth_))) return false;
      if (extraEffectPrefab_ != other.extraEffectPrefab_) return false;
      if (features_ != other.features_) {
        if (features_.Count != other.features_.Count) return false;
        for (int ix = 0; ix < features_.Count; ix++) {
          if (features_[ix] != other.features_[ix]) return false;
        }
      }
      if (targetHealthDependedDamageBonusGrades_ != other.targetHealthDependedDamageBonusGrades_) {
        if (targetHealthDependedDamageBonusGrades_.Count != other.targetHealthDependedDamageBonusGrades_.Count) return false;
        for (int ix = 0; ix < targetHealthDependedDamageBonusGrades_.Count; ix++) {
          if (!targetHealthDependedDamageBonusGrades_[ix].Equals(other.targetHealthDependedDamageBonusGrades_[ix])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Prints each field through PrintField, passing presence flags for the optional scalars and
    /// for the FloatRandom, and true for the two strings so that they always appear.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageGrades", damageGrades_, writer);
      PrintField("healGrades", healGrades_, writer);
      PrintField("healthRestriction", healthRestriction_ != null, healthRestriction_, writer);
      PrintField("changeHealthDuration", hasChangeHealthDuration, changeHealthDuration_, writer);
      PrintField("tickTime", hasTickTime, tickTime_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("distributed", hasDistributed, distributed_, writer);
      PrintField("relativeCurStat", hasRelativeCurStat, relativeCurStat_, writer);
      PrintField("maxHealHealth", hasMaxHealHealth, maxHealHealth_, writer);
      PrintField("extraEffectPrefab", true, extraEffectPrefab_, writer);
      PrintField("features", features_, writer);
      PrintField("targetHealthDependedDamageBonusGrades", targetHealthDependedDamageBonusGrades_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
