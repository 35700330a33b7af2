/*
 * Defines five immutable lite protocol buffer messages for ability settings:
 * ChainProjectileAbilityEntry, InvertUnitSideAbility, InvertUnitSideAbilityEntry,
 * SubabilityWavesAbility and its nested WaveParams, which SubabilityWavesAbility holds as a
 * repeated field. Each is built either from plain values or by a constructor that reads wire tags
 * from an ICodedInputStream, and is written back through WriteTo, whose byte count
 * CalcSerializedSize reports. Every class keeps a static default instance whose creation also
 * reads Abilities.Descriptor. All but WaveParams expose an Ext hook and a field number for
 * extending Ability or AbilityEntry. Fields are readonly, so an instance never changes after
 * construction.
 */
#pragma warning disable 1591

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Holds two float lists and an optional multiplier. When no list is given or read, a shared
  /// empty collection stands in for it. The multiplier's presence is tracked separately in
  /// hasDefaultAttackMultiplier, because 0 is also a storable value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChainProjectileAbilityEntry : global::Google.ProtocolBuffers.GeneratedMessageLite<ChainProjectileAbilityEntry> {
    private static readonly ChainProjectileAbilityEntry defaultInstance;

    /// <summary>
    /// Number under which Ext attaches this message to AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ChainProjectileAbilityEntry> Ext;

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<float> damageReduction_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<float> disableReduction_;
    /// <summary>
    /// Presence flag for defaultAttackMultiplier_: when false, the float stays 0 and is neither
    /// written by WriteTo nor compared by Equals.
    /// </summary>
    private readonly bool hasDefaultAttackMultiplier;
    private readonly float defaultAttackMultiplier_;
    /// <summary>
    /// Wraps each given list in a ReadOnlyCollection view rather than copying it, so later changes
    /// to the caller's list show through. A null list becomes the shared empty collection, and a
    /// null multiplier leaves the presence flag false.
    /// </summary>
    public ChainProjectileAbilityEntry(scg::IList<float> _damageReduction, scg::IList<float> _disableReduction, float? _defaultAttackMultiplier) {
      this.damageReduction_ = _damageReduction == null ? pbc::ReadOnlyCollectionsCache.Get<float>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<float>(_damageReduction);
      this.disableReduction_ = _disableReduction == null ? pbc::ReadOnlyCollectionsCache.Get<float>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<float>(_disableReduction);
      if (_defaultAttackMultiplier != null) {
        defaultAttackMultiplier_ = (float) _defaultAttackMultiplier;
        hasDefaultAttackMultiplier = true;
      }
    }


    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Tag 0 is rejected with an
    /// exception, and any tag not listed below is handed to ParseUnknownField instead of failing
    /// the parse.
    /// </summary>
    public ChainProjectileAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // A tag is (field number << 3) | wire type: 10 is field 1 as a length-delimited packed
          // block and 13 is field 1 as one fixed 32-bit float, so both encodings of the list are
          // accepted.
          case 10:
          case 13: {
            damageReduction_ = input.ReadFloatArray(tag);
            break;
          }
          // 18 and 21 are field 2 in packed and single-value form, read the same way as field 1.
          case 18:
          case 21: {
            disableReduction_ = input.ReadFloatArray(tag);
            break;
          }
          // 29 is field 3 with wire type 5 (fixed 32-bit); the bool returned by ReadFloat becomes
          // the presence flag.
          case 29: {
            hasDefaultAttackMultiplier = input.ReadFloat(out defaultAttackMultiplier_);
            break;
          }
        }
      }

      // A list field absent from the stream is still null here, so it is replaced by the shared
      // empty collection; the Count-based properties, CalcSerializedSize and Equals all read Count
      // without a null check.
      if (damageReduction_ == null) {
        damageReduction_ = pbc::ReadOnlyCollectionsCache.Get<float>();
      }
      if (disableReduction_ == null) {
        disableReduction_ = pbc::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance is built with no multiplier, so DefaultInstance reports
    /// HasDefaultAttackMultiplier as false with value 0.
    /// </summary>
    static ChainProjectileAbilityEntry() {
      // Reading Abilities.Descriptor makes that class run its static initialization first; the
      // comparison result itself is discarded.
      defaultInstance = new ChainProjectileAbilityEntry((scg::IList<float>) null, (scg::IList<float>) null, null);
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    /// <summary>
    /// Lets code holding only a prototype such as DefaultInstance parse a fresh instance; it just
    /// runs the stream constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChainProjectileAbilityEntry(input, extensionRegistry);
    }

    public static ChainProjectileAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChainProjectileAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Checks only Count, relying on the constructors having put the empty collection in place of a
    /// null list.
    /// </summary>
    public bool DamageReductionNullOrEmpty {
      get { return damageReduction_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<float> DamageReductionList {
      get { return damageReduction_; }
    }

    public bool DisableReductionNullOrEmpty {
      get { return disableReduction_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<float> DisableReductionList {
      get { return disableReduction_; }
    }

    public bool HasDefaultAttackMultiplier {
      get { return hasDefaultAttackMultiplier; }
    }
    public float DefaultAttackMultiplier {
      get { return defaultAttackMultiplier_; }
    }

    /// <summary>
    /// Writes fields in number order, skipping empty lists and an absent multiplier, so the default
    /// instance writes no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damageReduction_ != null && damageReduction_.Count > 0) {
        output.WriteFloatArray(1, damageReduction_);
      }
      if (disableReduction_ != null && disableReduction_.Count > 0) {
        output.WriteFloatArray(2, disableReduction_);
      }
      if (hasDefaultAttackMultiplier) {
        output.WriteFloat(3, defaultAttackMultiplier_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Counts each list element as 4 float bytes plus one tag byte, with no length prefix. Example:
    /// 3 damage values, 2 disable values and a multiplier give 15 + 10 + 5 = 30 bytes, the
    /// multiplier being one tag byte plus 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      int damageReductionSize = 0;
      damageReductionSize = 4 * damageReduction_.Count;
      size += damageReductionSize;
      size += 1 * damageReduction_.Count;
      int disableReductionSize = 0;
      disableReductionSize = 4 * disableReduction_.Count;
      size += disableReductionSize;
      size += 1 * disableReduction_.Count;
      if (hasDefaultAttackMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, defaultAttackMultiplier_);
      }
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance; equal objects still get equal hashes, but hash-based
    /// collections must fall back to Equals for every entry.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Lists are checked by reference first, so two instances sharing the cached empty collection
    /// skip the loops. Otherwise they need the same Count and pairwise equal elements under !=, so
    /// a NaN element never matches.
    /// </summary>
    public override bool Equals(object obj) {
      ChainProjectileAbilityEntry other = obj as ChainProjectileAbilityEntry;
      if (other == null) {
        return false;
      }
      if (damageReduction_ != other.damageReduction_) {
        if (damageReduction_.Count != other.damageReduction_.Count) {
          return false;
        }
        for (int i = 0; i < damageReduction_.Count; i++) {
          if (damageReduction_[i] != other.damageReduction_[i]) {
            return false;
          }
        }
      }
      if (disableReduction_ != other.disableReduction_) {
        if (disableReduction_.Count != other.disableReduction_.Count) {
          return false;
        }
        for (int i = 0; i < disableReduction_.Count; i++) {
          if (disableReduction_[i] != other.disableReduction_[i]) {
            return false;
          }
        }
      }
      // Instances differ if only one has a multiplier. When both have it, float.Equals is used,
      // which treats two NaN values as equal, unlike the != in the list loops above.
      if (hasDefaultAttackMultiplier != other.hasDefaultAttackMultiplier || (hasDefaultAttackMultiplier && !defaultAttackMultiplier_.Equals(other.defaultAttackMultiplier_))) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The multiplier's presence flag goes to PrintField alongside its value, while the lists are
    /// passed without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageReduction", damageReduction_, writer);
      PrintField("disableReduction", disableReduction_, writer);
      PrintField("defaultAttackMultiplier", hasDefaultAttackMultiplier, defaultAttackMultiplier_, writer);
    }

  }

  #region Messages

  /// <summary>
  /// Extends Ability with a list of FloatRandom grades and a prefab name string. The string has no
  /// presence flag, so a null reference is what the default instance and a stream without field 2
  /// leave behind.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InvertUnitSideAbility : global::Google.ProtocolBuffers.GeneratedMessageLite<InvertUnitSideAbility> {
    private static readonly InvertUnitSideAbility defaultInstance;

    /// <summary>
    /// Same number as InvertUnitSideAbilityEntry.ExtFieldNumber, but that one extends AbilityEntry
    /// while this extends Ability. Extension numbers are scoped to the extended message, so the two
    /// do not clash.
    /// </summary>
    public const int ExtFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.InvertUnitSideAbility> Ext;

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> controlDurationGrades_;
    private readonly string targetEffectPrefab_;
    /// <summary>
    /// The grades list is wrapped, not copied, and the prefab string is stored as given, including
    /// null.
    /// </summary>
    public InvertUnitSideAbility(scg::IList<global::Sh.Settings.FloatRandom> _controlDurationGrades, string _targetEffectPrefab) {
      this.controlDurationGrades_ = _controlDurationGrades == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_controlDurationGrades);
      this.targetEffectPrefab_ = _targetEffectPrefab;
    }


    public InvertUnitSideAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 is field 1, length-delimited, read with FloatRandom.DefaultInstance as the
          // prototype for each element.
          case 10: {
            controlDurationGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 is field 2, a length-delimited string.
          case 18: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }

      // As in ChainProjectileAbilityEntry, an absent list becomes the shared empty collection so
      // Count can be read without a null check.
      if (controlDurationGrades_ == null) {
        controlDurationGrades_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      input.CheckLastTagZero();
    }

    static InvertUnitSideAbility() {
      defaultInstance = new InvertUnitSideAbility((scg::IList<global::Sh.Settings.FloatRandom>) null, (string) null);
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InvertUnitSideAbility(input, extensionRegistry);
    }

    public static InvertUnitSideAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override InvertUnitSideAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool ControlDurationGradesNullOrEmpty {
      get { return controlDurationGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> ControlDurationGradesList {
      get { return controlDurationGrades_; }
    }

    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }

    /// <summary>
    /// Field 2 is written on every call, while the list is skipped when empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (controlDurationGrades_ != null && controlDurationGrades_.Count > 0) {
        output.WriteMessageArray(1, controlDurationGrades_);
      }
      output.WriteString(2, targetEffectPrefab_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For each grade, adds the tag, length prefix and body that ComputeMessageSize reports. The
    /// string field is then counted every time, matching WriteTo, which always writes it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (controlDurationGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in controlDurationGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, targetEffectPrefab_);
      return size;
    }

    /// <summary>
    /// Constant 0, as in the other classes here.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      InvertUnitSideAbility other = obj as InvertUnitSideAbility;
      if (other == null) {
        return false;
      }
      // Grades are checked by reference, then Count, then FloatRandom.Equals pair by pair, so
      // element order matters.
      if (controlDurationGrades_ != other.controlDurationGrades_) {
        if (controlDurationGrades_.Count != other.controlDurationGrades_.Count) {
          return false;
        }
        for (int i = 0; i < controlDurationGrades_.Count; i++) {
          if (!controlDurationGrades_[i].Equals(other.controlDurationGrades_[i])) {
            return false;
          }
        }
      }
      // The string != operator compares by value, so two null prefab names count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("controlDurationGrades", controlDurationGrades_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }

  }

  /// <summary>
  /// Carries one optional float with its own presence flag, attached to AbilityEntry through Ext.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InvertUnitSideAbilityEntry : global::Google.ProtocolBuffers.GeneratedMessageLite<InvertUnitSideAbilityEntry> {
    private static readonly InvertUnitSideAbilityEntry defaultInstance;

    public const int ExtFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.InvertUnitSideAbilityEntry> Ext;

    private readonly bool hasControlDuration;
    private readonly float controlDuration_;
    /// <summary>
    /// A null argument leaves hasControlDuration false and controlDuration_ at 0.
    /// </summary>
    public InvertUnitSideAbilityEntry(float? _controlDuration) {
      if (_controlDuration != null) {
        controlDuration_ = (float) _controlDuration;
        hasControlDuration = true;
      }
    }


    public InvertUnitSideAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 13 is field 1 with wire type 5, a fixed 32-bit float. Only this single-value form is
          // matched; any other tag for field 1 goes to ParseUnknownField.
          case 13: {
            hasControlDuration = input.ReadFloat(out controlDuration_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static InvertUnitSideAbilityEntry() {
      // The default instance carries no duration, so HasControlDuration is false on it.
      defaultInstance = new InvertUnitSideAbilityEntry(null);
      // Reads Abilities.Descriptor so that class is initialized before this type is used; the
      // result is discarded.
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InvertUnitSideAbilityEntry(input, extensionRegistry);
    }

    public static InvertUnitSideAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override InvertUnitSideAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasControlDuration {
      get { return hasControlDuration; }
    }
    public float ControlDuration {
      get { return controlDuration_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasControlDuration) {
        output.WriteFloat(1, controlDuration_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// 5 bytes when the duration is present (one tag byte plus 4 float bytes), else 0, matching
    /// what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasControlDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, controlDuration_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      InvertUnitSideAbilityEntry other = obj as InvertUnitSideAbilityEntry;
      if (other == null) {
        return false;
      }
      // Instances differ when only one has a duration; when both do, float.Equals decides, so two
      // NaN durations are equal.
      if (hasControlDuration != other.hasControlDuration || (hasControlDuration && !controlDuration_.Equals(other.controlDuration_))) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("controlDuration", hasControlDuration, controlDuration_, writer);
    }

  }

  /// <summary>
  /// Extends Ability with a target team enum, an optional Pair rectangle size and an ordered list
  /// of WaveParams. The team has no presence flag and is always serialized, while a null rectSize_
  /// means absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SubabilityWavesAbility : global::Google.ProtocolBuffers.GeneratedMessageLite<SubabilityWavesAbility> {
    private static readonly SubabilityWavesAbility defaultInstance;

    public const int ExtFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.SubabilityWavesAbility> Ext;

    private readonly global::Sh.Settings.TargetTypeTeam targetTeam_;
    private readonly global::Sh.Settings.Pair rectSize_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams> waves_;
    /// <summary>
    /// Leaves the team at its enum default and rectSize_ null, and gives waves_ the shared empty
    /// collection so Count stays readable.
    /// </summary>
    private SubabilityWavesAbility() {
      this.waves_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>();
    }
    /// <summary>
    /// Stores the Pair reference as given, so a null size means no field 2 on output; the waves
    /// list is wrapped, not copied.
    /// </summary>
    public SubabilityWavesAbility(global::Sh.Settings.TargetTypeTeam _targetTeam, global::Sh.Settings.Pair _rectSize, scg::IList<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams> _waves) {
      this.targetTeam_ = _targetTeam;
      this.rectSize_ = _rectSize;
      this.waves_ = _waves == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>(_waves);
    }


    public SubabilityWavesAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1 as a varint, read into targetTeam_ by reference.
          case 8: {
            input.ReadEnum(ref targetTeam_);
            break;
          }
          // 18 is field 2, a nested Pair message parsed against Pair.DefaultInstance.
          case 18: {
            rectSize_ = input.ReadMessage<global::Sh.Settings.Pair>(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
            break;
          }
          // 26 is field 3, length-delimited, with WaveParams.DefaultInstance as the prototype for
          // each element.
          case 26: {
            waves_ = input.ReadMessageArray<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>(tag, global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      if (waves_ == null) {
        waves_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>();
      }
      input.CheckLastTagZero();
    }

    static SubabilityWavesAbility() {
      defaultInstance = new SubabilityWavesAbility(global::Sh.Settings.TargetTypeTeam.NO_TEAM, (global::Sh.Settings.Pair) null, (scg::IList<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams>) null);
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SubabilityWavesAbility(input, extensionRegistry);
    }

    public static SubabilityWavesAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override SubabilityWavesAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.TargetTypeTeam TargetTeam {
      get { return targetTeam_; }
    }

    public global::Sh.Settings.Pair RectSize {
      get { return rectSize_; }
    }

    public bool WavesNullOrEmpty {
      get { return waves_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams> WavesList {
      get { return waves_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The team is written on every call, even when it is NO_TEAM, so even the default instance
      // emits field 1.
      output.WriteEnum(1, (int) targetTeam_, targetTeam_);
      if (rectSize_ != null) {
        output.WriteMessage(2, rectSize_);
      }
      if (waves_ != null && waves_.Count > 0) {
        output.WriteMessageArray(3, waves_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Counts the team without a condition, matching WriteTo. Example: an enum value below 128, no
    /// size and two waves with 7-byte bodies give 2 + 2 × (1 tag + 1 length + 7) = 20 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) TargetTeam);
      if (rectSize_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, rectSize_);
      }
      if (waves_ != null) {
        foreach (global::Sh.Settings.SubabilityWavesAbility.Types.WaveParams element in waves_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      SubabilityWavesAbility other = obj as SubabilityWavesAbility;
      if (other == null) {
        return false;
      }
      if (targetTeam_ != other.targetTeam_) {
        return false;
      }
      // Two null sizes are equal. A null here against a non-null there fails the first test, and a
      // non-null here is left to Pair.Equals to judge against the other value, null or not.
      if ((rectSize_ == null && other.rectSize_ != null) || (rectSize_ != null && !rectSize_.Equals(other.rectSize_))) {
        return false;
      }
      // Reference check first, then Count and WaveParams.Equals element by element, so two lists
      // with the same waves in a different order are unequal.
      if (waves_ != other.waves_) {
        if (waves_.Count != other.waves_.Count) {
          return false;
        }
        for (int i = 0; i < waves_.Count; i++) {
          if (!waves_[i].Equals(other.waves_[i])) {
            return false;
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetTeam", true, targetTeam_, writer);
      PrintField("rectSize", true, rectSize_, writer);
      PrintField("waves", waves_, writer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One wave's settings: a delay float with no presence flag, so 0 and absent look the same,
      /// and an optional PairFloat offset that is null when absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WaveParams : global::Google.ProtocolBuffers.GeneratedMessageLite<WaveParams> {
        private static readonly WaveParams defaultInstance;

        private readonly float delay_;
        private readonly global::Sh.Settings.PairFloat offset_;
        private WaveParams() {
        }
        public WaveParams(float _delay, global::Sh.Settings.PairFloat _offset) {
          this.delay_ = _delay;
          this.offset_ = _offset;
        }


        public WaveParams(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // 13 is field 1 as a fixed 32-bit float. The bool ReadFloat returns is dropped here
              // because delay_ has no presence flag.
              case 13: {
                input.ReadFloat(out delay_);
                break;
              }
              // 18 is field 2, a nested PairFloat parsed against PairFloat.DefaultInstance.
              case 18: {
                offset_ = input.ReadMessage<global::Sh.Settings.PairFloat>(global::Sh.Settings.PairFloat.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static WaveParams() {
          defaultInstance = new WaveParams(0F, (global::Sh.Settings.PairFloat) null);
          global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new WaveParams(input, extensionRegistry);
        }

        public static WaveParams DefaultInstance {
          get { return defaultInstance; }
        }

        public override WaveParams DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public float Delay {
          get { return delay_; }
        }

        public global::Sh.Settings.PairFloat Offset {
          get { return offset_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Delay is always written, even at 0, so every wave costs at least 5 bytes.
          output.WriteFloat(1, delay_);
          if (offset_ != null) {
            output.WriteMessage(2, offset_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// 5 bytes for delay plus, when set, the offset's tag, length prefix and body. A wave
        /// without an offset is exactly 5 bytes, which SubabilityWavesAbility counts as 7 once its
        /// own tag and length byte are added.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeFloatSize(1, delay_);
          if (offset_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, offset_);
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          WaveParams other = obj as WaveParams;
          if (other == null) {
            return false;
          }
          // Delay is compared with !=, so a NaN delay never equals another wave's delay, NaN or
          // not.
          if (delay_ != other.delay_) {
            return false;
          }
          // Offsets follow the same null rule as rectSize_ in SubabilityWavesAbility: both null is
          // equal, otherwise PairFloat.Equals decides.
          if ((offset_ == null && other.offset_ != null) || (offset_ != null && !offset_.Equals(other.offset_))) {
            return false;
          }
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("delay", true, delay_, writer);
          PrintField("offset", true, offset_, writer);
        }
      }
    }
  }

  #endregion

}

#pragma warning restore 1591
