/*
 * Defines two protocol buffer lite messages for a blindness effect. BlindnessAbility holds an
 * effect prefab name and two per-grade float lists, durations and miss chances.
 * BlindnessAbilityEntry holds one miss chance and an optional duration. Each is an extension with
 * field number 121, the first on Ability and the second on AbilityEntry. Values come in through
 * either the argument constructor or the stream constructor, go out through WriteTo in ascending
 * field order, and are exposed only through getters.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BlindnessAbility : pb::GeneratedMessageLite<BlindnessAbility> {
    /// <summary>
    /// Shared empty message: the null arguments become cached empty lists, so both grade lists have
    /// Count 0 and the prefab name stays null.
    /// </summary>
    private static readonly BlindnessAbility defaultInstance = new BlindnessAbility((string) null, (scg::IList<float>) null, (scg::IList<float>) null);
    /// <summary>
    /// The same number is used by BlindnessAbilityEntry, but on the AbilityEntry extendee, so the
    /// two do not clash.
    /// </summary>
    public const int ExtFieldNumber = 121;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.BlindnessAbility> Ext;
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list without copying it, so later changes to that list
    /// show through this message. A null list becomes the shared cached empty collection.
    /// </summary>
    public BlindnessAbility(string _targetEffectPrefab, scg::IList<float> _durationGrades, scg::IList<float> _missChanceGrades) {
      targetEffectPrefab_ = _targetEffectPrefab;
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_durationGrades);
      missChanceGrades_ = _missChanceGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_missChanceGrades);
    }
    
    /// <summary>
    /// Each tag packs (field number &lt;&lt; 3) | wire type, so the switch dispatches on whole
    /// tags. Tags it does not recognise go to ParseUnknownField and are not rejected.
    /// </summary>
    public BlindnessAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid on the wire, so parsing aborts.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group, so parsing returns
            // immediately.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // Field 2 may arrive packed (tag 18, wire type 2) or as one fixed32 element per tag (21,
          // wire type 5). Both tags go to the same reader, which receives the tag. Field 3 uses
          // the same scheme with tags 26 and 29.
          case 18:
          case 21: {
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 26:
          case 29: {
            missChanceGrades_ = input.ReadFloatArray(tag);
            break;
          }
        }
      }
      // An absent field leaves its list null, so it is swapped for the cached empty collection.
      // The NullOrEmpty properties and CalcSerializedSize read Count without a null check.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (missChanceGrades_ == null) {
        missChanceGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Abilities.Descriptor forces the Abilities class to run its static initialization
    /// before this type is first used; the comparison result is discarded.
    /// </summary>
    static BlindnessAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BlindnessAbility(input, extensionRegistry);
    }
    
    public static BlindnessAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override BlindnessAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    private sco::ReadOnlyCollection<float> durationGrades_;
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }
    
    private sco::ReadOnlyCollection<float> missChanceGrades_;
    public bool MissChanceGradesNullOrEmpty {
      get { return missChanceGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> MissChanceGradesList {
      get { return missChanceGrades_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, targetEffectPrefab_);
      // An empty list writes nothing, so an empty list and an absent one look the same on the wire
      // and both read back as empty.
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(2, durationGrades_);
      }
      if (missChanceGrades_ != null && missChanceGrades_.Count > 0) {
        output.WriteFloatArray(3, missChanceGrades_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each float list is sized as unpacked elements: 4 data bytes plus a one-byte tag per element.
    /// For example, three grades give 4*3 + 3 = 15 bytes. The string adds its tag, length prefix
    /// and UTF-8 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, targetEffectPrefab_);
      {
        int fixed32Size = 0;
        fixed32Size = 4 * durationGrades_.Count;
        size += fixed32Size;
        size += durationGrades_.Count;
      }
      {
        int fixed32Size = 0;
        fixed32Size = 4 * missChanceGrades_.Count;
        size += fixed32Size;
        size += missChanceGrades_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.BlindnessAbility other = obj as global::Sh.Settings.BlindnessAbility;
      if (other == null) {return false;}
      // String != compares by value, and two null prefab names count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      // Identical references, such as two copies of the cached empty list, skip the loop.
      // Otherwise the lists must match in length and element by element. Because != is used, a NaN
      // grade never matches itself.
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) {return false;}
        for (int ix=0; ix < durationGrades_.Count; ix++) {
          if (durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      if (missChanceGrades_ != other.missChanceGrades_) {
        if (missChanceGrades_.Count != other.missChanceGrades_.Count) {return false;}
        for (int ix=0; ix < missChanceGrades_.Count; ix++) {
          if (missChanceGrades_[ix] != other.missChanceGrades_[ix]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("missChanceGrades", missChanceGrades_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BlindnessAbilityEntry : pb::GeneratedMessageLite<BlindnessAbilityEntry> {
    /// <summary>
    /// Default entry: miss chance 0 and no duration.
    /// </summary>
    private static readonly BlindnessAbilityEntry defaultInstance = new BlindnessAbilityEntry(0F, (float?) null);
    public const int ExtFieldNumber = 121;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.BlindnessAbilityEntry> Ext;
    private BlindnessAbilityEntry() {
    }
    
    /// <summary>
    /// A null duration leaves hasDuration false, so the field is not written. Any value, even 0,
    /// marks it present.
    /// </summary>
    public BlindnessAbilityEntry(float _missChance, float? _duration) {
      if (_duration != null) {
        duration_ = _duration.Value;
        hasDuration = true;
      }
      missChance_ = _missChance;
    }
    
    public BlindnessAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // Tag 13 is field 1 with wire type 5 (fixed32). Presence is taken from ReadFloat's
          // return value; tag 21 below is field 2, also fixed32.
          case 13: {
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
          case 21: {
            input.ReadFloat(out missChance_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static BlindnessAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BlindnessAbilityEntry(input, extensionRegistry);
    }
    
    public static BlindnessAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override BlindnessAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private bool hasDuration;
    private float duration_ = 0;
    public bool HasDuration {
      get { return hasDuration; }
    }
    public float Duration {
      get { return duration_; }
    }
    
    private float missChance_;
    public float MissChance {
      get { return missChance_; }
    }
    
    /// <summary>
    /// The duration is written only when present; the miss chance is written every time, even when
    /// it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasDuration) {
        output.WriteFloat(1, duration_);
      }
      output.WriteFloat(2, missChance_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each float costs a one-byte tag plus 4 data bytes. An entry with a duration is therefore 10
    /// bytes, and one without is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, duration_);
      }
      size += pb::CodedOutputStream.ComputeFloatSize(2, missChance_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.BlindnessAbilityEntry other = obj as global::Sh.Settings.BlindnessAbilityEntry;
      if (other == null) {return false;}
      // Durations are compared only when both sides have one, using float.Equals, under which NaN
      // equals NaN. The miss chance uses !=, under which NaN never equals itself.
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      if (missChance_ != other.missChance_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", hasDuration, duration_, writer);
      PrintField("missChance", true, missChance_, writer);
    }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612
