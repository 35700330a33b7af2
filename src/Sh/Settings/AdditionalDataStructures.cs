/*
 * Defines immutable protocol-buffer lite messages for ability settings: types that extend Ability
 * hold lists of FloatRandom grades, TargetSettings, or ability types and ids to stop, and types
 * that extend AbilityEntry hold one optional float each. Each message is built either from plain
 * values through its first constructor or from a coded input stream through its second, which
 * reads tags in a loop and passes unknown fields to ParseUnknownField. The value constructor and a
 * parse that reaches the end of the stream both leave list fields non-null, so the NullOrEmpty
 * accessors only read Count. WriteTo writes only set floats and non-empty lists, and
 * SerializedSize recomputes the byte count on every read. Each static constructor builds a shared
 * default instance with nothing set and reads Abilities.Descriptor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  /// <summary>
  /// Per-entry teleport settings with one optional float in field 1; the has-flag separates an
  /// unset value from an explicit 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class TeleportAbilityEntry : GeneratedMessageLite<TeleportAbilityEntry> {
    /// <summary>
    /// A null argument leaves the flag false and the float at 0; any value, including 0 or NaN,
    /// sets the flag, so it will be written.
    /// </summary>
    public TeleportAbilityEntry(float? _returnDuration) {
      if (_returnDuration != null) {
        returnDuration_ = _returnDuration.Value;
        hasReturnDuration = true;
      }
    }
    /// <summary>
    /// Tag 13 is field 1 with wire type 5 (1 &lt;&lt; 3 | 5), the fixed 32-bit float encoding; if
    /// field 1 appears twice, the later read overwrites the earlier one.
    /// </summary>
    public TeleportAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in protobuf, so it aborts the parse with an exception
          // instead of being skipped.
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag stops the parse of this message at once, before the loop reaches
            // the end of the stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag goes to ParseUnknownField, so fields this type does not define are
            // consumed and the loop continues.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            // The return value of ReadFloat becomes the has-flag, so the flag is set only when a
            // float was read.
            hasReturnDuration = input.ReadFloat(out returnDuration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
      }
    static TeleportAbilityEntry() {
      // The default instance is built with null through the nullable path, so its HasReturnDuration
      // is false. Writing the default therefore emits nothing.
      defaultInstance = new TeleportAbilityEntry((float?)(null));
      // Reading Abilities.Descriptor runs that class's static initialization as this type is set
      // up; the comparison result is discarded.
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TeleportAbilityEntry(input, extensionRegistry); }
    
    /// <summary>
    /// Field number under which this message extends AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.TeleportAbilityEntry> Ext;
    
    private static readonly TeleportAbilityEntry defaultInstance;
    public static TeleportAbilityEntry DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override TeleportAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly bool hasReturnDuration;
    private readonly float returnDuration_;
    public bool HasReturnDuration {
      get { return hasReturnDuration; }
    }
    public float ReturnDuration {
      get { return returnDuration_; }
    }
    /// <summary>
    /// Nothing is written when the flag is false, so the default instance serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasReturnDuration) {
        output.WriteFloat(1, returnDuration_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// A set float in field 1 costs one tag byte plus four data bytes, giving 5; an unset one gives
    /// 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasReturnDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, returnDuration_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which matches Equals whatever the field values are.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TeleportAbilityEntry other = obj as TeleportAbilityEntry;
      if (other == null) return false;
      // Equal when both lack the value, or both have it and float.Equals matches; float.Equals
      // treats NaN as equal to NaN, unlike the == operator.
      if (hasReturnDuration != other.hasReturnDuration || (hasReturnDuration && !returnDuration_.Equals(other.returnDuration_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("returnDuration", hasReturnDuration, returnDuration_, writer);
    }
  }
  
  /// <summary>
  /// Ability-level settings for changing the attack target: FloatRandom duration grades in field 1
  /// and TargetSettings in field 2, both repeated length-delimited messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ChangeAttackTargetAbility : GeneratedMessageLite<ChangeAttackTargetAbility> {
    /// <summary>
    /// Null lists become the cached empty read-only collections. Non-null lists are wrapped by
    /// ReadOnlyCollection without copying, so later changes to the caller's list show through this
    /// message.
    /// </summary>
    public ChangeAttackTargetAbility(scg::IList<global::Sh.Settings.FloatRandom> _changeTargetDurationGrades, scg::IList<global::Sh.Settings.TargetSettings> _targetSettings) {
      changeTargetDurationGrades_ = _changeTargetDurationGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_changeTargetDurationGrades);
      targetSettings_ = _targetSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>() : new ReadOnlyCollection<global::Sh.Settings.TargetSettings>(_targetSettings);
    }
    public ChangeAttackTargetAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2; ReadMessageArray gets the tag and
          // FloatRandom.DefaultInstance as the prototype for parsing each element.
          case 10: {
            changeTargetDurationGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 18 is field 2 with wire type 2, parsed the same way with
          // TargetSettings.DefaultInstance as the prototype.
          case 18: {
            targetSettings_ = input.ReadMessageArray<global::Sh.Settings.TargetSettings>(tag, global::Sh.Settings.TargetSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A field absent from the stream leaves its list null here; swapping in an empty collection
      // keeps the Count-only accessors and WriteTo from reading null.
      if (changeTargetDurationGrades_ == null) {
        changeTargetDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      if (targetSettings_ == null) {
        targetSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>();
      }
      input.CheckLastTagZero();
      }
    static ChangeAttackTargetAbility() {
      // Built from two nulls, so both lists are empty and the default instance writes nothing.
      defaultInstance = new ChangeAttackTargetAbility((scg::IList<global::Sh.Settings.FloatRandom>) null, (scg::IList<global::Sh.Settings.TargetSettings>) null);
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ChangeAttackTargetAbility(input, extensionRegistry); }
    
    /// <summary>
    /// ChangeAttackTargetAbilityEntry also uses 109, but that type extends AbilityEntry and this
    /// one extends Ability, so the two numbers belong to different extendees.
    /// </summary>
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ChangeAttackTargetAbility> Ext;
    
    private static readonly ChangeAttackTargetAbility defaultInstance;
    public static ChangeAttackTargetAbility DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override ChangeAttackTargetAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.FloatRandom> changeTargetDurationGrades_;
    /// <summary>
    /// Checks Count only, because the value constructor replaces a null argument with an empty
    /// collection.
    /// </summary>
    public bool ChangeTargetDurationGradesNullOrEmpty {
      get { return changeTargetDurationGrades_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.FloatRandom> ChangeTargetDurationGradesList {
      get { return changeTargetDurationGrades_; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.TargetSettings> targetSettings_;
    public bool TargetSettingsNullOrEmpty {
      get { return targetSettings_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.TargetSettings> TargetSettingsList {
      get { return targetSettings_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Lists are written only when non-empty, which agrees with CalcSerializedSize, where an
      // empty list adds nothing.
      if (changeTargetDurationGrades_ != null && changeTargetDurationGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.FloatRandom>(1, changeTargetDurationGrades_);
      }
      if (targetSettings_ != null && targetSettings_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.TargetSettings>(2, targetSettings_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts each element's tag, length prefix and body; two grades with 5-byte
    /// bodies give 2 × (1 + 1 + 5) = 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (changeTargetDurationGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in changeTargetDurationGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (targetSettings_ != null) {
        foreach (global::Sh.Settings.TargetSettings element in targetSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChangeAttackTargetAbility other = obj as ChangeAttackTargetAbility;
      if (other == null) return false;
      // When both messages hold the same collection object, the element loop is skipped; otherwise
      // the counts must match and then each pair of elements must be equal, in order.
      if (changeTargetDurationGrades_ != other.changeTargetDurationGrades_) {
        if (changeTargetDurationGrades_.Count != other.changeTargetDurationGrades_.Count) return false;
        for (int ix = 0; ix < changeTargetDurationGrades_.Count; ix++) {
          if (!changeTargetDurationGrades_[ix].Equals(other.changeTargetDurationGrades_[ix])) return false;
        }
      }
      if (targetSettings_ != other.targetSettings_) {
        if (targetSettings_.Count != other.targetSettings_.Count) return false;
        for (int ix = 0; ix < targetSettings_.Count; ix++) {
          if (!targetSettings_[ix].Equals(other.targetSettings_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("changeTargetDurationGrades", changeTargetDurationGrades_, writer);
      PrintField("targetSettings", targetSettings_, writer);
    }
  }
  
  /// <summary>
  /// Per-entry counterpart to ChangeAttackTargetAbility, with one optional float duration in field
  /// 1, encoded like the float in TeleportAbilityEntry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ChangeAttackTargetAbilityEntry : GeneratedMessageLite<ChangeAttackTargetAbilityEntry> {
    /// <summary>
    /// A null argument leaves HasChangeTargetDuration false while ChangeTargetDuration reads 0, so
    /// callers check the flag before using the value.
    /// </summary>
    public ChangeAttackTargetAbilityEntry(float? _changeTargetDuration) {
      if (_changeTargetDuration != null) {
        changeTargetDuration_ = _changeTargetDuration.Value;
        hasChangeTargetDuration = true;
      }
    }
    public ChangeAttackTargetAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 13 is field 1 as a fixed 32-bit float; the flag records whether ReadFloat
          // succeeded.
          case 13: {
            hasChangeTargetDuration = input.ReadFloat(out changeTargetDuration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
      }
    static ChangeAttackTargetAbilityEntry() {
      // Built from null, so the default instance has no duration set and serializes to zero bytes.
      defaultInstance = new ChangeAttackTargetAbilityEntry((float?)(null));
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ChangeAttackTargetAbilityEntry(input, extensionRegistry); }
    
    /// <summary>
    /// Field 109 on AbilityEntry, separate from ChangeAttackTargetAbility's 109 on Ability.
    /// </summary>
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ChangeAttackTargetAbilityEntry> Ext;
    
    private static readonly ChangeAttackTargetAbilityEntry defaultInstance;
    public static ChangeAttackTargetAbilityEntry DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override ChangeAttackTargetAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly bool hasChangeTargetDuration;
    private readonly float changeTargetDuration_;
    public bool HasChangeTargetDuration {
      get { return hasChangeTargetDuration; }
    }
    public float ChangeTargetDuration {
      get { return changeTargetDuration_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasChangeTargetDuration) {
        output.WriteFloat(1, changeTargetDuration_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// A set duration gives 5 bytes (one tag byte and four little-endian float bytes); an unset one
    /// gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasChangeTargetDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, changeTargetDuration_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChangeAttackTargetAbilityEntry other = obj as ChangeAttackTargetAbilityEntry;
      if (other == null) return false;
      // Unset on both sides counts as equal; set values are compared with float.Equals, so two NaN
      // durations are equal.
      if (hasChangeTargetDuration != other.hasChangeTargetDuration || (hasChangeTargetDuration && !changeTargetDuration_.Equals(other.changeTargetDuration_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("changeTargetDuration", hasChangeTargetDuration, changeTargetDuration_, writer);
    }
  }
  
  /// <summary>
  /// Lists what an ability stops: Ability.Types.Type enum values in field 1 and integer ability ids
  /// in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class StopEffectsAbility : GeneratedMessageLite<StopEffectsAbility> {
    /// <summary>
    /// Null arguments become cached empty collections and non-null lists are wrapped without
    /// copying, the same as the other list messages.
    /// </summary>
    public StopEffectsAbility(scg::IList<global::Sh.Settings.Ability.Types.Type> _typesToStop, scg::IList<int> _abilityIdsToStop) {
      typesToStop_ = _typesToStop == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Type>() : new ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type>(_typesToStop);
      abilityIdsToStop_ = _abilityIdsToStop == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_abilityIdsToStop);
    }
    public StopEffectsAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a single varint and tag 10 is field 1 as a packed length-delimited
          // run; both go to ReadEnumArray with the tag, so either encoding is accepted.
          case 8:
          case 10: {
            typesToStop_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Type>(tag);
            break;
          }
          // Tags 16 and 18 are field 2 in its unpacked and packed forms, read by ReadInt32Array.
          case 16:
          case 18: {
            abilityIdsToStop_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // Gives absent fields empty collections so Count can be read without a null check.
      if (typesToStop_ == null) {
        typesToStop_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Type>();
      }
      if (abilityIdsToStop_ == null) {
        abilityIdsToStop_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
      }
    static StopEffectsAbility() {
      // Both lists are empty in the default instance, so it writes nothing and its size is 0.
      defaultInstance = new StopEffectsAbility((scg::IList<global::Sh.Settings.Ability.Types.Type>) null, (scg::IList<int>) null);
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new StopEffectsAbility(input, extensionRegistry); }
    
    /// <summary>
    /// Field number under which this message extends Ability.
    /// </summary>
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.StopEffectsAbility> Ext;
    
    private static readonly StopEffectsAbility defaultInstance;
    public static StopEffectsAbility DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override StopEffectsAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type> typesToStop_;
    public bool TypesToStopNullOrEmpty {
      get { return typesToStop_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.Ability.Types.Type> TypesToStopList {
      get { return typesToStop_; }
    }
    
    private readonly ReadOnlyCollection<int> abilityIdsToStop_;
    public bool AbilityIdsToStopNullOrEmpty {
      get { return abilityIdsToStop_.Count == 0; }
    }
    public ReadOnlyCollection<int> AbilityIdsToStopList {
      get { return abilityIdsToStop_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // typesToStop_ has no null check here; the ids keep one. Either way an empty list is
      // skipped.
      if (typesToStop_.Count > 0) {
        output.WriteEnumArray(1, typesToStop_);
      }
      if (abilityIdsToStop_ != null && abilityIdsToStop_.Count > 0) {
        output.WriteInt32Array(2, abilityIdsToStop_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sizes assume one tag byte before each element: the varint sizes of the values plus one byte
    /// per element.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      { int dataSize = 0;
        if (typesToStop_.Count > 0) {
          foreach (int element in typesToStop_) {
            // Each enum value is sized as an int32 varint: values 0 to 127 take one byte and a
            // negative value takes ten.
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag(element);
          }
          size += dataSize;
          // For types [2, 3], dataSize is 2, plus 2 tag bytes, which gives 4.
          size += 1 * typesToStop_.Count;
        }}
      { int dataSize = 0;
        // This block has no Count guard; an empty list adds 0 on both lines. Ids [300] give
        // ComputeInt32SizeNoTag 2 (varint bytes 0xAC 0x02) plus 1 tag byte, 3 in total.
        foreach (int element in AbilityIdsToStopList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * abilityIdsToStop_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      StopEffectsAbility other = obj as StopEffectsAbility;
      if (other == null) return false;
      // Enum values and ids are compared with != in order, after a reference check and a count
      // check.
      if (typesToStop_ != other.typesToStop_) {
        if (typesToStop_.Count != other.typesToStop_.Count) return false;
        for (int ix = 0; ix < typesToStop_.Count; ix++) {
          if (typesToStop_[ix] != other.typesToStop_[ix]) return false;
        }
      }
      if (abilityIdsToStop_ != other.abilityIdsToStop_) {
        if (abilityIdsToStop_.Count != other.abilityIdsToStop_.Count) return false;
        for (int ix = 0; ix < abilityIdsToStop_.Count; ix++) {
          if (abilityIdsToStop_[ix] != other.abilityIdsToStop_[ix]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("typesToStop", typesToStop_, writer);
      PrintField("abilityIdsToStop", abilityIdsToStop_, writer);
    }
  }
  
  /// <summary>
  /// Ability-level refund settings: a repeated FloatRandom chance grade list in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RefundSpellAbility : GeneratedMessageLite<RefundSpellAbility> {
    /// <summary>
    /// A null list becomes the cached empty collection; a non-null one is wrapped without copying.
    /// </summary>
    public RefundSpellAbility(scg::IList<global::Sh.Settings.FloatRandom> _refundChanceGrades) {
      refundChanceGrades_ = _refundChanceGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_refundChanceGrades);
    }
    public RefundSpellAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1, one length-delimited FloatRandom for each occurrence, parsed
          // against FloatRandom.DefaultInstance.
          case 10: {
            refundChanceGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Replaces a list the stream never filled with an empty one, so
      // RefundChanceGradesNullOrEmpty can read Count.
      if (refundChanceGrades_ == null) {
        refundChanceGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      input.CheckLastTagZero();
      }
    static RefundSpellAbility() {
      defaultInstance = new RefundSpellAbility((scg::IList<global::Sh.Settings.FloatRandom>) null);
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RefundSpellAbility(input, extensionRegistry); }
    
    /// <summary>
    /// 111 here is on Ability; RefundSpellAbilityEntry uses 111 on AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.RefundSpellAbility> Ext;
    
    private static readonly RefundSpellAbility defaultInstance;
    public static RefundSpellAbility DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override RefundSpellAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly ReadOnlyCollection<global::Sh.Settings.FloatRandom> refundChanceGrades_;
    public bool RefundChanceGradesNullOrEmpty {
      get { return refundChanceGrades_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.FloatRandom> RefundChanceGradesList {
      get { return refundChanceGrades_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so the default instance serializes to zero bytes.
      if (refundChanceGrades_ != null && refundChanceGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.FloatRandom>(1, refundChanceGrades_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag, length prefix and body for each grade; a single grade with a 3-byte body gives 1 +
    /// 1 + 3 = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (refundChanceGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in refundChanceGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RefundSpellAbility other = obj as RefundSpellAbility;
      if (other == null) return false;
      // The same collection object skips the loop; otherwise counts, then elements in order, must
      // be equal.
      if (refundChanceGrades_ != other.refundChanceGrades_) {
        if (refundChanceGrades_.Count != other.refundChanceGrades_.Count) return false;
        for (int ix = 0; ix < refundChanceGrades_.Count; ix++) {
          if (!refundChanceGrades_[ix].Equals(other.refundChanceGrades_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("refundChanceGrades", refundChanceGrades_, writer);
    }
  }
  
  /// <summary>
  /// Per-entry refund chance as an optional float in field 1, encoded as fixed 32 bits.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RefundSpellAbilityEntry : GeneratedMessageLite<RefundSpellAbilityEntry> {
    /// <summary>
    /// A null chance leaves HasRefundChance false while RefundChance still reads 0, so callers
    /// check the flag first.
    /// </summary>
    public RefundSpellAbilityEntry(float? _refundChance) {
      if (_refundChance != null) {
        refundChance_ = _refundChance.Value;
        hasRefundChance = true;
      }
    }
    public RefundSpellAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      { uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 13 is field 1 with wire type 5; the flag records whether ReadFloat read a value.
          case 13: {
            hasRefundChance = input.ReadFloat(out refundChance_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
      }
    static RefundSpellAbilityEntry() {
      // Built from null, so the default instance has no chance set.
      defaultInstance = new RefundSpellAbilityEntry((float?)(null));
      object.ReferenceEquals(Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RefundSpellAbilityEntry(input, extensionRegistry); }
    
    /// <summary>
    /// Field number under which this message extends AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.RefundSpellAbilityEntry> Ext;
    
    private static readonly RefundSpellAbilityEntry defaultInstance;
    public static RefundSpellAbilityEntry DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override RefundSpellAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly bool hasRefundChance;
    private readonly float refundChance_;
    public bool HasRefundChance {
      get { return hasRefundChance; }
    }
    public float RefundChance {
      get { return refundChance_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasRefundChance) {
        output.WriteFloat(1, refundChance_);
      }
    }
    
    public override int SerializedSize {
        get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// A set chance gives 5 bytes, one tag byte plus four float bytes; an unset one gives 0, which
    /// matches WriteTo writing nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasRefundChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, refundChance_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RefundSpellAbilityEntry other = obj as RefundSpellAbilityEntry;
      if (other == null) return false;
      // Unset on both sides counts as equal; set chances are compared with float.Equals, which
      // also counts NaN as equal to NaN.
      if (hasRefundChance != other.hasRefundChance || (hasRefundChance && !refundChance_.Equals(other.refundChance_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("refundChance", hasRefundChance, refundChance_, writer);
    }
  }
  
  #endregion
}
