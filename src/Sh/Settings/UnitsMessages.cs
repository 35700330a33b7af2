/*
 * Defines immutable protocol-buffer message types for unit settings. The types are: a
 * fighter-to-health relation list with an optional delta, a potential with an optional diamond
 * cost, a units settings root holding generated units, a stat interval, a sex weight, and a list
 * of restricted ids. Each type can be built two ways: a public constructor turns null lists into
 * empty read-only collections, and a stream constructor reads tags until the input ends or an
 * end-group tag appears. Writing goes through WriteTo, which emits fields in field-number order.
 * SerializedSize recomputes the byte count on every call through the private CalcSerializedSize.
 * Every static constructor reads a Descriptor field, which makes the runtime initialize that
 * holder class before the message type is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Message with a repeated Relation field (number 1) and an optional int32 delta (number 2).
  /// Presence of delta is tracked separately in hasDelta, because 0 is also a legal delta value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FighterToHealthRelation : pb::GeneratedMessageLite<FighterToHealthRelation> {
    /// <summary>
    /// The literal 0 converts to a non-null int?, so the default instance reports HasDelta as true
    /// with Delta 0, and WriteTo emits field 2 for it.
    /// </summary>
    private static readonly FighterToHealthRelation defaultInstance = new FighterToHealthRelation(null, 0);

    /// <summary>
    /// Never null once a constructor finishes: both constructors fall back to the cached empty
    /// collection. RelationsNullOrEmpty, CalcSerializedSize and Equals read Count without a null
    /// check and rely on that.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.FighterToHealthRelation.Types.Relation> relations_;
    private readonly bool hasDelta;
    private readonly int delta_;
    /// <summary>
    /// A null list gives the shared empty collection; otherwise the list is wrapped, not copied, in
    /// a ReadOnlyCollection. A null _delta leaves hasDelta false and delta_ at 0.
    /// </summary>
    public FighterToHealthRelation(scg::IList<global::Sh.Settings.FighterToHealthRelation.Types.Relation> _relations, int? _delta) {
      relations_ = _relations == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FighterToHealthRelation.Types.Relation>() : new pbc::ReadOnlyCollection<global::Sh.Settings.FighterToHealthRelation.Types.Relation>(_relations);
      if (_delta != null) {
        delta_ = _delta.Value;
        hasDelta = true;
      }
    }

    /// <summary>
    /// Parses wire data. A tag is the field number shifted left by three, OR'd with the wire type.
    /// Tag 0 is rejected as invalid. An end-group tag stops parsing early, which is the path taken
    /// when this message is nested as a group. Any tag not listed is passed to ParseUnknownField so
    /// the stream stays aligned.
    /// </summary>
    public FighterToHealthRelation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          // Tag 10 is field 1 with wire type 2 (length-delimited). Each occurrence reassigns
          // relations_, so the field holds whatever the last ReadMessageArray call returned.
          case 10: {
            relations_ = input.ReadMessageArray(tag, global::Sh.Settings.FighterToHealthRelation.Types.Relation.DefaultInstance, extensionRegistry);
            continue;
          }
          // Tag 16 is field 2 as a varint. The flag takes the boolean returned by the read, so
          // presence follows a successful read.
          case 16: {
            hasDelta = input.ReadInt32(out delta_);
            continue;
          }
        }
      }
      // Input with no field 1 leaves relations_ unassigned. Replacing it here keeps the non-null
      // invariant the getters depend on.
      if (relations_ == null) {
        relations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FighterToHealthRelation.Types.Relation>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading a static field of Proto.Unit forces that class's static initialization to run first.
    /// The comparison result is discarded.
    /// </summary>
    static FighterToHealthRelation() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FighterToHealthRelation(input, extensionRegistry);
    }

    public static FighterToHealthRelation DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override FighterToHealthRelation DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    /// <summary>
    /// True for both a null input list and an empty one, since both end up as an empty collection.
    /// </summary>
    public bool RelationsNullOrEmpty {
      get { return relations_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.FighterToHealthRelation.Types.Relation> RelationsList {
      get { return relations_; }
    }
    public bool HasDelta {
      get { return hasDelta; }
    }
    public int Delta {
      get { return delta_; }
    }
    /// <summary>
    /// The empty list is skipped, so an empty relation list and an absent one produce identical
    /// bytes. Delta is written only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (relations_ != null && relations_.Count > 0) {
        output.WriteMessageArray(1, relations_);
      }
      if (hasDelta) {
        output.WriteInt32(2, delta_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each element adds its tag, its length prefix and its encoded body. For example, one Relation
    /// with fighter 1 and health 2 has a 4-byte body, which gives 1 + 1 + 4 = 6 bytes. A present
    /// delta of 5 then adds 2 more, for a total of 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (relations_ != null) {
        foreach (global::Sh.Settings.FighterToHealthRelation.Types.Relation element in relations_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hasDelta) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, delta_);
      }
      return size;
    }

    /// <summary>
    /// Returns a constant, so equal messages always share a hash code as Equals requires. It also
    /// means every instance lands in the same hash bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FighterToHealthRelation other = obj as FighterToHealthRelation;
      if (other == null) {
        return false;
      }
      // Identical references skip the element loop. Otherwise lists must match in count and,
      // element by element, in order.
      if (relations_ != other.relations_) {
        if (relations_.Count != other.relations_.Count) return false;
        for (int ix = 0; ix < relations_.Count; ix++) {
          if (!relations_[ix].Equals(other.relations_[ix])) return false;
        }
      }
      // delta_ is compared only when both sides have it, so two messages without a delta are equal
      // whatever delta_ holds.
      if (hasDelta != other.hasDelta || (hasDelta && !delta_.Equals(other.delta_))) return false;
      return true;
    }

    /// <summary>
    /// The boolean handed to PrintField is the presence flag. Fields that are always written pass
    /// true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("relations", relations_, writer);
      PrintField("delta", hasDelta, delta_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pair of int32 values, fighter (field 1) and health (field 2), with no presence tracking. A
      /// field missing from the input stays 0.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Relation : pb::GeneratedMessageLite<Relation> {
        private static readonly Relation defaultInstance = new Relation(0, 0);

        private readonly int fighter_;
        private readonly int health_;
        private Relation() {
        }

        public Relation(int _fighter, int _health) {
          fighter_ = _fighter;
          health_ = _health;
        }

        /// <summary>
        /// Same tag loop as the outer message. Tag 8 is field 1 and tag 16 is field 2, both
        /// varints.
        /// </summary>
        public Relation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                continue;
              }
              case 8: {
                input.ReadInt32(out fighter_);
                continue;
              }
              case 16: {
                input.ReadInt32(out health_);
                continue;
              }
            }
          }
          input.CheckLastTagZero();
        }

        static Relation() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Relation(input, extensionRegistry);
        }

        public static Relation DefaultInstance {
          get {
            return defaultInstance;
          }
        }

        public override Relation DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }

        public int Fighter {
          get { return fighter_; }
        }
        public int Health {
          get { return health_; }
        }
        /// <summary>
        /// Both fields are written even when 0, unlike optional fields elsewhere in this document.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, fighter_);
          output.WriteInt32(2, health_);
        }

        public override int SerializedSize {
          get {
        return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Each field costs one tag byte plus its varint. Fighter 3 and health 200 give 2 + 3 = 5
        /// bytes. A negative int32 is sign-extended to ten varint bytes under the protobuf
        /// encoding, so it costs 11 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, fighter_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, health_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          Relation other = obj as Relation;
          if (other == null) {
            return false;
          }
          if (fighter_ != other.fighter_) return false;
          if (health_ != other.health_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("fighter", true, fighter_, writer);
          PrintField("health", true, health_, writer);
        }
      }

    }
    #endregion
    
  }

  /// <summary>
  /// Message with int32 id (field 1), int32 cap (field 2) and an optional int32 diamond cost (field
  /// 3) whose presence is kept in hasDiamondCost.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Potential : pb::GeneratedMessageLite<Potential> {
    /// <summary>
    /// As with the relation message, the third argument 0 is a non-null int?. The default instance
    /// therefore has HasDiamondCost true and DiamondCost 0.
    /// </summary>
    private static readonly Potential defaultInstance = new Potential(0, 0, 0);

    private readonly int id_;
    private readonly int cap_;
    private readonly bool hasDiamondCost;
    private readonly int diamondCost_;
    private Potential() {
    }
    /// <summary>
    /// A null _diamondCost leaves the flag false, so DiamondCost reads 0 and field 3 is neither
    /// written nor counted.
    /// </summary>
    public Potential(int _id, int _cap, int? _diamondCost) {
      id_ = _id;
      cap_ = _cap;
      if (_diamondCost != null) {
        diamondCost_ = _diamondCost.Value;
        hasDiamondCost = true;
      }
    }

    public Potential(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            input.ReadInt32(out id_);
            continue;
          }
          case 16: {
            input.ReadInt32(out cap_);
            continue;
          }
          case 24: {
            // Tag 24 is field 3 as a varint. The flag records whether the read succeeded.
            hasDiamondCost = input.ReadInt32(out diamondCost_);
            continue;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static Potential() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Potential(input, extensionRegistry);
    }

    public static Potential DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override Potential DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public int Id {
      get { return id_; }
    }
    public int Cap {
      get { return cap_; }
    }
    public bool HasDiamondCost {
      get { return hasDiamondCost; }
    }
    public int DiamondCost {
      get { return diamondCost_; }
    }
    /// <summary>
    /// Id and cap are always emitted. Diamond cost is emitted only when flagged present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, cap_);
      if (hasDiamondCost) {
        output.WriteInt32(3, diamondCost_);
      }
    }

    public override int SerializedSize {
      get {
      return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: new Potential(7, 10, null) gives 2 + 2 = 4 bytes. Passing 150 as the diamond cost
    /// adds one tag byte and two varint bytes, for a total of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, cap_);
      if (hasDiamondCost) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, diamondCost_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Potential other = obj as Potential;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (cap_ != other.cap_) return false;
      // Presence must match on both sides, and the values are compared only when both are present.
      if (hasDiamondCost != other.hasDiamondCost || (hasDiamondCost && !diamondCost_.Equals(other.diamondCost_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("cap", true, cap_, writer);
      PrintField("diamondCost", hasDiamondCost, diamondCost_, writer);
    }
  }
  #endregion

  /// <summary>
  /// Holder for the Descriptor that the later message types touch in their static constructors.
  /// RegisterAllExtensions adds nothing to the registry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class UnitSettings {
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// Descriptor ends up null, so the ReferenceEquals checks that read it compare null with null.
    /// Their only effect is running this constructor first.
    /// </summary>
    static UnitSettings() {
      Descriptor = null;
    }
  }
  #region Messages
  /// <summary>
  /// Root settings message with int32 childhoodTime (field 2) and a repeated GeneratedUnit list
  /// (field 4). The code here uses no field numbers 1 or 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitsSettings : pb::GeneratedMessageLite<UnitsSettings> {
    private static readonly UnitsSettings defaultInstance = new UnitsSettings(0, null);

    private readonly int childhoodTime_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.GeneratedUnit> generatedUnits_;
    /// <summary>
    /// Sets the list to the cached empty collection so the non-null invariant holds even on this
    /// path.
    /// </summary>
    private UnitsSettings() {
      generatedUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GeneratedUnit>();
    }

    public UnitsSettings(int _childhoodTime, scg::IList<global::Sh.Settings.GeneratedUnit> _generatedUnits) {
      childhoodTime_ = _childhoodTime;
      generatedUnits_ = _generatedUnits == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GeneratedUnit>() : new pbc::ReadOnlyCollection<global::Sh.Settings.GeneratedUnit>(_generatedUnits);
    }

    public UnitsSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          // Tag 16 is field 2 as a varint, and tag 34 is field 4 as a length-delimited message.
          case 16: {
            input.ReadInt32(out childhoodTime_);
            continue;
          }
          case 34: {
            generatedUnits_ = input.ReadMessageArray(tag, global::Sh.Settings.GeneratedUnit.DefaultInstance, extensionRegistry);
            continue;
          }
        }
      }
      // No field 4 in the input means no units, stored as the empty collection rather than null.
      if (generatedUnits_ == null) {
        generatedUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GeneratedUnit>();
      }
      input.CheckLastTagZero();
    }

    static UnitsSettings() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitsSettings(input, extensionRegistry);
    }

    public static UnitsSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override UnitsSettings DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public int ChildhoodTime {
      get { return childhoodTime_; }
    }
    public bool GeneratedUnitsNullOrEmpty {
      get { return generatedUnits_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.GeneratedUnit> GeneratedUnitsList {
      get { return generatedUnits_; }
    }
    /// <summary>
    /// childhoodTime is written even when 0. The unit list is written only when it has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(2, childhoodTime_);
      if (generatedUnits_ != null && generatedUnits_.Count > 0) {
        output.WriteMessageArray(4, generatedUnits_);
      }
    }

    public override int SerializedSize {
      get {
      return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Size is the tag-plus-varint of childhoodTime plus, for each unit, its tag, length prefix and
    /// body. With childhoodTime 60 and no units the result is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(2, childhoodTime_);
      if (generatedUnits_ != null) {
        foreach (global::Sh.Settings.GeneratedUnit element in generatedUnits_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UnitsSettings other = obj as UnitsSettings;
      if (other == null) {
        return false;
      }
      if (childhoodTime_ != other.childhoodTime_) return false;
      // Order matters: the same units in another order compare unequal.
      if (generatedUnits_ != other.generatedUnits_) {
        if (generatedUnits_.Count != other.generatedUnits_.Count) return false;
        for (int ix = 0; ix < generatedUnits_.Count; ix++) {
          if (!generatedUnits_[ix].Equals(other.generatedUnits_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("childhoodTime", true, childhoodTime_, writer);
      PrintField("generatedUnits", generatedUnits_, writer);
    }
  }

  /// <summary>
  /// Pairs a UnitStat enum (field 1) with a FloatRandom message (field 2). range_ may be null,
  /// which marks the field as absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StatInterval : pb::GeneratedMessageLite<StatInterval> {
    /// <summary>
    /// The default instance has stat UNKNOWN_UNIT_STAT and no range.
    /// </summary>
    private static readonly StatInterval defaultInstance = new StatInterval(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, null);

    private readonly global::Sh.Settings.UnitStat stat_;
    private readonly global::Sh.Settings.FloatRandom range_;
    private StatInterval() {
    }

    public StatInterval(global::Sh.Settings.UnitStat _stat, global::Sh.Settings.FloatRandom _range) {
      stat_ = _stat;
      range_ = _range;
    }

    public StatInterval(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            // Tag 8 is field 1, read as an enum varint into stat_. If the input has no field 1,
            // stat_ keeps the enum's zero value.
            input.ReadEnum(ref stat_);
            continue;
          }
          case 18: {
            // Tag 18 is field 2, length-delimited, parsed with FloatRandom's default instance as
            // the prototype.
            range_ = input.ReadMessage(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            continue;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static StatInterval() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StatInterval(input, extensionRegistry);
    }

    public static StatInterval DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override StatInterval DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }
    public global::Sh.Settings.FloatRandom Range {
      get { return range_; }
    }
    /// <summary>
    /// The stat is always emitted, as its integer value. The range is emitted only when non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) stat_, stat_);
      if (range_ != null) {
        output.WriteMessage(2, range_);
      }
    }

    public override int SerializedSize {
      get {
      return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      if (range_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, range_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      StatInterval other = obj as StatInterval;
      if (other == null) {
        return false;
      }
      if (stat_ != other.stat_) return false;
      // Two null ranges compare equal, and a null range never equals a non-null one. When this
      // side is non-null, the comparison is delegated to FloatRandom.Equals.
      if ((range_ == null && other.range_ != null) || (range_ != null && !range_.Equals(other.range_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("range", true, range_, writer);
    }
  }

  /// <summary>
  /// Pairs a Sex enum (field 1) with an int32 weight (field 2). Both are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SexWeight : pb::GeneratedMessageLite<SexWeight> {
    private static readonly SexWeight defaultInstance = new SexWeight(global::Sh.Settings.Sex.MALE, 0);

    /// <summary>
    /// The initializer runs before any constructor body, so the stream constructor starts from MALE
    /// when field 1 is missing.
    /// </summary>
    private readonly global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
    private readonly int weight_;
    private SexWeight() {
    }

    public SexWeight(global::Sh.Settings.Sex _sex, int _weight) {
      sex_ = _sex;
      weight_ = _weight;
    }

    public SexWeight(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            // Tag 8 reads the enum into sex_, and tag 16 reads the weight as a varint.
            input.ReadEnum(ref sex_);
            continue;
          }
          case 16: {
            input.ReadInt32(out weight_);
            continue;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static SexWeight() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SexWeight(input, extensionRegistry);
    }

    public static SexWeight DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SexWeight DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }
    public int Weight {
      get { return weight_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) sex_, sex_);
      output.WriteInt32(2, weight_);
    }

    public override int SerializedSize {
      get {
      return CalcSerializedSize();
      }
    }

    /// <summary>
    /// With weight 25 the size is 2 for the enum plus 2 for the weight, which is 4 bytes, assuming
    /// the enum value encodes in one byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Sex);
      size += pb::CodedOutputStream.ComputeInt32Size(2, weight_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      SexWeight other = obj as SexWeight;
      if (other == null) {
        return false;
      }
      if (sex_ != other.sex_) return false;
      if (weight_ != other.weight_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("sex", true, sex_, writer);
      PrintField("weight", true, weight_, writer);
    }
  }

  #endregion

  #region Messages
  /// <summary>
  /// Message with a single repeated int32 field (number 1) holding ids. A null list becomes the
  /// cached empty collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RestrictedItem : pb::GeneratedMessageLite<RestrictedItem> {
    private static readonly RestrictedItem defaultInstance = new RestrictedItem(null);

    private readonly pbc::ReadOnlyCollection<int> ids_;
    public RestrictedItem(scg::IList<int> _ids) {
      ids_ = _ids == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_ids);
    }

    public RestrictedItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          // Tag 8 is one unpacked varint element, and tag 10 is the length-delimited packed form.
          // Both tags go to the same ReadInt32Array call, and each occurrence reassigns ids_.
          case 8: case 10: {
            ids_ = input.ReadInt32Array(tag);
            continue;
          }
        }
      }
      // Keeps ids_ non-null when the input carries no field 1, because IdsNullOrEmpty and
      // CalcSerializedSize read Count directly.
      if (ids_ == null) {
        ids_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    static RestrictedItem() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RestrictedItem(input, extensionRegistry);
    }

    public static RestrictedItem DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override RestrictedItem DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public bool IdsNullOrEmpty {
      get { return ids_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> IdsList {
      get { return ids_; }
    }
    /// <summary>
    /// An empty list writes nothing, so reading it back yields the empty collection again.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (ids_ != null && ids_.Count > 0) {
        output.WriteInt32Array(1, ids_);
      }
    }

    public override int SerializedSize {
      get {
      return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Counts each id's varint plus one tag byte per element, since field 1's tag fits in one byte.
    /// For ids {5, 300}: 1 + 2 = 3 data bytes plus 2 tag bytes gives 5. An empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in IdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += ids_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RestrictedItem other = obj as RestrictedItem;
      if (other == null) {
        return false;
      }
      // Same reference skips the loop. Otherwise counts must match, and then ids are compared
      // pairwise in order.
      if (ids_ != other.ids_) {
        if (ids_.Count != other.ids_.Count) return false;
        for (int ix = 0; ix < ids_.Count; ix++) {
          if (!ids_[ix].Equals(other.ids_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ids", ids_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
