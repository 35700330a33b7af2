/*
 * Defines two immutable protocol-buffer messages. FatalBondsAbility holds two float lists
 * (duration grades and value grades), an optional splitReflectedDamage flag and a target effect
 * prefab name, and FatalBondsAbilityEntry holds one duration and one value. Each message is built
 * either from plain values or by parsing a coded input stream tag by tag. WriteTo,
 * CalcSerializedSize, Equals and PrintTo all work from the same stored fields. Both types use
 * extension field number 116, one on Ability and one on AbilityEntry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FatalBondsAbility : pb::GeneratedMessageLite<FatalBondsAbility> {
    /// <summary>
    /// Shared default built with no data: both lists become the cached empty collection, the flag
    /// stays absent and the prefab is null.
    /// </summary>
    private static readonly FatalBondsAbility defaultInstance = new FatalBondsAbility(null, null, null, null);

    /// <summary>
    /// The same number, 116, is used by FatalBondsAbilityEntry.ExtFieldNumber, each on its own
    /// extended type.
    /// </summary>
    public const int ExtFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.FatalBondsAbility> Ext;
    private readonly sco::ReadOnlyCollection<float> durationGrades_;
    private readonly sco::ReadOnlyCollection<float> valueGrades_;
    /// <summary>
    /// Presence flag for splitReflectedDamage_. It is set only when a value was supplied or read,
    /// so a stored false can be told apart from an absent field.
    /// </summary>
    private readonly bool hasSplitReflectedDamage;
    private readonly bool splitReflectedDamage_;
    private readonly string targetEffectPrefab_;

    /// <summary>
    /// Null lists become the shared empty collection, so the list fields are never null. A non-null
    /// list is wrapped in a ReadOnlyCollection, which shows any later changes the caller makes to
    /// that list. A null _splitReflectedDamage leaves the field absent.
    /// </summary>
    public FatalBondsAbility(scg::IList<float> _durationGrades, scg::IList<float> _valueGrades, bool? _splitReflectedDamage, string _targetEffectPrefab) {
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_durationGrades);
      valueGrades_ = _valueGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_valueGrades);
      if (_splitReflectedDamage != null) {
        splitReflectedDamage_ = _splitReflectedDamage.Value;
        hasSplitReflectedDamage = true;
      }
      targetEffectPrefab_ = _targetEffectPrefab;
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes this message. A wire tag is the
    /// field number times 8 plus the wire type. So 10 and 13 are field 1 as a packed block or a
    /// single fixed32 float, 18 and 21 are field 2 in the same two forms, 24 is field 3 as a
    /// varint, and 34 is field 4 as a length-delimited string.
    /// </summary>
    public FatalBondsAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag is never valid on the wire.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Reached when this message is read as a group; parsing stops at the group's end tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags the switch does not recognise are passed to ParseUnknownField together with the
            // extension registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10:
          case 13: {
            // Each occurrence of the field replaces the list read so far rather than appending to
            // it.
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 18:
          case 21: {
            valueGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 24: {
            // The value returned by ReadBool is stored as the presence flag.
            hasSplitReflectedDamage = input.ReadBool(out splitReflectedDamage_);
            break;
          }
          case 34: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      
      // Lists absent from the input fall back to the shared empty collection, which keeps the
      // never-null rule of the value constructor.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (valueGrades_ == null) {
        valueGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Abilities.Descriptor makes that type's static initialisation run before this type is
    /// first used; the comparison result is discarded.
    /// </summary>
    static FatalBondsAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FatalBondsAbility(input, extensionRegistry);
    }
    
    public static FatalBondsAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FatalBondsAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Checks only Count because both constructors guarantee the list is never null.
    /// </summary>
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }
    public bool ValueGradesNullOrEmpty {
      get { return valueGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> ValueGradesList {
      get { return valueGrades_; }
    }
    
    public bool HasSplitReflectedDamage {
      get { return hasSplitReflectedDamage; }
    }
    public bool SplitReflectedDamage {
      get { return splitReflectedDamage_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    /// <summary>
    /// Empty lists and an absent flag produce no output, while field 4 is written on every call
    /// whatever the prefab holds.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(1, durationGrades_);
      }
      if (valueGrades_ != null && valueGrades_.Count > 0) {
        output.WriteFloatArray(2, valueGrades_);
      }
      if (hasSplitReflectedDamage) {
        output.WriteBool(3, SplitReflectedDamage);
      }
      output.WriteString(4, TargetEffectPrefab);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Counts each float as 4 data bytes plus one tag byte. For example, three duration grades and
    /// two value grades give (12 + 3) + (8 + 2) = 25 bytes before the flag and prefab are added.
    /// Empty lists add nothing, in step with WriteTo skipping them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        dataSize = 4 * durationGrades_.Count;
        size += dataSize;
        size += 1 * durationGrades_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * valueGrades_.Count;
        size += dataSize;
        size += 1 * valueGrades_.Count;
      }
      if (hasSplitReflectedDamage) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, SplitReflectedDamage);
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, TargetEffectPrefab);
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, so objects that Equals treats as equal always share a hash
    /// code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      FatalBondsAbility other = obj as FatalBondsAbility;
      if (other == null) return false;

      // If both sides hold the same collection instance, the element loop is skipped. Otherwise
      // counts and then elements are compared with !=, so a NaN element makes two distinct lists
      // unequal.
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) {
          return false;
        }
        for (int i = 0; i < durationGrades_.Count; i++) {
          if (durationGrades_[i] != other.durationGrades_[i]) {
            return false;
          }
        }
      }

      if (valueGrades_ != other.valueGrades_) {
        if (valueGrades_.Count != other.valueGrades_.Count) {
          return false;
        }
        for (int i = 0; i < valueGrades_.Count; i++) {
          if (valueGrades_[i] != other.valueGrades_[i]) {
            return false;
          }
        }
      }
      // Presence must match first; the stored values are compared only when both sides carry the
      // flag.
      if (hasSplitReflectedDamage != other.hasSplitReflectedDamage) return false;
      if (hasSplitReflectedDamage &&!splitReflectedDamage_.Equals(other.splitReflectedDamage_)) return false;
      // String != compares contents, so two null prefabs count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;

      return true;
    }
    
    /// <summary>
    /// PrintField receives the presence flag for splitReflectedDamage and true for the prefab,
    /// which is always treated as present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("valueGrades", valueGrades_, writer);
      PrintField("splitReflectedDamage", hasSplitReflectedDamage, splitReflectedDamage_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }
   [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FatalBondsAbilityEntry : pb::GeneratedMessageLite<FatalBondsAbilityEntry> {
    /// <summary>
    /// Default entry with both duration and value at 0.
    /// </summary>
    private static readonly FatalBondsAbilityEntry defaultInstance = new FatalBondsAbilityEntry(0f, 0f);

    public const int ExtFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.FatalBondsAbilityEntry> Ext;
    private readonly float duration_;
    private readonly float value_;
    private FatalBondsAbilityEntry() { }
    
    public FatalBondsAbilityEntry(float _duration, float _value) {
      duration_ = _duration;
      value_ = _value;
    }

    /// <summary>
    /// Only tags 13 and 21 (fields 1 and 2 as fixed32 floats) are stored; a field absent from the
    /// input keeps 0, and a repeated field keeps the last value read.
    /// </summary>
    public FatalBondsAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            input.ReadFloat(out duration_);
            break;
          }
          case 21: {
            input.ReadFloat(out value_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static FatalBondsAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FatalBondsAbilityEntry(input, extensionRegistry);
    }
    
    public static FatalBondsAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FatalBondsAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public float Duration {
      get { return duration_; }
    }
    public float Value {
      get { return value_; }
    }
    
    /// <summary>
    /// Both floats are written on every call, even when they are zero, because this message has no
    /// presence flags.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, Duration);
      output.WriteFloat(2, Value);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each float field costs a one-byte tag plus 4 bytes, so the result is always 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, Duration);
      size += pb::CodedOutputStream.ComputeFloatSize(2, Value);
      return size;
    }

    /// <summary>
    /// Constant hash, so equal entries always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      FatalBondsAbilityEntry other = obj as FatalBondsAbilityEntry;
      if (other == null) return false;

      // Plain float != is used, so an entry holding NaN is not equal even to itself.
      if (duration_ != other.duration_) return false;
      if (value_ != other.value_) return false;

      return true;
    }
    
    /// <summary>
    /// Both fields are passed as present, matching WriteTo, which always writes them.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", true, duration_, writer);
      PrintField("value", true, value_, writer);
    }
  }
}

#endregion
