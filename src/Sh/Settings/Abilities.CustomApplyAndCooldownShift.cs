/*
 * Defines immutable-looking protocol-buffer messages for two ability kinds. Each kind has a
 * settings message that extends Ability and an entry message that extends AbilityEntry, and the
 * first kind also uses a nested CustomApplySettings message. Each message can be built from
 * constructor arguments, or by a constructor that loops over wire tags from an ICodedInputStream,
 * switches on the tag value (field number times 8 plus wire type) and hands unknown tags to
 * ParseUnknownField. WriteTo emits fields in field-number order, and CalcSerializedSize sums the
 * same fields to report SerializedSize. Optional scalars carry a separate has flag that decides
 * whether they are written, compared and printed; message fields use null for absence, and
 * repeated fields fall back to a shared empty read-only collection.
 */
namespace Sh.Settings {
  /// <summary>
  /// Settings message that extends Ability under field number 118. It holds an apply type, an
  /// optional CustomApplySettings message and a list of float duration grades. Absent settings stay
  /// null, while a missing grade list is replaced by a shared empty collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SubabilityCustomApplyAbility : Google.ProtocolBuffers.GeneratedMessageLite<SubabilityCustomApplyAbility> {
    /// <summary>
    /// Default instance: RANDOM type and null settings. The constructor swaps the null grades for
    /// the cached empty collection, so the default has an empty grade list.
    /// </summary>
    private static readonly SubabilityCustomApplyAbility defaultInstance = new SubabilityCustomApplyAbility(SubabilityCustomApplyAbility.Types.CustomApplyType.RANDOM, null, null);
    /// <summary>
    /// SubabilityCustomApplyAbilityEntry uses the same number 118; the two do not collide because
    /// that one extends AbilityEntry rather than Ability.
    /// </summary>
    public const int ExtFieldNumber = 118;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.SubabilityCustomApplyAbility> Ext;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// RANDOM = 0 is the only declared value, and it is what type_ holds whenever field 1 is
      /// never supplied.
      /// </summary>
      public enum CustomApplyType {
        RANDOM = 0,
      }
      /// <summary>
      /// Nested message with a team that is always present and five optional fields, each tracking
      /// its presence with its own has flag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CustomApplySettings : Google.ProtocolBuffers.GeneratedMessageLite<CustomApplySettings> {
        
