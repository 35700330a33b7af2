/*
 * Defines protocol buffer lite messages for an ability that ignores targeting.
 * IgnoreTargetingAbility holds lists of weapon roles and ability types, which are both enums. It
 * also holds an effect prefab name and per-grade durations. IgnoreTargetingAbilityEntry holds only
 * an optional duration. Both use extension field number 120, the first on Ability and the second
 * on AbilityEntry. Field numbering differs from the sibling ability messages: weapon roles are
 * field 1, the prefab is 2, durations are 3 and ability types are 4.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IgnoreTargetingAbility : pb::GeneratedMessageLite<IgnoreTargetingAbility> {
    /// <summary>
    /// Shared empty message: all three lists are cached empty collections and the prefab name is
    /// null.
    /// </summary>
    private static readonly IgnoreTargetingAbility defaultInstance = new IgnoreTargetingAbility((scg::IList<global::Sh.Settings.WeaponRole>) null, (string) null, (scg::IList<float>) null, (scg::IList<global::Sh.Settings.Ability.Types.Type>) null);
    /// <summary>
    /// Shared with IgnoreTargetingAbilityEntry, but each extends a different message, so they do
    /// not collide.
    /// </summary>
    public const int ExtFieldNumber = 120;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.IgnoreTargetingAbility> Ext;
    /// <summary>
    /// The three lists are wrapped as read-only views, not copied. Each null list becomes the
    /// matching cached empty collection, so Count is safe to read afterwards.
    /// </summary>
    public IgnoreTargetingAbility(scg::IList<global::Sh.Settings.WeaponRole> _weaponRoles, string _targetEffectPrefab, scg::IList<float> _durationGrades, scg::IList<global::Sh.Settings.Ability.Types.Type> _abilityTypes) {
      weaponRoles_ = _weaponRoles == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponRole>() : new sco::ReadOnlyCollection<global::Sh.Settings.WeaponRole>(_weaponRoles);
      targetEffectPrefab_ = _targetEffectPrefab;
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_durationGrades);
      abilityTypes_ = _abilityTypes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Type>() : new sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type>(_abilityTypes);
    }
    
    /// <summary>
    /// Each tag encodes (field &lt;&lt; 3) | wire type. Tag 0 throws, an end-group tag stops
    /// parsing at once, and unknown tags are passed to ParseUnknownField.
    /// </summary>
    public IgnoreTargetingAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Weapon roles are field 1, either one varint per tag (8, wire type 0) or packed (10,
          // wire type 2). Both forms go to ReadEnumArray with the tag.
          case 8:
          case 10: {
            weaponRoles_ = input.ReadEnumArray<global::Sh.Settings.WeaponRole>(tag);
            break;
          }
          // Tag 18 is field 2, length-delimited; here that field is the prefab string, not
          // durations.
          case 18: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // Durations are field 3, either packed (26) or one fixed32 per tag (29).
          case 26:
          case 29: {
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          // Ability types are field 4, either one varint per tag (32) or packed (34).
          case 32:
          case 34: {
            abilityTypes_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Type>(tag);
            break;
          }
        }
      }
      // Fields missing from the input would leave nulls. These checks replace them with empty
      // collections, which WriteTo and CalcSerializedSize depend on, because they read Count
      // directly.
      if (weaponRoles_ == null) {
        weaponRoles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponRole>();
      }
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (abilityTypes_ == null) {
        abilityTypes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Type>();
      }
      input.CheckLastTagZero();
    }
    
    static IgnoreTargetingAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IgnoreTargetingAbility(input, extensionRegistry);
    }
    
    public static IgnoreTargetingAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override IgnoreTargetingAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    private sco::ReadOnlyCollection<global::Sh.Settings.WeaponRole> weaponRoles_;
    public bool WeaponRolesNullOrEmpty {
      get { return weaponRoles_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.WeaponRole> WeaponRolesList {
      get { return weaponRoles_; }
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
    
    private sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type> abilityTypes_;
    public bool AbilityTypesNullOrEmpty {
      get { return abilityTypes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type> AbilityTypesList {
      get { return abilityTypes_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Enum lists are tested only by Count, relying on the non-null collections set up by the
      // constructors. Empty lists write nothing.
      if (weaponRoles_.Count > 0) {
        output.WriteEnumArray(1, weaponRoles_);
      }
      output.WriteString(2, targetEffectPrefab_);
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(3, durationGrades_);
      }
      if (abilityTypes_.Count > 0) {
        output.WriteEnumArray(4, abilityTypes_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Enum elements are sized as varints plus a one-byte tag each. For example, roles with values
    /// 1 and 200 take 1 + 2 data bytes plus 2 tags, 5 bytes in all. Floats take 5 bytes each, as
    /// fixed32 data plus a tag. A list adds nothing when empty.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        if (weaponRoles_.Count > 0) {
          foreach (global::Sh.Settings.WeaponRole element in weaponRoles_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += weaponRoles_.Count;
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, targetEffectPrefab_);
      {
        int fixed32Size = 0;
        fixed32Size = 4 * durationGrades_.Count;
        size += fixed32Size;
        size += durationGrades_.Count;
      }
      {
        int dataSize = 0;
        if (abilityTypes_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Type element in abilityTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += abilityTypes_.Count;
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Lists count as equal when they are the same reference or match element by element in order.
    /// Enum values compare by their underlying value, and the prefab string compares by value.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.IgnoreTargetingAbility other = obj as global::Sh.Settings.IgnoreTargetingAbility;
      if (other == null) {return false;}
      if (weaponRoles_ != other.weaponRoles_) {
        if (weaponRoles_.Count != other.weaponRoles_.Count) {return false;}
        for (int ix=0; ix < weaponRoles_.Count; ix++) {
          if (weaponRoles_[ix] != other.weaponRoles_[ix]) return false;
        }
      }
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) {return false;}
        for (int ix=0; ix < durationGrades_.Count; ix++) {
          if (durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      if (abilityTypes_ != other.abilityTypes_) {
        if (abilityTypes_.Count != other.abilityTypes_.Count) {return false;}
        for (int ix=0; ix < abilityTypes_.Count; ix++) {
          if (abilityTypes_[ix] != other.abilityTypes_[ix]) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// The prefab name is printed with a presence flag of true; the lists are printed as they
    /// stand.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("weaponRoles", weaponRoles_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("abilityTypes", abilityTypes_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IgnoreTargetingAbilityEntry : pb::GeneratedMessageLite<IgnoreTargetingAbilityEntry> {
    /// <summary>
    /// The default instance carries no duration, so its HasDuration is false.
    /// </summary>
    private static readonly IgnoreTargetingAbilityEntry defaultInstance = new IgnoreTargetingAbilityEntry((float?) null);
    /// <summary>
    /// Extension number for the AbilityEntry side of this ability.
    /// </summary>
    public const int ExtFieldNumber = 120;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.IgnoreTargetingAbilityEntry> Ext;
    /// <summary>
    /// Only a non-null duration sets hasDuration, so new IgnoreTargetingAbilityEntry(0F) still
    /// writes a zero duration.
    /// </summary>
    public IgnoreTargetingAbilityEntry(float? _duration) {
      if (_duration != null) {
        duration_ = _duration.Value;
        hasDuration = true;
      }
    }
    
    public IgnoreTargetingAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 13 is field 1 as fixed32. hasDuration takes ReadFloat's result, so presence
          // reflects a value that was actually read.
          case 13: {
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static IgnoreTargetingAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IgnoreTargetingAbilityEntry(input, extensionRegistry);
    }
    
    public static IgnoreTargetingAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override IgnoreTargetingAbilityEntry DefaultInstanceForType {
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
    
    /// <summary>
    /// With no duration the message writes no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasDuration) {
        output.WriteFloat(1, duration_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Either 0 bytes, or 5 when a duration is present (one tag byte plus a 4-byte float).
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, duration_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Entries without a duration are equal regardless of the stored float. With durations,
    /// float.Equals treats two NaN values as equal.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.IgnoreTargetingAbilityEntry other = obj as global::Sh.Settings.IgnoreTargetingAbilityEntry;
      if (other == null) {return false;}
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      return true;
    }
    
    /// <summary>
    /// hasDuration is passed as the presence flag for the duration field.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", hasDuration, duration_, writer);
    }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612
