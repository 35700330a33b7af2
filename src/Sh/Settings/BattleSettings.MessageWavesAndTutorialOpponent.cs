/*
 * Defines immutable protocol-buffer messages for battle configuration. MobWave holds a list of
 * SpecificMob entries, each an optional MobLevel plus an optional boss flag. BattleSettings holds
 * a float default duration and a list of BattleDuration entries. TutorialBattleOpponent holds
 * TutorialUnit entries, each with a name, a sex, stats and two int equipment-id lists. Each
 * message is built either from values through its public constructor or from an ICodedInputStream
 * through its parsing constructor, which reads tags until input ends and sets each readonly field
 * from what it reads. WriteTo and CalcSerializedSize mirror each other field by field, every
 * repeated field falls back to ReadOnlyCollectionsCache so it is never null, and each type's
 * static DefaultInstance is what parent messages pass as the prototype for nested entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// One wave of mobs, stored as repeated field 2 of SpecificMob messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobWave : pb::GeneratedMessageLite<MobWave> {
    #region Constructors

    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection rather than copying it, so later changes to
    /// that list show through; null becomes the empty collection from ReadOnlyCollectionsCache so
    /// Count is always safe to read.
    /// </summary>
    public MobWave(
        scg::IList<global::Sh.Settings.MobWave.Types.SpecificMob> _specificMobs) {
      specificMobs_ = _specificMobs == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobWave.Types.SpecificMob>() : new pbc::ReadOnlyCollection<global::Sh.Settings.MobWave.Types.SpecificMob>(_specificMobs);
    }

    #endregion
    
    /// <summary>
    /// Never null after construction: both constructors replace a missing list with an empty one,
    /// which SpecificMobsNullOrEmpty and Equals rely on when they read Count.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.MobWave.Types.SpecificMob> specificMobs_;
    
    #region Parsing Constructor
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Tag 18 is field 2 with wire type 2 (2
    /// &lt;&lt; 3 | 2), the length-delimited SpecificMob entries; tag 0 throws; an end-group tag
    /// ends parsing early; any other tag is passed to ParseUnknownField, so fields this type does
    /// not know do not stop the read.
    /// </summary>
    public MobWave(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            // Each entry is built from SpecificMob.DefaultInstance as the prototype, and the
            // collection read here replaces the field.
            specificMobs_ = input.ReadMessageArray<global::Sh.Settings.MobWave.Types.SpecificMob>(tag, global::Sh.Settings.MobWave.Types.SpecificMob.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Runs when field 2 never appeared, so a wave without mobs still has an empty, non-null
      // list.
      if (specificMobs_ == null) {
        specificMobs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobWave.Types.SpecificMob>();
      }
      input.CheckLastTagZero();
    }
    #endregion
    /// <summary>
    /// Built from a null list, so the default wave has no mobs; it is created once and returned by
    /// every DefaultInstance read.
    /// </summary>
    private static readonly MobWave defaultInstance = new MobWave(null);
    /// <summary>
    /// Reads the BattleSettings descriptor only for the side effect of running that class's static
    /// initialization before this type is used; the comparison result is discarded.
    /// </summary>
    static MobWave()
    {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    /// <summary>
    /// Called on a prototype such as DefaultInstance to parse a new MobWave from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new MobWave(input, extensionRegistry); }
    public static MobWave DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MobWave DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    /// <summary>
    /// Only checks Count: the field is never null, so the name covers just the empty case.
    /// </summary>
    public bool SpecificMobsNullOrEmpty {
      get { return specificMobs_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.MobWave.Types.SpecificMob> SpecificMobsList {
      get { return specificMobs_;
}
    }
    #endregion
    #region WriteTo(pb::ICodedOutputStream)
    /// <summary>
    /// Writes field 2 only when there is at least one entry, so an empty wave serializes to zero
    /// bytes, matching what CalcSerializedSize returns.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (specificMobs_ != null && specificMobs_.Count > 0) {
        output.WriteMessageArray(2, specificMobs_);
      }
    }
    #endregion
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Adds the tag, length prefix and body of each entry as field 2; an empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (specificMobs_ != null) {
        foreach (global::Sh.Settings.MobWave.Types.SpecificMob element in specificMobs_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals because equal messages
    /// always share that value.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// The lists are compared by reference first; if they differ they must have the same count and
    /// be pairwise Equal in order, so the same mobs in another order are unequal. Two empty lists
    /// are equal either way.
    /// </summary>
    public override bool Equals(object obj) {
      MobWave other = obj as MobWave;
      if (other == null) return false;
      if (specificMobs_ != other.specificMobs_) {
        if (specificMobs_.Count != other.specificMobs_.Count) return false;
        for (int ix = 0; ix < specificMobs_.Count; ix++) {
          if (!specificMobs_[ix].Equals(other.specificMobs_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("specificMobs", specificMobs_, writer);
    }
    
    /// <summary>
    /// Holds the message types nested in MobWave.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Nested message
      /// <summary>
      /// One mob entry: an optional MobLevel message (field 1) and a boss flag (field 2) with its
      /// own presence bit.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SpecificMob : pb::GeneratedMessageLite<SpecificMob> {
        private SpecificMob() { }
        #region Constructors

        /// <summary>
        /// A null _boss leaves hasBoss and boss_ false; any value, false included, sets hasBoss, so
        /// new SpecificMob(level, false) differs from new SpecificMob(level, null) in Equals and on
        /// the wire.
        /// </summary>
        public SpecificMob(
            global::Sh.Settings.MobLevel _mobLevel,
            bool? _boss) {
          mobLevel_ = _mobLevel;
          if (_boss != null) {
            boss_ = _boss.Value;
            hasBoss = true;
          }
        }

        #endregion
        
        
        #region Parsing Constructor
        /// <summary>
        /// Tag 10 is field 1 length-delimited (1 &lt;&lt; 3 | 2) holding the MobLevel; tag 16 is
        /// field 2 as a varint (2 &lt;&lt; 3 | 0) holding the boss flag. Fields that never appear
        /// stay at their defaults: mobLevel_ null, hasBoss and boss_ false.
        /// </summary>
        public SpecificMob(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                mobLevel_ = input.ReadMessage<global::Sh.Settings.MobLevel>(global::Sh.Settings.MobLevel.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                // ReadBool fills boss_, and its return value becomes the presence bit.
                hasBoss = input.ReadBool(out boss_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        #endregion
        /// <summary>
        /// Passing false rather than null sets hasBoss, so the default instance reports HasBoss
        /// true with Boss false, and WriteTo emits field 2 for it, two bytes: one tag byte and one
        /// value byte.
        /// </summary>
        private static readonly SpecificMob defaultInstance = new Types.SpecificMob(null, false);
        static SpecificMob()
        {
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Types.SpecificMob(input, extensionRegistry); }
        public static Types.SpecificMob DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Types.SpecificMob DefaultInstanceForType {
          get { return MobWave.Types.SpecificMob.DefaultInstance; }
        }
        
        #region Properties
        private readonly global::Sh.Settings.MobLevel mobLevel_;
        public global::Sh.Settings.MobLevel MobLevel {
          get { return mobLevel_; }
        }
        
        /// <summary>
        /// Presence bit for boss_; Boss alone cannot tell an unset flag from one set to false.
        /// </summary>
        private readonly bool hasBoss;
        private readonly bool boss_;
        public bool HasBoss {
          get { return hasBoss; }
        }
        public bool Boss {
          get { return boss_; }
        }
        #endregion
        #region WriteTo(pb::ICodedOutputStream)
        /// <summary>
        /// Each field is written only when present, mobLevel_ when non-null and boss_ when hasBoss,
        /// in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          if (mobLevel_ != null) {
            output.WriteMessage(1, mobLevel_);
          }
          if (hasBoss) {
            output.WriteBool(2, boss_);
          }
        }
        #endregion
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Mirrors WriteTo's presence checks. Example: a null mobLevel_ with hasBoss set gives 1
        /// tag byte plus 1 value byte, so 2.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (mobLevel_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, mobLevel_);
          }
          if (hasBoss) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, boss_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          Types.SpecificMob other = obj as Types.SpecificMob;
          if (other == null) return false;
          // Null-safe comparison of the nested MobLevel: two nulls are equal, one null against a
          // value is not.
          if (!(mobLevel_ == null ? other.mobLevel_ == null : mobLevel_.Equals(other.mobLevel_))) return false;
          // Presence must match, and the boss values are compared only when both have the flag.
          if (hasBoss != other.hasBoss || (hasBoss && !boss_.Equals(other.boss_))) return false;
          return true;
        }
        /// <summary>
        /// mobLevel is printed with a presence flag of true; boss only as hasBoss allows.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("mobLevel", true, mobLevel_, writer);
          PrintField("boss", hasBoss, boss_, writer);
        }
        
      }
      #endregion
      
    }
  }
  
  /// <summary>
  /// Battle timing settings: a float default duration as field 5 and a list of BattleDuration
  /// entries as field 6.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleSettings : pb::GeneratedMessageLite<BattleSettings> {
    #region Constructors

    private BattleSettings() {
      battleDurations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleDuration>();
    }
    /// <summary>
    /// Wraps the given list without copying; null becomes the empty collection from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    public BattleSettings(
        float _defaultBattleDuration,
        scg::IList<global::Sh.Settings.BattleDuration> _battleDurations) {
      defaultBattleDuration_ = _defaultBattleDuration;
      battleDurations_ = _battleDurations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleDuration>() : new pbc::ReadOnlyCollection<global::Sh.Settings.BattleDuration>(_battleDurations);
    }

    #endregion
    
    private readonly float defaultBattleDuration_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.BattleDuration> battleDurations_;
    
    #region Parsing Constructor
    /// <summary>
    /// Tag 45 is field 5 with wire type 5, a 4-byte float (5 &lt;&lt; 3 | 5); tag 50 is field 6
    /// length-delimited (6 &lt;&lt; 3 | 2). A missing field 5 leaves the duration at 0; the other
    /// tags follow the same rules as in MobWave's parser.
    /// </summary>
    public BattleSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 45: {
            // ReadFloat writes straight into the readonly field, which C# allows only inside a
            // constructor.
            input.ReadFloat(out defaultBattleDuration_);
            break;
          }
          case 50: {
            battleDurations_ = input.ReadMessageArray<global::Sh.Settings.BattleDuration>(tag, global::Sh.Settings.BattleDuration.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Keeps battleDurations_ non-null when field 6 never appeared.
      if (battleDurations_ == null) {
        battleDurations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleDuration>();
      }
      input.CheckLastTagZero();
    }
    #endregion
    /// <summary>
    /// Default settings: duration 0 and no BattleDuration entries.
    /// </summary>
    private static readonly BattleSettings defaultInstance = new BattleSettings(0F, null);
    static BattleSettings()
    {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new BattleSettings(input, extensionRegistry); }
    public static BattleSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public float DefaultBattleDuration {
      get { return defaultBattleDuration_; }
    }
    
    public bool BattleDurationsNullOrEmpty {
      get { return battleDurations_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.BattleDuration> BattleDurationsList {
      get { return battleDurations_;
}
    }
    #endregion
    #region WriteTo(pb::ICodedOutputStream)
    /// <summary>
    /// Field 5 is written every time, even when it is 0, so every serialized BattleSettings holds
    /// at least those 5 bytes; field 6 is written only when the list has entries.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteFloat(5, defaultBattleDuration_);
      if (battleDurations_ != null && battleDurations_.Count > 0) {
        output.WriteMessageArray(6, battleDurations_);
      }
    }
    #endregion
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Always counts 5 bytes for field 5 (1 tag byte plus 4 float bytes), then each entry's tag,
    /// length and body; the default instance therefore measures exactly 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeFloatSize(5, defaultBattleDuration_);
      }
      if (battleDurations_ != null) {
        foreach (global::Sh.Settings.BattleDuration element in battleDurations_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      BattleSettings other = obj as BattleSettings;
      if (other == null) return false;
      // Compares floats with !=, so 0 and -0 count as equal while a NaN duration never equals
      // another NaN.
      if (defaultBattleDuration_ != other.defaultBattleDuration_) return false;
      // Same rule as MobWave.Equals: reference check, then count, then element-wise Equals in
      // order.
      if (battleDurations_ != other.battleDurations_) {
        if (battleDurations_.Count != other.battleDurations_.Count) return false;
        for (int ix = 0; ix < battleDurations_.Count; ix++) {
          if (!battleDurations_[ix].Equals(other.battleDurations_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("defaultBattleDuration", true, defaultBattleDuration_, writer);
      PrintField("battleDurations", battleDurations_, writer);
    }
    
  }
  /// <summary>
  /// Tutorial opponent setup: a list of TutorialUnit entries stored as repeated field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialBattleOpponent : pb::GeneratedMessageLite<TutorialBattleOpponent> {
    #region Constructors

    /// <summary>
    /// Wraps the list without copying; null becomes the empty collection from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    public TutorialBattleOpponent(
        scg::IList<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit> _units) {
      units_ = _units == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit>(_units);
    }

    #endregion
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit> units_;
    
    #region Parsing Constructor
    /// <summary>
    /// Tag 18 is field 2 length-delimited (2 &lt;&lt; 3 | 2); tag 0 throws, an end-group tag
    /// returns early and other tags go to ParseUnknownField.
    /// </summary>
    public TutorialBattleOpponent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            units_ = input.ReadMessageArray<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit>(tag, global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Keeps units_ non-null when no unit was read.
      if (units_ == null) {
        units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit>();
      }
      input.CheckLastTagZero();
    }
    #endregion
    /// <summary>
    /// Default opponent with no units.
    /// </summary>
    private static readonly TutorialBattleOpponent defaultInstance = new TutorialBattleOpponent(null);
    static TutorialBattleOpponent()
    {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TutorialBattleOpponent(input, extensionRegistry); }
    public static TutorialBattleOpponent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialBattleOpponent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public bool UnitsNullOrEmpty {
      get { return units_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit> UnitsList {
      get { return units_;
}
    }
    #endregion
    #region WriteTo(pb::ICodedOutputStream)
    /// <summary>
    /// An opponent with no units writes nothing and CalcSerializedSize gives 0 for it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (units_ != null && units_.Count > 0) {
        output.WriteMessageArray(2, units_);
      }
    }
    #endregion
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (units_ != null) {
        foreach (global::Sh.Settings.TutorialBattleOpponent.Types.TutorialUnit element in units_) {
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
      TutorialBattleOpponent other = obj as TutorialBattleOpponent;
      if (other == null) return false;
      // Units are compared in order, so the same units listed differently make the opponents
      // unequal.
      if (units_ != other.units_) {
        if (units_.Count != other.units_.Count) return false;
        for (int ix = 0; ix < units_.Count; ix++) {
          if (!units_[ix].Equals(other.units_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("units", units_, writer);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Nested message
      /// <summary>
      /// One tutorial unit: name (field 1), sex enum (field 2), stat messages (field 4) and two
      /// int32 id lists (fields 5 and 6).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TutorialUnit : pb::GeneratedMessageLite<TutorialUnit> {
        private TutorialUnit() {
          stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          defaultEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }
        #region Constructors

        /// <summary>
        /// Each list is wrapped without copying and null becomes the empty collection from
        /// ReadOnlyCollectionsCache; _name is stored as given, null included.
        /// </summary>
        public TutorialUnit(
            string _name,
            global::Sh.Settings.Sex _sex,
            scg::IList<global::Sh.Settings.UnitStatValue> _stats,
            scg::IList<int> _defaultEquipmentIds,
            scg::IList<int> _equipmentIds) {
          name_ = _name;
          sex_ = _sex;
          stats_ = _stats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>() : new pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue>(_stats);
          defaultEquipmentIds_ = _defaultEquipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_defaultEquipmentIds);
          equipmentIds_ = _equipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_equipmentIds);
        }

        #endregion
        
        
        #region Parsing Constructor
        /// <summary>
        /// Tag 10 is field 1 length-delimited (the name), 16 is field 2 as a varint (sex) and 34 is
        /// field 4 length-delimited (one stat entry). Fields 5 and 6 each accept two tags: 40 and
        /// 48 are varints (wire type 0), 42 and 50 are length-delimited packed runs (wire type 2),
        /// so both encodings of the id lists are read.
        /// </summary>
        public TutorialUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                input.ReadString(out name_);
                break;
              }
              case 16: {
                input.ReadEnum(ref sex_);
                break;
              }
              case 34: {
                stats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatValue>(tag, global::Sh.Settings.UnitStatValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 42:
              case 40: {
                defaultEquipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
              case 50:
              case 48: {
                equipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          // Each list that never appeared becomes an empty collection, so later Count reads cannot
          // hit null.
          if (stats_ == null) {
            stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatValue>();
          }
          if (defaultEquipmentIds_ == null) {
            defaultEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          if (equipmentIds_ == null) {
            equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        #endregion
        /// <summary>
        /// Default unit: null name, MALE, and three empty lists.
        /// </summary>
        private static readonly TutorialUnit defaultInstance = new TutorialBattleOpponent.Types.TutorialUnit(null, global::Sh.Settings.Sex.MALE, null, null, null);
        static TutorialUnit()
        {
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Types.TutorialUnit(input, extensionRegistry); }
        public static Types.TutorialUnit DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Types.TutorialUnit DefaultInstanceForType {
          get { return TutorialBattleOpponent.Types.TutorialUnit.DefaultInstance; }
        }
        
        #region Properties
        private readonly string name_;
        public string Name {
          get { return name_; }
        }
        
        /// <summary>
        /// The MALE initializer runs before any constructor body, so a parsed unit without field 2
        /// keeps MALE.
        /// </summary>
        private readonly global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
        public global::Sh.Settings.Sex Sex {
          get { return sex_; }
        }
        
        public bool StatsNullOrEmpty {
          get { return stats_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> stats_;
        public pbc::ReadOnlyCollection<global::Sh.Settings.UnitStatValue> StatsList {
          get { return stats_;
}
        }
        
        public bool DefaultEquipmentIdsNullOrEmpty {
          get { return defaultEquipmentIds_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<int> defaultEquipmentIds_;
        public pbc::ReadOnlyCollection<int> DefaultEquipmentIdsList {
          get { return defaultEquipmentIds_;
}
        }
        
        public bool EquipmentIdsNullOrEmpty {
          get { return equipmentIds_.Count == 0; }
        }
        private readonly pbc::ReadOnlyCollection<int> equipmentIds_;
        public pbc::ReadOnlyCollection<int> EquipmentIdsList {
          get { return equipmentIds_;
}
        }
        #endregion
        #region WriteTo(pb::ICodedOutputStream)
        /// <summary>
        /// Name and sex are written every time, the three lists only when non-empty.
        /// CalcSerializedSize counts one tag byte per id, which matches each id carrying its own
        /// field tag.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteString(1, name_);
          output.WriteEnum(2, (int) sex_, sex_);
          if (stats_ != null && stats_.Count > 0) {
            output.WriteMessageArray(4, stats_);
          }
          if (defaultEquipmentIds_ != null && defaultEquipmentIds_.Count > 0) {
            output.WriteInt32Array(5, defaultEquipmentIds_);
          }
          if (equipmentIds_ != null && equipmentIds_.Count > 0) {
            output.WriteInt32Array(6, equipmentIds_);
          }
        }
        #endregion
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Name and sex always count; stats add tag, length and body per entry. For each id list
        /// the varint sizes of the values are summed and one tag byte per element is added, since
        /// the tags for fields 5 and 6 fit in one byte. Example: ids {1, 300} give 1 + 2 value
        /// bytes plus 2 tag bytes, so 5; an empty list adds 0.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, name_);
          // Uses the Sex property, which returns the same sex_ value that WriteTo writes.
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Sex);
          if (stats_ != null) {
            foreach (global::Sh.Settings.UnitStatValue element in stats_) {
              size += pb::CodedOutputStream.ComputeMessageSize(4, element);
            }
          }
          {
            int dataSize = 0;
            foreach (int element in DefaultEquipmentIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * defaultEquipmentIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in EquipmentIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * equipmentIds_.Count;
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          Types.TutorialUnit other = obj as Types.TutorialUnit;
          if (other == null) return false;
          // String == compares by value; two null names count as equal.
          if (name_ != other.name_) return false;
          if (sex_ != other.sex_) return false;
          if (stats_ != other.stats_) {
            if (stats_.Count != other.stats_.Count) return false;
            for (int ix = 0; ix < stats_.Count; ix++) {
              if (!stats_[ix].Equals(other.stats_[ix])) return false;
            }
          }
          // Id lists compare in order and element by element: {1, 2} and {2, 1} are unequal, and
          // two empty lists are equal.
          if (defaultEquipmentIds_ != other.defaultEquipmentIds_) {
            if (defaultEquipmentIds_.Count != other.defaultEquipmentIds_.Count) return false;
            for (int ix = 0; ix < defaultEquipmentIds_.Count; ix++) {
              if (!defaultEquipmentIds_[ix].Equals(other.defaultEquipmentIds_[ix])) return false;
            }
          }
          if (equipmentIds_ != other.equipmentIds_) {
            if (equipmentIds_.Count != other.equipmentIds_.Count) return false;
            for (int ix = 0; ix < equipmentIds_.Count; ix++) {
              if (!equipmentIds_[ix].Equals(other.equipmentIds_[ix])) return false;
            }
          }
          return true;
        }
        /// <summary>
        /// name and sex are printed with a presence flag of true, and the three lists use the
        /// repeated-field overload of PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("name", true, name_, writer);
          PrintField("sex", true, sex_, writer);
          PrintField("stats", stats_, writer);
          PrintField("defaultEquipmentIds", defaultEquipmentIds_, writer);
          PrintField("equipmentIds", equipmentIds_, writer);
        }
        
      }
      #endregion
      
    }
  }
  #endregion
  
}

#endregion Designer generated code
