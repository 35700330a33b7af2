/*
 * Defines immutable battle settings messages for bosses that are read from and written to the
 * protocol buffer wire format. BossBattleSettings holds the kind of boss battle and accepts
 * extensions. BossWithWaveDurations and BossWithHealthPhases each declare an extension typed
 * against BossBattleSettings, under field numbers 101 and 102, so their data travels inside a
 * BossBattleSettings. ObjectAbilityUsage is a separate message with one enum that is always
 * written and two optional fields. In every class a parsing constructor fills readonly fields from
 * a stream, CalcSerializedSize measures the output and WriteTo emits it, so instances do not
 * change after construction.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Top-level boss battle message; extension payloads such as wave durations or health phases
  /// attach to it through the extendable base class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BossBattleSettings : pb::ExtendableMessageLite<BossBattleSettings> {
    /// <summary>
    /// Shared empty-looking instance returned by DefaultInstance; it reports CHASE_BOSS as its
    /// type.
    /// </summary>
    private static readonly BossBattleSettings defaultInstance = new BossBattleSettings(Types.Type.CHASE_BOSS);
    
    /// <summary>
    /// The initializer runs before every constructor body, so a parsed stream without field 1 still
    /// yields CHASE_BOSS rather than the enum's zero value.
    /// </summary>
    private readonly Types.Type type_ = Types.Type.CHASE_BOSS;
    
    private BossBattleSettings() {}

    public BossBattleSettings(Types.Type _type) {
      type_ = _type;
    }

    /// <summary>
    /// Reads tag/value pairs until the stream ends or an end-group tag closes an enclosing group.
    /// Tag 8 is field 1 with varint wire type ((1 &lt;&lt; 3) | 0); tag 0 is rejected; everything
    /// else goes to ParseUnknownField, which is where extension fields are picked up through the
    /// registry.
    /// </summary>
    public BossBattleSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            // A repeated field 1 overwrites the earlier value, so the last occurrence wins.
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Factory hook used by the runtime to build a fresh instance from a stream via the parsing
    /// constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BossBattleSettings(input, extensionRegistry);
    }

    public static BossBattleSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossBattleSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public Types.Type Type {
      get { return type_; }
    }
    /// <summary>
    /// Reading the descriptor forces the file-level descriptor class to initialize before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static BossBattleSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        CHASE_BOSS = 1,
        BOSS_PHASES = 2,
        RUN_FROM_BOSS = 3,
      }
      
    }
    
    /// <summary>
    /// Writes the type as field 1 and then every registered extension whose field number is below
    /// 536870912, which is one past the largest field number the wire format allows.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<BossBattleSettings>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// The type is always counted, even when it equals the default, because WriteTo always emits
    /// it; extension bytes are added from the base class.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    /// <summary>
    /// Returns the same value for every instance, which stays consistent with Equals however the
    /// fields differ.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares the type first, then defers to the base class for the rest, including extension
    /// state held there.
    /// </summary>
    public override bool Equals(object obj) {
      BossBattleSettings other = obj as BossBattleSettings;
      if (other == null) return false;
      if (!type_.Equals(other.type_)) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
    
  }

  /// <summary>
  /// Extension payload listing wave durations as a sequence of int32 values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BossWithWaveDurations : pb::GeneratedMessageLite<BossWithWaveDurations> {
    /// <summary>
    /// Passing null selects the shared empty collection, so the default instance has no durations.
    /// </summary>
    private static readonly BossWithWaveDurations defaultInstance = new BossWithWaveDurations(null);
    
    /// <summary>
    /// Never null after either constructor; both paths fall back to the cached empty collection.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<int> waveDurations_;
    public bool WaveDurationsNullOrEmpty { get { return waveDurations_.Count == 0; } }
    
    public BossWithWaveDurations(scg::IList<int> _waveDurations) {
      // Wraps the caller's list rather than copying it into a new array, so later edits to that
      // list show through this read-only view.
      waveDurations_ = _waveDurations == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_waveDurations);
    }

    public BossWithWaveDurations(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is one unpacked varint element and tag 10 is the packed, length-delimited form
          // of the same field 1; both are accepted.
          case 8:
          case 10: {
            // Assignment replaces what an earlier occurrence of the field produced.
            waveDurations_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Covers a stream that never contained field 1.
      if (waveDurations_ == null) waveDurations_ = pb::ReadOnlyCollectionsCache.Get<int>();
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BossWithWaveDurations(input, extensionRegistry);
    }

    public static BossWithWaveDurations DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossWithWaveDurations DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public pbc::ReadOnlyCollection<int> WaveDurationsList {
      get { return waveDurations_; }
    }
    
    static BossWithWaveDurations() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Field number under which this message is stored inside a BossBattleSettings.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BossBattleSettings, global::Sh.Settings.BossWithWaveDurations> Ext;
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so an empty message serializes to zero bytes.
      if (waveDurations_ != null && waveDurations_.Count > 0) {
        output.WriteInt32Array(1, waveDurations_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Sizes the unpacked encoding: each element's varint plus one tag byte. For durations [30,
    /// 200], 30 takes 1 byte and 200 takes 2, giving 3 data bytes plus 2 tag bytes, so 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in WaveDurationsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += waveDurations_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal only when both lists have the same length and the same values in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      BossWithWaveDurations other = obj as BossWithWaveDurations;
      if (other == null) return false;
      if(waveDurations_.Count != other.waveDurations_.Count) return false;
      for(int ix=0; ix < waveDurations_.Count; ix++) if(!waveDurations_[ix].Equals(other.waveDurations_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("waveDurations", waveDurations_, writer);
    }
    
  }

  /// <summary>
  /// Extension payload with float health thresholds and an optional battle duration.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BossWithHealthPhases : pb::GeneratedMessageLite<BossWithHealthPhases> {
    private static readonly BossWithHealthPhases defaultInstance = new BossWithHealthPhases(null, 0);
    
    private readonly pbc::ReadOnlyCollection<float> healthTriggers_;
    public bool HealthTriggersNullOrEmpty { get { return healthTriggers_.Count == 0; } }
    
    /// <summary>
    /// Distinguishes a duration explicitly set to 0 from no duration at all; only a set flag causes
    /// field 2 to be written or compared.
    /// </summary>
    private readonly bool hasBattleDuration;
    private readonly int battleDuration_;

    /// <summary>
    /// A non-null duration sets the flag even when it is 0, so field 2 is then written with value
    /// 0; null leaves both the flag and the value at their defaults.
    /// </summary>
    public BossWithHealthPhases(scg::IList<float> _healthTriggers, int? _battleDuration) {
      healthTriggers_ = _healthTriggers == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new pbc::ReadOnlyCollection<float>(_healthTriggers);
      if (_battleDuration != null) {
        battleDuration_ = _battleDuration.Value;
        hasBattleDuration = true;
      }
    }

    public BossWithHealthPhases(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is packed floats for field 1 and tag 13 is a single fixed32 float for field 1.
          case 10:
          case 13: {
            healthTriggers_ = input.ReadFloatArray(tag);
            break;
          }
          // Tag 16 is field 2 as a varint; the flag takes ReadInt32's success result.
          case 16: {
            hasBattleDuration = input.ReadInt32(out battleDuration_);
            break;
          }
        }
      }
      // Keeps HealthTriggersList non-null when the stream had no triggers.
      if (healthTriggers_ == null) healthTriggers_ = pb::ReadOnlyCollectionsCache.Get<float>();
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BossWithHealthPhases(input, extensionRegistry);
    }

    public static BossWithHealthPhases DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossWithHealthPhases DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public pbc::ReadOnlyCollection<float> HealthTriggersList {
      get { return healthTriggers_; }
    }
    
    public bool HasBattleDuration { get { return hasBattleDuration; } }
    public int BattleDuration {
      get { return battleDuration_; }
    }
    static BossWithHealthPhases() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Field number under which this message is stored inside a BossBattleSettings.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BossBattleSettings, global::Sh.Settings.BossWithHealthPhases> Ext;
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (healthTriggers_ != null && healthTriggers_.Count > 0) {
        output.WriteFloatArray(1, healthTriggers_);
      }
      if (hasBattleDuration) {
        output.WriteInt32(2, battleDuration_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each float costs a fixed 4 bytes plus one tag byte, so three triggers give 12 + 3 = 15
    /// bytes. A duration of 90 adds one tag byte and one varint byte, so 2 more.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        dataSize = 4 * healthTriggers_.Count;
        size += dataSize;
        size += healthTriggers_.Count;
      }
      if (hasBattleDuration) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, battleDuration_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Triggers are compared with !=, so a NaN entry never matches itself and makes the messages
    /// unequal. The duration counts only when the flag is set on both sides.
    /// </summary>
    public override bool Equals(object obj) {
      BossWithHealthPhases other = obj as BossWithHealthPhases;
      if (other == null) return false;
      if(healthTriggers_.Count != other.healthTriggers_.Count) return false;
      for(int ix=0; ix < healthTriggers_.Count; ix++) if(healthTriggers_[ix] != other.healthTriggers_[ix]) return false;
      if (hasBattleDuration != other.hasBattleDuration || (hasBattleDuration && !battleDuration_.Equals(other.battleDuration_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("healthTriggers", healthTriggers_, writer);
      PrintField("battleDuration", hasBattleDuration, battleDuration_, writer);
    }
    
  }

  /// <summary>
  /// Describes how an ability is used, with an optional weapon role and an optional wave number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObjectAbilityUsage : pb::GeneratedMessageLite<ObjectAbilityUsage> {
    /// <summary>
    /// Both optional arguments are non-null here, so the default instance reports HasRole and
    /// HasWaveNum as true and writes all three fields.
    /// </summary>
    private static readonly ObjectAbilityUsage defaultInstance = new ObjectAbilityUsage(ObjectAbilityUsageType.NO_SPECIAL_USAGE, WeaponRole.UNKNOWN_ROLE, 0);
    
    /// <summary>
    /// Has no initializer, so a stream without field 1 leaves it at the enum's zero value.
    /// </summary>
    private readonly ObjectAbilityUsageType type_;
    
    private readonly bool hasRole;
    private readonly global::Sh.Settings.WeaponRole role_;
    private readonly bool hasWaveNum;
    private readonly int waveNum_;
    private ObjectAbilityUsage() {}

    /// <summary>
    /// Each nullable argument sets its presence flag only when non-null; a wave number of 0 still
    /// counts as present.
    /// </summary>
    public ObjectAbilityUsage(ObjectAbilityUsageType _type, global::Sh.Settings.WeaponRole? _role, int? _waveNum) {
      type_ = _type;
      if (_role != null) {
        role_ = _role.Value;
        hasRole = true;
      }
      if (_waveNum != null) {
        waveNum_ = _waveNum.Value;
        hasWaveNum = true;
      }
    }

    public ObjectAbilityUsage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            // The role flag is raised only when ReadEnum reports success, so a value it does not
            // accept leaves HasRole false.
            if(input.ReadEnum<global::Sh.Settings.WeaponRole>(ref role_)) {
              hasRole = true;
            }
            break;
          }
          // Tag 24 is field 3 as a varint; a repeated occurrence overwrites the earlier value.
          case 24: {
            hasWaveNum = input.ReadInt32(out waveNum_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ObjectAbilityUsage(input, extensionRegistry);
    }

    public static ObjectAbilityUsage DefaultInstance {
      get { return defaultInstance; }
    }

    public override ObjectAbilityUsage DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public ObjectAbilityUsageType Type {
      get { return type_; }
    }
    
    public bool HasRole { get { return hasRole; } }
    public global::Sh.Settings.WeaponRole Role {
      get { return role_; }
    }
    
    public bool HasWaveNum { get { return hasWaveNum; } }
    public int WaveNum {
      get { return waveNum_; }
    }
    static ObjectAbilityUsage() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    /// <summary>
    /// The type is always written; role and wave number are written only when their flags are set,
    /// matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      if (hasRole) {
        output.WriteEnum(2, (int) role_, role_);
      }
      if (hasWaveNum) {
        output.WriteInt32(3, waveNum_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasRole) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Role);
      }
      if (hasWaveNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, waveNum_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Optional fields match when both are absent, or when both are present with equal values; a
    /// value held without its flag is ignored.
    /// </summary>
    public override bool Equals(object obj) {
      ObjectAbilityUsage other = obj as ObjectAbilityUsage;
      if (other == null) return false;
      if (!type_.Equals(other.type_)) return false;
      if (hasRole != other.hasRole || (hasRole && !role_.Equals(other.role_))) return false;
      if (hasWaveNum != other.hasWaveNum || (hasWaveNum && !waveNum_.Equals(other.waveNum_))) return false;
      return true;
    }

    /// <summary>
    /// The type is always printed; role and wave number are printed according to their presence
    /// flags.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("role", hasRole, role_, writer);
      PrintField("waveNum", hasWaveNum, waveNum_, writer);
    }
    
  }

  #endregion
  
}
#endregion Designer generated code
