/*
 * Defines eight request messages for the Google.ProtocolBuffers lite runtime, each holding one or
 * two ints, a list of assistant entries, or one nested clan message. A message is either built
 * once through its public constructor or parsed by the stream constructor, which loops over wire
 * tags and stores each known field. WriteTo and CalcSerializedSize emit the same fields under the
 * same field numbers. No class has setters. Each class pairs a static Cmd extension slot on
 * BaseRequest with a constant field number, and its static constructor reads
 * LocationRequests.Descriptor before the class is first used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Holds a single int on field 1 (wire tag 8). Every value, zero included, is written, so parsing
  /// what WriteTo produced gives back the same Level.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalLevelRequest : pb::GeneratedMessageLite<PortalLevelRequest> {
    /// <summary>
    /// Built by the private constructor, so the shared default has level 0. Create on this instance
    /// is one way to get a parser for the type.
    /// </summary>
    private static readonly PortalLevelRequest defaultInstance = new PortalLevelRequest();
    /// <summary>
    /// Extension slot typed to carry this message inside a BaseRequest. CmdFieldNumber (270) is the
    /// field number it pairs with.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PortalLevelRequest> Cmd;
    public const int CmdFieldNumber = 270;

    private int level_;

    private PortalLevelRequest() { }
    public PortalLevelRequest(int _level) {
      level_ = _level;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalLevelRequest(input, extensionRegistry);
    }
    /// <summary>
    /// A wire tag is the field number shifted left by 3, OR-ed with the wire type. Tag 8 is field 1
    /// as a varint. Any other tag is passed to ParseUnknownField and the loop goes on, so extra
    /// fields from a sender do not stop the parse.
    /// </summary>
    public PortalLevelRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Field number 0 is not valid in the protobuf wire format, so a zero tag is rejected at
        // once.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag closes the enclosing group. The constructor stops there, and the fields
        // read so far make up the message.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The field is assigned, so if field 1 appears twice the last value wins. If it is
            // absent, level_ keeps the int default of 0.
            input.ReadInt32(out level_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Evaluating LocationRequests.Descriptor runs that class's static initialization before this
    /// type is used. The comparison result itself is discarded.
    /// </summary>
    static PortalLevelRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static PortalLevelRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PortalLevelRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Level {
      get { return level_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Int32 fields are written unconditionally. For example, Level 5 becomes tag byte 0x08
      // followed by varint 0x05, two bytes in all.
      output.WriteInt32(1, level_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Tag size plus varint size. Level 5 gives 1 + 1 = 2, and level 200 gives 1 + 2 = 3, because
      // values of 128 and above need a second varint byte.
      size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Every instance hashes to 0, so any two messages that Equals treats as equal also share a
    /// hash code. A hashed collection of these requests then tells them apart only through Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Returns false for null or for another message type. Otherwise it compares the stored field
    /// by value.
    /// </summary>
    public override bool Equals(object obj) {
      PortalLevelRequest other = obj as PortalLevelRequest;
      if (other == null) {
        return false;
      }
      if (level_ != other.level_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, level_, writer);
    }
  }
  
  /// <summary>
  /// Carries two ints: achievementId on field 1 (tag 8) and value on field 2 (tag 16). Both are
  /// always written, in field order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FireAchievementEventRequest : pb::GeneratedMessageLite<FireAchievementEventRequest> {
    private static readonly FireAchievementEventRequest defaultInstance = new FireAchievementEventRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.FireAchievementEventRequest> Cmd;
    /// <summary>
    /// Field number 272, the number paired with this type's Cmd extension slot.
    /// </summary>
    public const int CmdFieldNumber = 272;

    private int achievementId_;
    private int value_;

    private FireAchievementEventRequest() { }
    /// <summary>
    /// Arguments are stored as given. The first becomes field 1 and the second becomes field 2 on
    /// the wire.
    /// </summary>
    public FireAchievementEventRequest(int _achievementId, int _value) {
      achievementId_ = _achievementId;
      value_ = _value;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FireAchievementEventRequest(input, extensionRegistry);
    }
    public FireAchievementEventRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        // Dispatch is by tag, not by position, so the two fields parse correctly in either order
        // on the wire.
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out achievementId_);
            break;
          }
          // Tag 16 is field 2 (16 >> 3) with varint wire type 0.
          case 16: {
            input.ReadInt32(out value_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static FireAchievementEventRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static FireAchievementEventRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FireAchievementEventRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int AchievementId {
      get { return achievementId_; }
    }
    
    public int Value {
      get { return value_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, achievementId_);
      // Field 1 is written before field 2. With achievementId 3 and value 300, the output is 2
      // bytes plus 1 tag byte and a 2-byte varint for 300, which is 5 bytes.
      output.WriteInt32(2, value_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, achievementId_);
      // Matches the bytes WriteTo emits for both fields. In the example above, 2 + 3 = 5.
      size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FireAchievementEventRequest other = obj as FireAchievementEventRequest;
      if (other == null) {
        return false;
      }
      // Both ints must match. A message with the fields swapped compares unequal.
      if (achievementId_ != other.achievementId_) return false;
      if (value_ != other.value_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("achievementId", true, achievementId_, writer);
      PrintField("value", true, value_, writer);
    }
  }

  /// <summary>
  /// Carries a repeated list of TutorialAssistantEntry messages on field 1 (tag 10,
  /// length-delimited). An absent or null list is always replaced by a collection from
  /// ReadOnlyCollectionsCache, so the field is never left null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeTutorialAssistantsRequest : pb::GeneratedMessageLite<ChangeTutorialAssistantsRequest> {
    /// <summary>
    /// There is no parameterless constructor here, so the default instance goes through the list
    /// constructor with null and gets the cached collection.
    /// </summary>
    private static readonly ChangeTutorialAssistantsRequest defaultInstance = new ChangeTutorialAssistantsRequest(null);
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChangeTutorialAssistantsRequest> Cmd;
    public const int CmdFieldNumber = 273;

    /// <summary>
    /// Both constructors leave this non-null. ChangedAssistantsNullOrEmpty and Equals read Count on
    /// it without checking for null.
    /// </summary>
    private pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry> changedAssistants_;

    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through this message.
    /// </summary>
    public ChangeTutorialAssistantsRequest(scg::IList<global::Sh.ServerInteraction.TutorialAssistantEntry> _changedAssistants) {
      changedAssistants_ = _changedAssistants == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialAssistantEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry>(_changedAssistants);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeTutorialAssistantsRequest(input, extensionRegistry);
    }
    public ChangeTutorialAssistantsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 (10 >> 3) with wire type 2, the length-delimited encoding used for
          // embedded messages.
          case 10: {
            // The result is assigned, not appended, so the collection from the last call to
            // ReadMessageArray is the one kept. Each element is parsed using
            // TutorialAssistantEntry.DefaultInstance as its prototype.
            changedAssistants_ = input.ReadMessageArray<global::Sh.ServerInteraction.TutorialAssistantEntry>(tag, global::Sh.ServerInteraction.TutorialAssistantEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If field 1 never appeared, the cached collection is used instead of null, keeping the same
      // invariant as the list constructor.
      if (changedAssistants_ == null) {
        changedAssistants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialAssistantEntry>();
      }
      input.CheckLastTagZero();
    }
    
    static ChangeTutorialAssistantsRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static ChangeTutorialAssistantsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeTutorialAssistantsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Only checks Count. This works because changedAssistants_ is never null after construction.
    /// </summary>
    public bool ChangedAssistantsNullOrEmpty {
      get { return changedAssistants_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.TutorialAssistantEntry> ChangedAssistantsList {
      get { return changedAssistants_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing. Such a message serializes to zero bytes and parses back to
      // the cached collection.
      if (changedAssistants_ != null && changedAssistants_.Count > 0) {
        output.WriteMessageArray(1, changedAssistants_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (changedAssistants_ != null) {
        // Each element costs its own tag, length prefix and body. For two entries, the size is the
        // sum of two ComputeMessageSize results, and an empty list gives 0.
        foreach (global::Sh.ServerInteraction.TutorialAssistantEntry element in changedAssistants_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Checks for list items as well.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeTutorialAssistantsRequest other = obj as ChangeTutorialAssistantsRequest;
      if (other == null) {
        return false;
      }
      // If both messages share the same collection object, they are equal at once. Otherwise
      // counts must match and elements are compared pairwise in order, so [a, b] and [b, a] are
      // unequal.
      if (this.changedAssistants_ != other.changedAssistants_) {
        if (this.changedAssistants_.Count != other.changedAssistants_.Count) return false;
        for (int ix = 0; ix < changedAssistants_.Count; ix++) {
          if (!this.changedAssistants_[ix].Equals(other.changedAssistants_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("changedAssistants", changedAssistants_, writer);
    }
  }
  
  /// <summary>
  /// Carries one signed int, ratingDelta, on field 1 (tag 8). It is always written, and its parse
  /// and equality rules follow PortalLevelRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeRatingRequest : pb::GeneratedMessageLite<ChangeRatingRequest> {
    private static readonly ChangeRatingRequest defaultInstance = new ChangeRatingRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChangeRatingRequest> Cmd;
    public const int CmdFieldNumber = 274;

    private int ratingDelta_;

    private ChangeRatingRequest() { }
    public ChangeRatingRequest(int _ratingDelta) {
      ratingDelta_ = _ratingDelta;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeRatingRequest(input, extensionRegistry);
    }
    public ChangeRatingRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // A negative delta read from the wire comes back as the same negative int. Int32
            // varints carry the sign as a full 64-bit value.
            input.ReadInt32(out ratingDelta_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static ChangeRatingRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static ChangeRatingRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeRatingRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int RatingDelta {
      get { return ratingDelta_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Negative values are the costly case. A delta of -1 is sign-extended to a 10-byte varint,
      // so the message takes 1 + 10 = 11 bytes, while a delta of 1 takes 2.
      output.WriteInt32(1, ratingDelta_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ratingDelta_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ChangeRatingRequest other = obj as ChangeRatingRequest;
      if (other == null) {
        return false;
      }
      if (ratingDelta_ != other.ratingDelta_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ratingDelta", true, ratingDelta_, writer);
    }
  }

  /// <summary>
  /// Carries two ints: settlerId on field 1 (tag 8) and desiredPotentialId on field 2 (tag 16).
  /// Both are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuySettlerStarRequest : pb::GeneratedMessageLite<BuySettlerStarRequest> {
    private static readonly BuySettlerStarRequest defaultInstance = new BuySettlerStarRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuySettlerStarRequest> Cmd;
    public const int CmdFieldNumber = 275;

    private int settlerId_;
    private int desiredPotentialId_;

    private BuySettlerStarRequest() { }
    /// <summary>
    /// Argument order maps to field numbers. Swapping the arguments silently sends each id in the
    /// other's field.
    /// </summary>
    public BuySettlerStarRequest(int _settlerId, int _desiredPotentialId) {
      settlerId_ = _settlerId;
      desiredPotentialId_ = _desiredPotentialId;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuySettlerStarRequest(input, extensionRegistry);
    }
    public BuySettlerStarRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out settlerId_);
            break;
          }
          // Tag 16 is field 2 as a varint. Any field left absent stays 0 after parsing.
          case 16: {
            input.ReadInt32(out desiredPotentialId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static BuySettlerStarRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static BuySettlerStarRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuySettlerStarRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int SettlerId {
      get { return settlerId_; }
    }
    
    public int DesiredPotentialId {
      get { return desiredPotentialId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, settlerId_);
      output.WriteInt32(2, desiredPotentialId_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, settlerId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, desiredPotentialId_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BuySettlerStarRequest other = obj as BuySettlerStarRequest;
      if (other == null) {
        return false;
      }
      if (settlerId_ != other.settlerId_) return false;
      // Both ids must match for two requests to compare equal.
      if (desiredPotentialId_ != other.desiredPotentialId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("settlerId", true, settlerId_, writer);
      PrintField("desiredPotentialId", true, desiredPotentialId_, writer);
    }
  }

  /// <summary>
  /// Carries one nested ClanInfo message on field 1 (tag 10). Unlike the list request, the field
  /// can stay null, both in the default instance and after parsing a stream without field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CreateOrEditClanRequest : pb::GeneratedMessageLite<CreateOrEditClanRequest> {
    private static readonly CreateOrEditClanRequest defaultInstance = new CreateOrEditClanRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CreateOrEditClanRequest> Cmd;
    public const int CmdFieldNumber = 300;

    /// <summary>
    /// Null means "not present". WriteTo, CalcSerializedSize and Equals each check for it.
    /// </summary>
    private global::Sh.ServerInteraction.ClanInfo clan_;

    private CreateOrEditClanRequest() { }
    public CreateOrEditClanRequest(global::Sh.ServerInteraction.ClanInfo _clan) {
      clan_ = _clan;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CreateOrEditClanRequest(input, extensionRegistry);
    }
    public CreateOrEditClanRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // The nested message is parsed with ClanInfo.DefaultInstance as its prototype. Each
            // occurrence of tag 10 replaces the clan read before it.
            clan_ = input.ReadMessage<global::Sh.ServerInteraction.ClanInfo>(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CreateOrEditClanRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static CreateOrEditClanRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CreateOrEditClanRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // A null clan writes nothing, so it round-trips as null and the serialized size is 0.
      if (clan_ != null) {
        output.WriteMessage(1, clan_);
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (clan_ != null) {
        // The size covers the field tag, the length prefix and the nested message body.
        size += pb::CodedOutputStream.ComputeMessageSize(1, clan_);
      }
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CreateOrEditClanRequest other = obj as CreateOrEditClanRequest;
      if (other == null) {
        return false;
      }
      // Two null clans are equal, and a null clan is never equal to a non-null one. When this side
      // is non-null, the comparison is left to ClanInfo.Equals, which receives the other clan even
      // when that clan is null.
      if (clan_ == null && other.clan_ != null || clan_ != null && !clan_.Equals(other.clan_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clan", true, clan_, writer);
    }
  }
  
  /// <summary>
  /// Carries one int, clanId, on field 1 (tag 8). It is always written, and it parses, sizes and
  /// compares like PortalLevelRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanIdRequest : pb::GeneratedMessageLite<ClanIdRequest> {
    private static readonly ClanIdRequest defaultInstance = new ClanIdRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClanIdRequest> Cmd;
    /// <summary>
    /// Field number 301, paired with this type's Cmd extension slot.
    /// </summary>
    public const int CmdFieldNumber = 301;

    private int clanId_;

    private ClanIdRequest() { }
    public ClanIdRequest(int _clanId) {
      clanId_ = _clanId;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanIdRequest(input, extensionRegistry);
    }
    public ClanIdRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Absent on the wire means clanId 0. The message has no separate presence flag, so
            // "not sent" and 0 look the same to the reader.
            input.ReadInt32(out clanId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static ClanIdRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static ClanIdRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanIdRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ClanId {
      get { return clanId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // A clan id of 0 is still written, taking two bytes: tag 0x08 and varint 0x00.
      output.WriteInt32(1, clanId_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, clanId_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanIdRequest other = obj as ClanIdRequest;
      if (other == null) {
        return false;
      }
      if (clanId_ != other.clanId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanId", true, clanId_, writer);
    }
  }

  /// <summary>
  /// Carries one int, targetPlayerId, on field 1 (tag 8). It follows the same always-written
  /// single-int pattern as ClanIdRequest, paired with field number 302.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanPlayerIdRequest : pb::GeneratedMessageLite<ClanPlayerIdRequest> {
    private static readonly ClanPlayerIdRequest defaultInstance = new ClanPlayerIdRequest();
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClanPlayerIdRequest> Cmd;
    public const int CmdFieldNumber = 302;

    private int targetPlayerId_;

    private ClanPlayerIdRequest() { }
    public ClanPlayerIdRequest(int _targetPlayerId) {
      targetPlayerId_ = _targetPlayerId;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanPlayerIdRequest(input, extensionRegistry);
    }
    public ClanPlayerIdRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // A repeated field 1 overwrites the earlier value. A missing one leaves 0.
            input.ReadInt32(out targetPlayerId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static ClanPlayerIdRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public static ClanPlayerIdRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanPlayerIdRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int TargetPlayerId {
      get { return targetPlayerId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Ids from 0 to 127 take two bytes. Larger positive ids add one varint byte per further 7
      // bits, and a negative id takes eleven.
      output.WriteInt32(1, targetPlayerId_);
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, targetPlayerId_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanPlayerIdRequest other = obj as ClanPlayerIdRequest;
      if (other == null) {
        return false;
      }
      // Only the target id is compared, so two requests for the same player are equal.
      if (targetPlayerId_ != other.targetPlayerId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetPlayerId", true, targetPlayerId_, writer);
    }
  }
}
