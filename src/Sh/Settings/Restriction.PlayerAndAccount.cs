/*
 * Defines immutable protobuf-lite messages, each carrying one kind of restriction as an extension
 * of the Sh.Settings.Restriction message under its own extension field number. Every class follows
 * the same path: the public value constructor or the stream constructor (reached through Create)
 * fills readonly fields, and WriteTo and SerializedSize share one private size calculation. Equals
 * and PrintTo walk those same fields. Each stream constructor loops over tags, throws on tag 0,
 * stops at an end-group tag, hands unknown tags to ParseUnknownField and ends with
 * CheckLastTagZero. Only PremiumRestriction tracks whether a scalar was set; the other classes
 * always write every scalar, zero included.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Message holding a repeated string field 1 of country codes, attached to Restriction as
  /// extension 110; an empty list serializes to nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CountryRestriction : pb::GeneratedMessageLite<CountryRestriction> {
    /// <summary>
    /// Built with null, so the shared default instance gets the cached empty read-only collection
    /// rather than a null list.
    /// </summary>
    private static readonly CountryRestriction defaultInstance = new CountryRestriction(null);
    /// <summary>
    /// Reads the Restriction descriptor so that the static initialization of
    /// Sh.Settings.Proto.Restriction runs when this type initializes; the comparison result itself
    /// is thrown away.
    /// </summary>
    static CountryRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    /// <summary>
    /// Extension number under which this message is stored inside a Restriction; Ext is the typed
    /// handle for that extension.
    /// </summary>
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, CountryRestriction> Ext;
    /// <summary>
    /// Readonly, yet the stream constructor may still replace it, because constructors can assign
    /// readonly fields.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<string> countryCodes_;
    public CountryRestriction(scg::IList<string> _countryCodes) {
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message; null maps to the cached empty collection.
      countryCodes_ = _countryCodes == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new pbc::ReadOnlyCollection<string>(_countryCodes);
    }

    /// <summary>
    /// Factory override: it ignores the receiver's own fields and parses a brand-new instance from
    /// the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CountryRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor: fields start empty and are filled as their tags arrive, since a protobuf
    /// tag is the field number shifted left by three, ORed with the wire type.
    /// </summary>
    public CountryRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    // ReadTag returns false at the end of the input, which ends the loop normally.
    while (input.ReadTag(out tag)) {
      switch (tag) {
        // No valid field uses number 0, so a zero tag means corrupt input and parsing stops with
        // an exception.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag means this message was read as a group, so parsing returns at once
          // instead of reading the enclosing message's data.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags for fields this class does not know are passed to ParseUnknownField so the stream
          // stays positioned correctly.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tag 10 is field 1 with wire type 2 (length-delimited), the encoding strings use.
        case 10: {
          countryCodes_ = input.ReadStringArray(tag);
          break;
        }
      }
    }
    
    // When no field-1 entry arrived the list is still null; swapping in the empty collection keeps
    // Count and enumeration from failing later.
    if(countryCodes_ == null) {
      countryCodes_ = pb::ReadOnlyCollectionsCache.Get<string>();
    }
    input.CheckLastTagZero();
    }

    public static CountryRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override CountryRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// True when the list has no entries; it reads Count directly, relying on the constructors to
    /// replace null with an empty collection.
    /// </summary>
    public bool CountryCodesNullOrEmpty {
      get { return countryCodes_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<string> CountryCodesList {
      get { return countryCodes_; }
    }

    /// <summary>
    /// Writes nothing for an empty list, so an empty message takes zero bytes, which agrees with
    /// CalcSerializedSize returning 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if(countryCodes_ != null && countryCodes_.Count > 0) {
        output.WriteStringArray(1, countryCodes_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each string costs its length prefix plus its bytes, and each element also carries its own
    /// one-byte tag; for example {"DE","FR"} gives (1+2)+(1+2) = 6 data bytes plus 2 tag bytes, 8
    /// in all.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      {
        int dataSize = 0;
        foreach (string element in CountryCodesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        serialized_ += dataSize;
        serialized_ += 1 * countryCodes_.Count;
      }
      return serialized_;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals whatever the field values
    /// are.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      CountryRestriction other = obj as CountryRestriction;
      if (other == null) {
        return false;
      }
      // The same collection object counts as equal without walking it; otherwise counts must match
      // first, then each position.
      if (countryCodes_ != other.countryCodes_) {
        if (countryCodes_.Count != other.countryCodes_.Count) {
          return false;
        }
        for (int ix = 0; ix < countryCodes_.Count; ix++) {
        // String != in C# compares values ordinally, so equal text in separate string objects
        // still matches.
        if (countryCodes_[ix] != other.countryCodes_[ix]) return false;
      }
      }
      return true;
    }

    /// <summary>
    /// Uses the PrintField overload that takes the collection itself, with no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("countryCodes", countryCodes_, writer);
    }
}

  /// <summary>
  /// Message with an int rating in field 1 and a CompareType in field 2, attached to Restriction as
  /// extension 111.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RatingRestriction : pb::GeneratedMessageLite<RatingRestriction> {
    /// <summary>
    /// The private parameterless constructor leaves rating 0 and the compare type at its EQUAL
    /// initializer.
    /// </summary>
    private static readonly RatingRestriction defaultInstance = new RatingRestriction();
    static RatingRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, RatingRestriction> Ext;
    private readonly int rating_;
    /// <summary>
    /// The initializer runs before any constructor body, so the stream constructor keeps EQUAL when
    /// field 2 never arrives.
    /// </summary>
    private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    private RatingRestriction() { }
    public RatingRestriction(int _rating, CompareType _compareType) {
      rating_ = _rating;
      compareType_ = _compareType;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RatingRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; starts from rating 0 and EQUAL and overwrites each field as its tag is
    /// read.
    /// </summary>
    public RatingRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 8 is field 1 as a varint; passing a readonly field by out is allowed only because
        // this is a constructor.
        case 8: {
          input.ReadInt32(out rating_);
          break;
        }
        // Tag 16 is field 2 as a varint, the encoding enums use.
        case 16: {
          input.ReadEnum(ref compareType_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static RatingRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override RatingRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Rating {
      get { return rating_; }
    }
    public CompareType CompareType {
      get { return compareType_; }
    }

    /// <summary>
    /// Both fields are written every time, even rating 0, so this message has no notion of an
    /// absent field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, rating_);
      output.WriteEnum(2, (int) compareType_, compareType_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Adds one tag byte plus the varint for each field; for example rating 5 costs 1+1 = 2 bytes,
    /// while a negative rating such as -1 costs 1+10 = 11, since negative int32 values are
    /// sign-extended to ten bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, rating_);
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Instances are equal only when both rating and compare type match.
    /// </summary>
    public override bool Equals(object obj) {
      RatingRestriction other = obj as RatingRestriction;
      if (other == null) {
        return false;
      }
      if (!rating_.Equals(other.rating_)) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Passes true as the presence flag because every field here is always written.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rating", true, rating_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
}

  /// <summary>
  /// Message holding a repeated int32 field 1 of game ids, attached to Restriction as extension
  /// 113.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GameIdRestriction : pb::GeneratedMessageLite<GameIdRestriction> {
    /// <summary>
    /// Built with null, so the default instance shares the cached empty collection.
    /// </summary>
    private static readonly GameIdRestriction defaultInstance = new GameIdRestriction(null);
    static GameIdRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 113;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, GameIdRestriction> Ext;
    private readonly pbc::ReadOnlyCollection<int> gameIds_;
    public GameIdRestriction(scg::IList<int> _gameIds) {
      // Wraps the caller's list without copying it; null becomes the cached empty collection.
      gameIds_ = _gameIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_gameIds);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GameIdRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; like CountryRestriction, it falls back to an empty list when field 1
    /// never arrives.
    /// </summary>
    public GameIdRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 10 is field 1 in packed form (one length-delimited block of varints); protobuf
        // parsers accept either packed or unpacked encoding for repeated scalars.
        case 10: {
          gameIds_ = input.ReadInt32Array(tag);
          break;
        }
        // Tag 8 is field 1 in unpacked form, one varint per tag.
        case 8: {
          gameIds_ = input.ReadInt32Array(tag);
          break;
        }
      }
    }
    
    // Ensures the list is never null once parsing reaches the end of input.
    if(gameIds_ == null) {
      gameIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    input.CheckLastTagZero();
    }

    public static GameIdRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override GameIdRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// True when there are no ids; it reads Count directly, relying on the null fallback in the
    /// constructors.
    /// </summary>
    public bool GameIdsNullOrEmpty {
      get { return gameIds_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> GameIdsList {
      get { return gameIds_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Writes nothing for an empty list, so an empty message takes zero bytes.
      if(gameIds_ != null && gameIds_.Count > 0) {
        output.WriteInt32Array(1, gameIds_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Counts one tag byte per element, matching the unpacked encoding; for example ids {5, 300}
    /// give 1+2 = 3 varint bytes plus 2 tag bytes, 5 in all, and each negative id adds ten varint
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      {
        int dataSize = 0;
        foreach (int element in GameIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        serialized_ += dataSize;
        serialized_ += 1 * gameIds_.Count;
      }
      return serialized_;
    }
    /// <summary>
    /// Returns 0 for every instance, which keeps it consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      GameIdRestriction other = obj as GameIdRestriction;
      if (other == null) {
        return false;
      }
      // The same collection object is equal at once; otherwise lengths and then each id in order
      // must match.
      if (gameIds_ != other.gameIds_) {
        if (gameIds_.Count != other.gameIds_.Count) {
          return false;
        }
        for (int ix = 0; ix < gameIds_.Count; ix++) {
        if (!gameIds_[ix].Equals(other.gameIds_[ix])) return false;
      }
      }
      return true;
    }

    /// <summary>
    /// Repeated field, so this overload takes no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gameIds", gameIds_, writer);
    }
}

  /// <summary>
  /// Message with an int time in field 1 and a CompareType in field 2, attached to Restriction as
  /// extension 115.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RegistrationTimeRestriction : pb::GeneratedMessageLite<RegistrationTimeRestriction> {
    /// <summary>
    /// The default instance uses the private constructor: time 0 and compare type EQUAL.
    /// </summary>
    private static readonly RegistrationTimeRestriction defaultInstance = new RegistrationTimeRestriction();
    static RegistrationTimeRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, RegistrationTimeRestriction> Ext;
    private readonly int time_;
    /// <summary>
    /// The initializer gives EQUAL to every constructor, including the stream one when field 2 is
    /// missing.
    /// </summary>
    private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    private RegistrationTimeRestriction() { }
    public RegistrationTimeRestriction(int _time, CompareType _compareType) {
      time_ = _time;
      compareType_ = _compareType;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RegistrationTimeRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; time stays 0 and the compare type EQUAL unless their tags appear.
    /// </summary>
    public RegistrationTimeRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 8 is field 1 as a varint, read straight into the readonly field.
        case 8: {
          input.ReadInt32(out time_);
          break;
        }
        // Tag 16 is field 2 as a varint.
        case 16: {
          input.ReadEnum(ref compareType_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static RegistrationTimeRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override RegistrationTimeRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Time {
      get { return time_; }
    }
    public CompareType CompareType {
      get { return compareType_; }
    }

    /// <summary>
    /// Both fields are always written, zero values included.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, time_);
      output.WriteEnum(2, (int) compareType_, compareType_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// One tag byte plus the varint per field; for example time 300 costs 1+2 = 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, time_);
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equal only when time and compare type both match.
    /// </summary>
    public override bool Equals(object obj) {
      RegistrationTimeRestriction other = obj as RegistrationTimeRestriction;
      if (other == null) {
        return false;
      }
      if (!time_.Equals(other.time_)) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Passes true as presence because both fields are always written.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("time", true, time_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
}

  /// <summary>
  /// Message with two int fields, mod (field 1) and remainder (field 2), attached to Restriction as
  /// extension 116.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UserIdDivisionByModRestriction : pb::GeneratedMessageLite<UserIdDivisionByModRestriction> {
    /// <summary>
    /// The default instance has both values at 0.
    /// </summary>
    private static readonly UserIdDivisionByModRestriction defaultInstance = new UserIdDivisionByModRestriction();
    static UserIdDivisionByModRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, UserIdDivisionByModRestriction> Ext;
    private readonly int mod_;
    private readonly int remainder_;
    private UserIdDivisionByModRestriction() { }
    public UserIdDivisionByModRestriction(int _mod, int _remainder) {
      mod_ = _mod;
      remainder_ = _remainder;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UserIdDivisionByModRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; any field whose tag never arrives stays 0.
    /// </summary>
    public UserIdDivisionByModRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 8 is field 1 as a varint.
        case 8: {
          input.ReadInt32(out mod_);
          break;
        }
        // Tag 16 is field 2 as a varint.
        case 16: {
          input.ReadInt32(out remainder_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static UserIdDivisionByModRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UserIdDivisionByModRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Mod {
      get { return mod_; }
    }
    public int Remainder {
      get { return remainder_; }
    }

    /// <summary>
    /// Both values are always written, so 0 and an absent value cannot be told apart after a round
    /// trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, mod_);
      output.WriteInt32(2, remainder_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// One tag byte plus the varint for each field; for example mod 10 and remainder 3 take 2+2 = 4
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, mod_);
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(2, remainder_);
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equal only when both mod and remainder match.
    /// </summary>
    public override bool Equals(object obj) {
      UserIdDivisionByModRestriction other = obj as UserIdDivisionByModRestriction;
      if (other == null) {
        return false;
      }
      if (!mod_.Equals(other.mod_)) {
        return false;
      }
      if (!remainder_.Equals(other.remainder_)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Passes true as presence because both fields are always written.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("mod", true, mod_, writer);
      PrintField("remainder", true, remainder_, writer);
    }
}

  /// <summary>
  /// Message with an int room id (field 1), an int grade (field 2) and a CompareType (field 3),
  /// attached to Restriction as extension 117.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalRoomGradeRestriction : pb::GeneratedMessageLite<PortalRoomGradeRestriction> {
    /// <summary>
    /// The default instance has room id 0, grade 0 and compare type EQUAL.
    /// </summary>
    private static readonly PortalRoomGradeRestriction defaultInstance = new PortalRoomGradeRestriction();
    static PortalRoomGradeRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 117;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, PortalRoomGradeRestriction> Ext;
    private readonly int roomId_;
    private readonly int grade_;
    /// <summary>
    /// The initializer gives EQUAL to every constructor, including the stream one when field 3 is
    /// missing.
    /// </summary>
    private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    private PortalRoomGradeRestriction() { }
    public PortalRoomGradeRestriction(int _roomId, int _grade, CompareType _compareType) {
      roomId_ = _roomId;
      grade_ = _grade;
      compareType_ = _compareType;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalRoomGradeRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; fields whose tags never arrive keep 0 or EQUAL.
    /// </summary>
    public PortalRoomGradeRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out roomId_);
          break;
        }
        case 16: {
          input.ReadInt32(out grade_);
          break;
        }
        // Tag 24 is field 3 as a varint.
        case 24: {
          input.ReadEnum(ref compareType_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static PortalRoomGradeRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override PortalRoomGradeRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomId {
      get { return roomId_; }
    }
    public int Grade {
      get { return grade_; }
    }
    public CompareType CompareType {
      get { return compareType_; }
    }

    /// <summary>
    /// All three fields are always written, in field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, roomId_);
      output.WriteInt32(2, grade_);
      output.WriteEnum(3, (int) compareType_, compareType_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// One tag byte plus the varint per field; for example room id 2 and grade 150 give 2 + 3 bytes
    /// before the enum's own 1 + varint.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// All three fields must match for equality.
    /// </summary>
    public override bool Equals(object obj) {
      PortalRoomGradeRestriction other = obj as PortalRoomGradeRestriction;
      if (other == null) {
        return false;
      }
      if (!roomId_.Equals(other.roomId_)) {
        return false;
      }
      if (!grade_.Equals(other.grade_)) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomId", true, roomId_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
}

  /// <summary>
  /// Message with an int animal id (field 1), an int count (field 2) and a CompareType (field 3),
  /// attached to Restriction as extension 118.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalsCountRestriction : pb::GeneratedMessageLite<AnimalsCountRestriction> {
    /// <summary>
    /// The default instance has animal id 0, count 0 and compare type EQUAL.
    /// </summary>
    private static readonly AnimalsCountRestriction defaultInstance = new AnimalsCountRestriction();
    static AnimalsCountRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 118;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, AnimalsCountRestriction> Ext;
    private readonly int animalId_;
    private readonly int count_;
    /// <summary>
    /// The initializer gives EQUAL whenever no compare type is supplied or parsed.
    /// </summary>
    private readonly CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    private AnimalsCountRestriction() { }
    public AnimalsCountRestriction(int _animalId, int _count, CompareType _compareType) {
      animalId_ = _animalId;
      count_ = _count;
      compareType_ = _compareType;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AnimalsCountRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; same tag layout as PortalRoomGradeRestriction: 8, 16 and 24 for fields 1
    /// to 3.
    /// </summary>
    public AnimalsCountRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out animalId_);
          break;
        }
        case 16: {
          input.ReadInt32(out count_);
          break;
        }
        case 24: {
          input.ReadEnum(ref compareType_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static AnimalsCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override AnimalsCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int AnimalId {
      get { return animalId_; }
    }
    public int Count {
      get { return count_; }
    }
    public CompareType CompareType {
      get { return compareType_; }
    }

    /// <summary>
    /// Every field is written, even when its value is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, animalId_);
      output.WriteInt32(2, count_);
      output.WriteEnum(3, (int) compareType_, compareType_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// One tag byte plus the varint per field; for example count 1 adds 2 bytes, and a negative
    /// count adds 11.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, animalId_);
      serialized_ += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      serialized_ += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Animal id, count and compare type must all match.
    /// </summary>
    public override bool Equals(object obj) {
      AnimalsCountRestriction other = obj as AnimalsCountRestriction;
      if (other == null) {
        return false;
      }
      if (!animalId_.Equals(other.animalId_)) {
        return false;
      }
      if (!count_.Equals(other.count_)) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Passes true as presence because every field is always written.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("animalId", true, animalId_, writer);
      PrintField("count", true, count_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
}

  /// <summary>
  /// Message with an optional int premiumId (field 1) and an optional bool checkInactive (field 2),
  /// attached to Restriction as extension 119; unlike the other classes it records whether each
  /// field was given.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PremiumRestriction : pb::GeneratedMessageLite<PremiumRestriction> {
    /// <summary>
    /// No value is passed, so the default instance counts both fields as absent: premiumId 0
    /// and checkInactive false.
    /// </summary>
    private static readonly PremiumRestriction defaultInstance = new PremiumRestriction(null, null);
    static PremiumRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    public const int ExtFieldNumber = 119;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, PremiumRestriction> Ext;
    /// <summary>
    /// Presence flag for premiumId; only a set flag makes the value count in WriteTo, size and
    /// Equals.
    /// </summary>
    private readonly bool hasPremiumId;
    private readonly int premiumId_;
    private readonly bool hasCheckInactive;
    private readonly bool checkInactive_;
    /// <summary>
    /// A null argument leaves its flag false and its value at the type default, 0 or false.
    /// </summary>
    public PremiumRestriction(int? _premiumId, bool? _checkInactive) {
      if(_premiumId != null) {
        premiumId_ = _premiumId.Value;
        hasPremiumId = true;
      }
      if(_checkInactive != null) {
        checkInactive_ = _checkInactive.Value;
        hasCheckInactive = true;
      }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PremiumRestriction(input, extensionRegistry);
    }

    /// <summary>
    /// Stream constructor; each flag comes from the read call's return value, so a field is present
    /// only after its tag was read.
    /// </summary>
    public PremiumRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 8 is field 1 as a varint; a later occurrence overwrites an earlier one.
        case 8: {
          hasPremiumId = input.ReadInt32(out premiumId_);
          break;
        }
        // Tag 16 is field 2 as a varint holding the bool.
        case 16: {
          hasCheckInactive = input.ReadBool(out checkInactive_);
          break;
        }
      }
    }
    input.CheckLastTagZero();
    }

    public static PremiumRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override PremiumRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasPremiumId {
      get { return hasPremiumId; }
    }
    public int PremiumId {
      get { return premiumId_; }
    }
    public bool HasCheckInactive {
      get { return hasCheckInactive; }
    }
    public bool CheckInactive {
      get { return checkInactive_; }
    }

    /// <summary>
    /// Only fields with their flag set are written, so an explicit 0 or false still goes out, while
    /// an absent field does not.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if(hasPremiumId) {
        output.WriteInt32(1, premiumId_);
      }
      if(hasCheckInactive) {
        output.WriteBool(2, checkInactive_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Absent fields cost nothing; for example premiumId 7 with checkInactive false present gives 2
    /// + 2 = 4 bytes, and the default instance gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized_ = 0;
      if (hasPremiumId) {
        serialized_ += pb::CodedOutputStream.ComputeInt32Size(1, premiumId_);
      }
      if (hasCheckInactive) {
        serialized_ += pb::CodedOutputStream.ComputeBoolSize(2, checkInactive_);
      }
      return serialized_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Presence must match before values are compared, so PremiumRestriction(0, null) differs from
    /// PremiumRestriction(null, null) even though both report PremiumId 0.
    /// </summary>
    public override bool Equals(object obj) {
      PremiumRestriction other = obj as PremiumRestriction;
      if (other == null) {
        return false;
      }
      if (hasPremiumId != other.hasPremiumId || (hasPremiumId && !premiumId_.Equals(other.premiumId_))) {
        return false;
      }
      if (hasCheckInactive != other.hasCheckInactive || (hasCheckInactive && !checkInactive_.Equals(other.checkInactive_))) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Passes the real presence flags here, where the other classes pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("premiumId", hasPremiumId, premiumId_, writer);
      PrintField("checkInactive", hasCheckInactive, checkInactive_, writer);
    }
}

  #endregion
}