        /// <summary>
        /// Leaves every has flag false, so each field keeps its initializer default: team NO_TEAM,
        /// both floats 1, both bools false and role UNKNOWN_ROLE.
        /// </summary>
        private CustomApplySettings() {
        }
        /// <summary>
        /// Each nullable argument sets its has flag only when it carries a value; a null keeps the
        /// flag false and the field at its initializer default. For example, passing null for
        /// _tickTime keeps TickTime at 1 with HasTickTime false, so WriteTo omits field 3.
        /// </summary>
        public CustomApplySettings(global::Sh.Settings.TargetTypeTeam _team, float? _tickTargetsCount, float? _tickTime, bool? _ignorePreviousTarget, global::Sh.Settings.WeaponRole? _weaponRole, bool? _skipInitialTick) {
          team_ = _team;
          if (_tickTargetsCount.HasValue) {
            tickTargetsCount_ = _tickTargetsCount.Value;
            hasTickTargetsCount = true;
          }
          if (_tickTime.HasValue) {
            tickTime_ = _tickTime.Value;
            hasTickTime = true;
          }
          if (_ignorePreviousTarget.HasValue) {
            ignorePreviousTarget_ = _ignorePreviousTarget.Value;
            hasIgnorePreviousTarget = true;
          }
          if (_weaponRole.HasValue) {
            weaponRole_ = _weaponRole.Value;
            hasWeaponRole = true;
          }
          if (_skipInitialTick.HasValue) {
            skipInitialTick_ = _skipInitialTick.Value;
            hasSkipInitialTick = true;
          }
        }
        /// <summary>
        /// Parses until ReadTag reports no more input or an end-group tag arrives. For example, tag
        /// 21 is field 2 with wire type 5 (32-bit) and tag 40 is field 5 with wire type 0 (varint).
        /// A field that appears twice overwrites its earlier value.
        /// </summary>
        public CustomApplySettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint _tag;
          while (input.ReadTag(out _tag)) {
            switch (_tag) {
              // Tag 0 is never a valid field key, so it aborts the parse with an exception instead
              // of being skipped.
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              // An end-group tag ends this message when it is nested as a group; any other
              // unrecognised tag is passed to ParseUnknownField.
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(_tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, _tag);
                break;
              }
              // Team has no has flag, so the result of ReadEnum is ignored and the field counts as
              // present either way.
              case 8: {
                input.ReadEnum(ref team_);
                break;
              }
              // The has flag takes the result of ReadFloat, so it is set only when the read
              // reports success.
              case 21: {
                hasTickTargetsCount = input.ReadFloat(out tickTargetsCount_);
                break;
              }
              case 29: {
                hasTickTime = input.ReadFloat(out tickTime_);
                break;
              }
              case 32: {
                hasIgnorePreviousTarget = input.ReadBool(out ignorePreviousTarget_);
                break;
              }
              // Unlike team, the weapon role marks itself present only when ReadEnum returns true,
              // so a failed read leaves HasWeaponRole false.
              case 40: {
                if (input.ReadEnum(ref weaponRole_)) {
                  hasWeaponRole = true;
                }
                break;
              }
              case 48: {
                hasSkipInitialTick = input.ReadBool(out skipInitialTick_);
                break;
              }
            }
          }
          
          // Reached when input runs out without an end-group tag; CheckLastTagZero verifies that
          // the last tag read was zero.
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Reading Abilities.Descriptor makes that type's static initializer run before this type
        /// is used; the comparison result itself is discarded.
        /// </summary>
        static CustomApplySettings() {
          object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
        }
        /// <summary>
        /// Lets the generic base type obtain a new instance of this message from a stream through
        /// the parsing constructor.
        /// </summary>
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new CustomApplySettings(input, extensionRegistry);
        }
        /// <summary>
        /// Unlike a parsed message, the default instance passes explicit values for all five
        /// optional fields, so every has flag on it is true. A parsed message with no fields
        /// therefore returns the same getter values, yet compares unequal to DefaultInstance and
        /// writes only field 1.
        /// </summary>
        private static readonly global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings defaultInstance = new global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings(global::Sh.Settings.TargetTypeTeam.NO_TEAM, 1F, 1F, false, global::Sh.Settings.WeaponRole.UNKNOWN_ROLE, false);
        public static CustomApplySettings DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CustomApplySettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly global::Sh.Settings.TargetTypeTeam team_ = global::Sh.Settings.TargetTypeTeam.NO_TEAM;
        public global::Sh.Settings.TargetTypeTeam Team {
          get { return team_; }
        }
        
        private readonly bool hasTickTargetsCount;
        /// <summary>
        /// The initializer 1 is what TickTargetsCount returns when field 2 was never set.
        /// </summary>
        private readonly float tickTargetsCount_ = 1F;
        public bool HasTickTargetsCount {
          get { return hasTickTargetsCount; }
        }
        public float TickTargetsCount {
          get { return tickTargetsCount_; }
        }
        
        private readonly bool hasTickTime;
        private readonly float tickTime_ = 1F;
        public bool HasTickTime {
          get { return hasTickTime; }
        }
        public float TickTime {
          get { return tickTime_; }
        }
        
        private readonly bool hasIgnorePreviousTarget;
        private readonly bool ignorePreviousTarget_ = false;
        public bool HasIgnorePreviousTarget {
          get { return hasIgnorePreviousTarget; }
        }
        public bool IgnorePreviousTarget {
          get { return ignorePreviousTarget_; }
        }
        
        private readonly bool hasWeaponRole;
        private readonly global::Sh.Settings.WeaponRole weaponRole_ = global::Sh.Settings.WeaponRole.UNKNOWN_ROLE;
        public bool HasWeaponRole {
          get { return hasWeaponRole; }
        }
        public global::Sh.Settings.WeaponRole WeaponRole {
          get { return weaponRole_; }
        }
        
        private readonly bool hasSkipInitialTick;
        private readonly bool skipInitialTick_ = false;
        public bool HasSkipInitialTick {
          get { return hasSkipInitialTick; }
        }
        public bool SkipInitialTick {
          get { return skipInitialTick_; }
        }
        
        /// <summary>
        /// Field 1 is written unconditionally, even when team is NO_TEAM. Fields 2 to 6 are written
        /// only when their has flag is set.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) team_, team_);
          if (hasTickTargetsCount) {
            output.WriteFloat(2, tickTargetsCount_);
          }
          if (hasTickTime) {
            output.WriteFloat(3, tickTime_);
          }
          if (hasIgnorePreviousTarget) {
            output.WriteBool(4, ignorePreviousTarget_);
          }
          if (hasWeaponRole) {
            output.WriteEnum(5, (int) weaponRole_, weaponRole_);
          }
          if (hasSkipInitialTick) {
            output.WriteBool(6, skipInitialTick_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sums the encoded size of each field under the same has-flag conditions WriteTo uses;
        /// team always contributes its tag and varint.
        /// </summary>
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Team);
          if (hasTickTargetsCount) {
            size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(2, tickTargetsCount_);
          }
          if (hasTickTime) {
            size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(3, tickTime_);
          }
          if (hasIgnorePreviousTarget) {
            size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(4, ignorePreviousTarget_);
          }
          if (hasWeaponRole) {
            size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(5, (int) WeaponRole);
          }
          if (hasSkipInitialTick) {
            size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(6, skipInitialTick_);
          }
          return size_;
        }
        
        /// <summary>
        /// Returns 0 for every instance, so any two instances that Equals treats as equal also
        /// share a hash code.
        /// </summary>
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        /// <summary>
        /// Compares team directly, then each optional field by its has flag first and its value
        /// second. float.Equals is used for the two float fields, and it treats two NaN values as
        /// equal.
        /// </summary>
        public override bool Equals(object obj) {
          CustomApplySettings other = obj as CustomApplySettings;
          if (other == null) {
            return false;
          }
          if (team_ != other.team_) {
            return false;
          }
          if (hasTickTargetsCount != other.hasTickTargetsCount || hasTickTargetsCount && !tickTargetsCount_.Equals(other.tickTargetsCount_)) {
            return false;
          }
          if (hasTickTime != other.hasTickTime || hasTickTime && !tickTime_.Equals(other.tickTime_)) {
            return false;
          }
          if (hasIgnorePreviousTarget != other.hasIgnorePreviousTarget || hasIgnorePreviousTarget && !ignorePreviousTarget_.Equals(other.ignorePreviousTarget_)) {
            return false;
          }
          if (hasWeaponRole != other.hasWeaponRole || hasWeaponRole && !weaponRole_.Equals(other.weaponRole_)) {
            return false;
          }
          if (hasSkipInitialTick != other.hasSkipInitialTick || hasSkipInitialTick && !skipInitialTick_.Equals(other.skipInitialTick_)) {
            return false;
          }
          return true;
        }
        
        /// <summary>
        /// Prints team with presence true and each optional field with its own has flag as the
        /// presence argument.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("team", true, team_, writer);
          PrintField("tickTargetsCount", hasTickTargetsCount, tickTargetsCount_, writer);
          PrintField("tickTime", hasTickTime, tickTime_, writer);
          PrintField("ignorePreviousTarget", hasIgnorePreviousTarget, ignorePreviousTarget_, writer);
          PrintField("weaponRole", hasWeaponRole, weaponRole_, writer);
          PrintField("skipInitialTick", hasSkipInitialTick, skipInitialTick_, writer);
        }
      }
      
    }
    #region Constructors
    /// <summary>
    /// Parameterless path: type stays RANDOM, settings stay null and the grades get the shared
    /// empty collection, matching what a null list gives the public constructor.
    /// </summary>
    private SubabilityCustomApplyAbility() { 
      durationGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<float>();
    }
    /// <summary>
    /// These fields are readonly, yet the parsing constructor can still assign them through out and
    /// ref arguments because it is a constructor.
    /// </summary>
    private readonly global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplyType type_;
    private readonly global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings applySettings_;
    /// <summary>
    /// Read-only view of the grades. The public constructor wraps the caller's list rather than
    /// copying it, so later changes to that list show through here.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<float> durationGrades_;
    
    public SubabilityCustomApplyAbility(global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplyType _type, global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings _applySettings, global::System.Collections.Generic.IList<float> _durationGrades) {
      type_ = _type;
      applySettings_ = _applySettings;
      // A null list maps to the cached empty collection, so DurationGradesNullOrEmpty and
      // CalcSerializedSize can read Count without checking for null.
      durationGrades_ = _durationGrades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<float>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<float>(_durationGrades);
    }
    /// <summary>
    /// Reads the type (tag 8), the nested settings (tag 18) and the duration grades (tags 26 and
    /// 29) until input ends or an end-group tag is read.
    /// </summary>
    public SubabilityCustomApplyAbility(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            // Each tag 18 replaces applySettings_ with a newly parsed message built against the
            // nested default instance; it is not merged with any earlier one.
            applySettings_ = input.ReadMessage<global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings>(global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 26 is field 3 as a length-delimited packed block, and tag 29 is field 3 as a
          // single 32-bit float. Both go to ReadFloatArray together with the tag, and each result
          // replaces the field.
          case 26:
          case 29: {
            durationGrades_ = input.ReadFloatArray(_tag);

            break;
          }
        }
      }
      
      // If no grade tag was seen, the field is still null here, so it gets the shared empty
      // collection before the final tag check.
      if (durationGrades_ == null) {
        durationGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }
    
    static SubabilityCustomApplyAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SubabilityCustomApplyAbility(input, extensionRegistry);
    }
    #endregion
    
    public static SubabilityCustomApplyAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SubabilityCustomApplyAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplyType Type {
      get { return type_; }
    }
    
    public global::Sh.Settings.SubabilityCustomApplyAbility.Types.CustomApplySettings ApplySettings {
      get { return applySettings_; }
    }
    
    /// <summary>
    /// Tests only Count, so it depends on the constructors having replaced a missing list with the
    /// empty collection.
    /// </summary>
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }
    
    /// <summary>
    /// Writes type unconditionally, settings only when non-null, and grades only when at least one
    /// is present.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      if (applySettings_ != null) {
        output.WriteMessage(2, applySettings_);
      }
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(3, durationGrades_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (applySettings_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, applySettings_);
      }
      {
        // Counts each grade as 5 bytes: 4 for the float and 1 for its tag. For example, three
        // grades add 4*3 + 1*3 = 15 bytes, and an empty list adds 0.
        int dataSize = 0;
        dataSize = 4 * durationGrades_.Count;
        size_ += dataSize;
        size_ += 1 * durationGrades_.Count;
      }
      return size_;
    }
    
    /// <summary>
    /// Returns 0 for every instance, so equal instances always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      SubabilityCustomApplyAbility other = obj as SubabilityCustomApplyAbility;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) {
        return false;
      }
      // Null settings match only null. When this side is non-null, CustomApplySettings.Equals
      // returns false for a null other.
      if (applySettings_ == null && other.applySettings_ != null || applySettings_ != null && !applySettings_.Equals(other.applySettings_)) {
        return false;
      }
      // The same collection instance, including the shared empty one, skips the element loop.
      // Otherwise the counts must match and elements are compared in order with !=, so a NaN grade
      // never matches.
      if(durationGrades_ != other.durationGrades_) {
        if(durationGrades_.Count != other.durationGrades_.Count) {
          return false;
        }
        for(int ix=0; ix < durationGrades_.Count; ix++) {
          if(durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Settings are printed with presence true even when null; grades go through the list overload
    /// of PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("applySettings", true, applySettings_, writer);
      PrintField("durationGrades", durationGrades_, writer);
    }
    
  }
  
  /// <summary>
  /// Entry extension of AbilityEntry under field 118 that holds a single duration float; the
  /// default instance uses 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SubabilityCustomApplyAbilityEntry : Google.ProtocolBuffers.GeneratedMessageLite<SubabilityCustomApplyAbilityEntry> {
    private static readonly SubabilityCustomApplyAbilityEntry defaultInstance = new SubabilityCustomApplyAbilityEntry(0F);
    public const int ExtFieldNumber = 118;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.SubabilityCustomApplyAbilityEntry> Ext;
    #region Constructors
    /// <summary>
    /// Leaves duration_ at 0.
    /// </summary>
    private SubabilityCustomApplyAbilityEntry() { }
    private readonly float duration_;
    
    public SubabilityCustomApplyAbilityEntry(float _duration) {
      duration_ = _duration;
    }
    /// <summary>
    /// Only tag 13 (field 1, 32-bit) is read; every other tag goes through the shared unknown-field
    /// and end-group handling.
    /// </summary>
    public SubabilityCustomApplyAbilityEntry(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 13: {
            // There is no has flag here, so the read result is discarded and a missing field
            // leaves duration at 0.
            input.ReadFloat(out duration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static SubabilityCustomApplyAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SubabilityCustomApplyAbilityEntry(input, extensionRegistry);
    }
    #endregion
    
    public static SubabilityCustomApplyAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SubabilityCustomApplyAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public float Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// Field 1 is always written, even when duration is 0, so the encoded entry is never empty.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, duration_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(1, duration_);
      return size_;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      SubabilityCustomApplyAbilityEntry other = obj as SubabilityCustomApplyAbilityEntry;
      if (other == null) {
        return false;
      }
      // Uses !=, so two entries whose duration is NaN compare unequal.
      if (duration_ != other.duration_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", true, duration_, writer);
    }
    
  }
  
  /// <summary>
  /// Settings message extending Ability under field 119. It holds a list of FloatRandom cooldown
  /// shift grades, an optional AbililtyFilters message and a target effect prefab string.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstantCooldownShiftAbility : Google.ProtocolBuffers.GeneratedMessageLite<InstantCooldownShiftAbility> {
    /// <summary>
    /// Default instance: an empty grade list (null becomes the cached collection), null filters and
    /// a null prefab string.
    /// </summary>
    private static readonly InstantCooldownShiftAbility defaultInstance = new InstantCooldownShiftAbility(null, null, null);
    public const int ExtFieldNumber = 119;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.InstantCooldownShiftAbility> Ext;
    #region Constructors
    private InstantCooldownShiftAbility() { 
      cooldownShiftGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> cooldownShiftGrades_;
    private readonly global::Sh.Settings.AbililtyFilters filters_;
    /// <summary>
    /// Has no has flag, so null means unset; WriteTo still passes it to WriteString.
    /// </summary>
    private readonly string targetEffectPrefab_;
    
    /// <summary>
    /// Wraps the grades in a read-only view when given and uses the cached empty collection when
    /// null; filters and the prefab string are stored as passed.
    /// </summary>
    public InstantCooldownShiftAbility(global::Sh.Settings.AbililtyFilters _filters, global::System.Collections.Generic.IList<global::Sh.Settings.FloatRandom> _cooldownShiftGrades, string _targetEffectPrefab) {
      cooldownShiftGrades_ = _cooldownShiftGrades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_cooldownShiftGrades);
      filters_ = _filters;
      targetEffectPrefab_ = _targetEffectPrefab;
    }
    public InstantCooldownShiftAbility(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          // Tag 10 is field 1, length-delimited. ReadMessageArray parses FloatRandom messages
          // against their default instance, and its result replaces any list read earlier.
          case 10: {
            cooldownShiftGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(_tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);

            break;
          }
          case 18: {
            filters_ = input.ReadMessage<global::Sh.Settings.AbililtyFilters>(global::Sh.Settings.AbililtyFilters.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 26 is field 3; the string is read straight into the field, which stays null when
          // the tag is absent.
          case 26: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      
      // Absent grades become the shared empty collection, so the Count-based members can read it
      // directly.
      if (cooldownShiftGrades_ == null) {
        cooldownShiftGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      input.CheckLastTagZero();
    }
    
    static InstantCooldownShiftAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new InstantCooldownShiftAbility(input, extensionRegistry);
    }
    #endregion
    
    public static InstantCooldownShiftAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override InstantCooldownShiftAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Checks Count only, as DurationGradesNullOrEmpty does.
    /// </summary>
    public bool CooldownShiftGradesNullOrEmpty {
      get { return cooldownShiftGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> CooldownShiftGradesList {
      get { return cooldownShiftGrades_; }
    }
    
    public global::Sh.Settings.AbililtyFilters Filters {
      get { return filters_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    /// <summary>
    /// Writes field 1 grades (skipped when empty), then field 2 filters (skipped when null), then
    /// the field 3 string, which is always written.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (cooldownShiftGrades_ != null && cooldownShiftGrades_.Count > 0) {
        output.WriteMessageArray(1, cooldownShiftGrades_);
      }
      if (filters_ != null) {
        output.WriteMessage(2, filters_);
      }
      output.WriteString(3, targetEffectPrefab_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each grade adds its own tagged, length-prefixed message size, so an empty list contributes
    /// nothing. The prefab size is always added through the TargetEffectPrefab getter.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      if (cooldownShiftGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in cooldownShiftGrades_) {
          size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (filters_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, filters_);
      }
      size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, TargetEffectPrefab);
      return size_;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      InstantCooldownShiftAbility other = obj as InstantCooldownShiftAbility;
      if (other == null) {
        return false;
      }
      // Reference-equal lists count as equal without a loop. Otherwise the counts must match and
      // FloatRandom.Equals must hold at each position, so the same grades in a different order
      // compare unequal.
      if(cooldownShiftGrades_ != other.cooldownShiftGrades_) {
        if(cooldownShiftGrades_.Count != other.cooldownShiftGrades_.Count) {
          return false;
        }
        for(int ix=0; ix < cooldownShiftGrades_.Count; ix++) {
          if(!cooldownShiftGrades_[ix].Equals(other.cooldownShiftGrades_[ix])) return false;
        }
      }
      if (filters_ == null && other.filters_ != null || filters_ != null && !filters_.Equals(other.filters_)) {
        return false;
      }
      // String == compares by value, and two null prefabs count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("cooldownShiftGrades", cooldownShiftGrades_, writer);
      PrintField("filters", true, filters_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
    
  }
  
  /// <summary>
  /// Entry extension of AbilityEntry under field 119. It has an optional fixed cooldown shift
  /// tracked by a has flag, and an optional FloatRandom whose presence is its non-null reference.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstantCooldownShiftAbilityEntry : Google.ProtocolBuffers.GeneratedMessageLite<InstantCooldownShiftAbilityEntry> {
    /// <summary>
    /// The default entry passes null, so it reports HasCooldownShift as false with a value of 0,
    /// and it has no random shift.
    /// </summary>
    private static readonly InstantCooldownShiftAbilityEntry defaultInstance = new InstantCooldownShiftAbilityEntry(null, null);
    public const int ExtFieldNumber = 119;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.InstantCooldownShiftAbilityEntry> Ext;
    #region Constructors
    /// <summary>
    /// Set only by a non-null constructor argument or by a successful read of tag 13. While it is
    /// false, cooldownShift_ stays 0 and is neither written nor compared.
    /// </summary>
    private readonly bool hasCooldownShift;
    private readonly float cooldownShift_;
    private readonly global::Sh.Settings.FloatRandom cooldownShiftRandom_;
    
    /// <summary>
    /// A null shift leaves hasCooldownShift false, and the random shift is stored as given, so null
    /// means absent. For example, (2.5f, null) gives HasCooldownShift true, CooldownShift 2.5 and
    /// HasCooldownShiftRandom false.
    /// </summary>
    public InstantCooldownShiftAbilityEntry(float? _cooldownShift, global::Sh.Settings.FloatRandom _cooldownShiftRandom) {
      if (_cooldownShift.HasValue) {
        cooldownShift_ = _cooldownShift.Value;
        hasCooldownShift = true;
      }
      cooldownShiftRandom_ = _cooldownShiftRandom;
    }
    public InstantCooldownShiftAbilityEntry(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          // Tag 13 is field 1 as a 32-bit float; the has flag takes the read result.
          case 13: {
            hasCooldownShift = input.ReadFloat(out cooldownShift_);
            break;
          }
          // Tag 18 is field 2, length-delimited; a later occurrence replaces the earlier
          // FloatRandom.
          case 18: {
            cooldownShiftRandom_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static InstantCooldownShiftAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new InstantCooldownShiftAbilityEntry(input, extensionRegistry);
    }
    #endregion
    
    public static InstantCooldownShiftAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override InstantCooldownShiftAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasCooldownShift {
      get { return hasCooldownShift; }
    }
    public float CooldownShift {
      get { return cooldownShift_; }
    }
    
    /// <summary>
    /// Presence is derived from the reference rather than stored, so it always agrees with WriteTo,
    /// CalcSerializedSize and Equals.
    /// </summary>
    public bool HasCooldownShiftRandom {
      get { return cooldownShiftRandom_ != null; }
    }
    public global::Sh.Settings.FloatRandom CooldownShiftRandom {
      get { return cooldownShiftRandom_; }
    }
    
    /// <summary>
    /// Each field is written only when present, so the default instance writes nothing.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasCooldownShift) {
        output.WriteFloat(1, cooldownShift_);
      }
      if (cooldownShiftRandom_ != null) {
        output.WriteMessage(2, cooldownShiftRandom_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For the default instance both branches are skipped and the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      if (hasCooldownShift) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(1, cooldownShift_);
      }
      if (cooldownShiftRandom_ != null) {
        size_ += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, cooldownShiftRandom_);
      }
      return size_;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// The fixed shift is compared by has flag and then by float.Equals; the random shift by
    /// null-ness and then by FloatRandom.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      InstantCooldownShiftAbilityEntry other = obj as InstantCooldownShiftAbilityEntry;
      if (other == null) {
        return false;
      }
      if (hasCooldownShift != other.hasCooldownShift || hasCooldownShift && !cooldownShift_.Equals(other.cooldownShift_)) {
        return false;
      }
      if (cooldownShiftRandom_ == null && other.cooldownShiftRandom_ != null || cooldownShiftRandom_ != null && !cooldownShiftRandom_.Equals(other.cooldownShiftRandom_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Both fields print with their actual presence, unlike team and type above, which always print
    /// as present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("cooldownShift", hasCooldownShift, cooldownShift_, writer);
      PrintField("cooldownShiftRandom", cooldownShiftRandom_ != null, cooldownShiftRandom_, writer);
    }
    
  }
  
  
}
