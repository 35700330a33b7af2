/*
 * Defines two immutable protocol-buffer messages. ReviveBanAbility holds two float lists (duration
 * grades and ban duration grades) plus a target effect prefab name, and ReviveBanAbilityEntry
 * holds one duration and one ban duration. Values come either from the value constructors or from
 * parsing a coded input stream tag by tag. WriteTo, CalcSerializedSize, Equals and PrintTo then
 * read the same stored fields. Both types use extension field number 117, on Ability and
 * AbilityEntry respectively, and neither one reads or writes a field 3.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReviveBanAbility : pb::GeneratedMessageLite<ReviveBanAbility> {
    /// <summary>
    /// Default instance with both lists set to the cached empty collection and a null prefab.
    /// </summary>
    private static readonly ReviveBanAbility defaultInstance = new ReviveBanAbility(null, null, null);

    /// <summary>
    /// The same number, 117, is used by ReviveBanAbilityEntry on AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 117;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ReviveBanAbility> Ext;
    private readonly sco::ReadOnlyCollection<float> durationGrades_;
    private readonly sco::ReadOnlyCollection<float> banDurationGrades_;
    private readonly string targetEffectPrefab_;

    /// <summary>
    /// A null list is replaced by the shared empty collection. A supplied list is wrapped rather
    /// than rebuilt, so later changes the caller makes to it are still visible through this
    /// message.
    /// </summary>
    public ReviveBanAbility(scg::IList<float> _durationGrades, scg::IList<float> _banDurationGrades, string _targetEffectPrefab) {
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_durationGrades);
      banDurationGrades_ = _banDurationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_banDurationGrades);
      targetEffectPrefab_ = _targetEffectPrefab;
    }

    /// <summary>
    /// Tag 10 or 13 is field 1 as packed or single fixed32 floats, 18 or 21 is field 2 in the same
    /// two forms, and 34 is the prefab string in field 4. Any field 3 on the wire goes to
    /// ParseUnknownField like any other unrecognised tag.
    /// </summary>
    public ReviveBanAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Ends parsing early when this message was opened as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10:
          case 13: {
            // A later occurrence of the field overwrites the earlier list instead of extending it.
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 18:
          case 21: {
            banDurationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 34: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      
      // After the loop, lists that never appeared are set to the shared empty collection, so later
      // code can read Count without a null check.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (banDurationGrades_ == null) {
        banDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Touching Abilities.Descriptor makes that type's static initialisation run first; the result
    /// of the comparison is not used.
    /// </summary>
    static ReviveBanAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReviveBanAbility(input, extensionRegistry);
    }
    
    public static ReviveBanAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReviveBanAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }
    /// <summary>
    /// Count alone is enough because banDurationGrades_ is never null after either constructor.
    /// </summary>
    public bool BanDurationGradesNullOrEmpty {
      get { return banDurationGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> BanDurationGradesList {
      get { return banDurationGrades_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    /// <summary>
    /// Empty lists are omitted, and the prefab in field 4 is written unconditionally.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(1, durationGrades_);
      }
      if (banDurationGrades_ != null && banDurationGrades_.Count > 0) {
        output.WriteFloatArray(2, banDurationGrades_);
      }
      output.WriteString(4, TargetEffectPrefab);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element is counted as 4 data bytes plus one tag byte. For example, two duration grades
    /// and four ban duration grades give 10 + 20 = 30 bytes, and then the prefab string size is
    /// added.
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
        dataSize = 4 * banDurationGrades_.Count;
        size += dataSize;
        size += 1 * banDurationGrades_.Count;
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, TargetEffectPrefab);
      return size;
    }

    /// <summary>
    /// Constant hash, so instances that Equals treats as equal always agree on it.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ReviveBanAbility other = obj as ReviveBanAbility;
      if (other == null) return false;

      // Identical collection references skip the element loop. Otherwise the lengths must match
      // and each pair must pass float !=, so a NaN element makes two distinct lists unequal.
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

      if (banDurationGrades_ != other.banDurationGrades_) {
        if (banDurationGrades_.Count != other.banDurationGrades_.Count) {
          return false;
        }
        for (int i = 0; i < banDurationGrades_.Count; i++) {
          if (banDurationGrades_[i] != other.banDurationGrades_[i]) {
            return false;
          }
        }
      }
      // Compares string contents; two null prefabs are equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("banDurationGrades", banDurationGrades_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }
   [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReviveBanAbilityEntry : pb::GeneratedMessageLite<ReviveBanAbilityEntry> {
    /// <summary>
    /// Default entry with duration and ban duration both 0.
    /// </summary>
    private static readonly ReviveBanAbilityEntry defaultInstance = new ReviveBanAbilityEntry(0f, 0f);

    public const int ExtFieldNumber = 117;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ReviveBanAbilityEntry> Ext;
    private readonly float duration_;
    private readonly float banDuration_;
    private ReviveBanAbilityEntry() { }
    
    public ReviveBanAbilityEntry(float _duration, float _banDuration) {
      duration_ = _duration;
      banDuration_ = _banDuration;
    }

    /// <summary>
    /// Stores only fixed32 tags 13 (duration) and 21 (ban duration). If a tag repeats, the last
    /// value read wins, and a missing one leaves 0.
    /// </summary>
    public ReviveBanAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadFloat(out banDuration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ReviveBanAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReviveBanAbilityEntry(input, extensionRegistry);
    }
    
    public static ReviveBanAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReviveBanAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public float Duration {
      get { return duration_; }
    }
    public float BanDuration {
      get { return banDuration_; }
    }
    
    /// <summary>
    /// Both floats are written every time, including zeros.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, Duration);
      output.WriteFloat(2, BanDuration);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Two fields at one tag byte plus 4 data bytes each always total 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, Duration);
      size += pb::CodedOutputStream.ComputeFloatSize(2, BanDuration);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Fields are compared with float !=, so a NaN value makes an entry unequal even to itself.
    /// </summary>
    public override bool Equals(object obj) {
      ReviveBanAbilityEntry other = obj as ReviveBanAbilityEntry;
      if (other == null) return false;

      if (duration_ != other.duration_) return false;
      if (banDuration_ != other.banDuration_) return false;

      return true;
    }
    
    /// <summary>
    /// Both fields are reported as present, in line with WriteTo always writing them.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", true, duration_, writer);
      PrintField("banDuration", true, banDuration_, writer);
    }
  }
}

#endregion
