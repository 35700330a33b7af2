/*
 * Defines a protocol buffer lite message for an armor-changing ability. It holds an effect prefab
 * name, a per-grade float list of durations and a per-grade list of ValueModifier messages. It is
 * registered as extension field 122 on Ability. The stream constructor fills the fields by tag,
 * WriteTo writes them in field order 1 to 3, and CalcSerializedSize sums their encoded lengths.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeArmorAbility : pb::GeneratedMessageLite<ChangeArmorAbility> {
    /// <summary>
    /// Shared empty message: both lists are the cached empty collections and the prefab name is
    /// null.
    /// </summary>
    private static readonly ChangeArmorAbility defaultInstance = new ChangeArmorAbility((string) null, (scg::IList<float>) null, (scg::IList<global::Sh.Settings.ValueModifier>) null);
    public const int ExtFieldNumber = 122;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ChangeArmorAbility> Ext;
    /// <summary>
    /// Lists are wrapped, not copied, so changes to the passed lists show through. A null list
    /// becomes the cached empty collection.
    /// </summary>
    public ChangeArmorAbility(string _targetEffectPrefab, scg::IList<float> _durationGrades, scg::IList<global::Sh.Settings.ValueModifier> _changeValueGrades) {
      targetEffectPrefab_ = _targetEffectPrefab;
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_durationGrades);
      changeValueGrades_ = _changeValueGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier>(_changeValueGrades);
    }
    
    /// <summary>
    /// Parsing dispatches on the whole tag, (field &lt;&lt; 3) | wire type. Tag 0 throws, an
    /// end-group tag returns at once, and other unknown tags go to ParseUnknownField.
    /// </summary>
    public ChangeArmorAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // Durations are field 2, either packed (18) or one fixed32 per tag (21).
          case 18:
          case 21: {
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          // Messages have no packed form, so field 3 arrives only as length-delimited tag 26. Each
          // element is parsed using ValueModifier.DefaultInstance as its prototype.
          case 26: {
            changeValueGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Absent lists are replaced with cached empty collections, because Count is read later
      // without null checks.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (changeValueGrades_ == null) {
        changeValueGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Touching Abilities.Descriptor makes the Abilities class run its static initialization before
    /// this type is used.
    /// </summary>
    static ChangeArmorAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeArmorAbility(input, extensionRegistry);
    }
    
    public static ChangeArmorAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChangeArmorAbility DefaultInstanceForType {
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
    
    private sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> changeValueGrades_;
    public bool ChangeValueGradesNullOrEmpty {
      get { return changeValueGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> ChangeValueGradesList {
      get { return changeValueGrades_; }
    }
    
    /// <summary>
    /// Empty lists are skipped, so an empty list and an absent one read back the same. The prefab
    /// string is written every time.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, targetEffectPrefab_);
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(2, durationGrades_);
      }
      if (changeValueGrades_ != null && changeValueGrades_.Count > 0) {
        output.WriteMessageArray(3, changeValueGrades_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Floats count 5 bytes each (one tag byte plus 4 data bytes), so two grades add 10. Each
    /// modifier adds its own tag, length prefix and body, as reported by ComputeMessageSize.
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
      if (changeValueGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifier element in changeValueGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.ChangeArmorAbility other = obj as global::Sh.Settings.ChangeArmorAbility;
      if (other == null) {return false;}
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) {return false;}
        for (int ix=0; ix < durationGrades_.Count; ix++) {
          if (durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      // Same reference short-circuits the check. Otherwise the lists must have equal counts and
      // pairwise equal modifiers, compared through ValueModifier.Equals rather than by reference.
      if (changeValueGrades_ != other.changeValueGrades_) {
        if (changeValueGrades_.Count != other.changeValueGrades_.Count) {return false;}
        for (int ix=0; ix < changeValueGrades_.Count; ix++) {
          if (!changeValueGrades_[ix].Equals(other.changeValueGrades_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("changeValueGrades", changeValueGrades_, writer);
    }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612
