/*
 * Declares the co-op request messages and binds sixteen request types, by field numbers 701 to
 * 716, as message-typed extensions of BaseRequest, so the field number inside a BaseRequest says
 * which request it carries. The static constructor of CoopRequests creates every Cmd extension.
 * Each message class's static constructor reads CoopRequests.Descriptor, and C# then runs the
 * CoopRequests static constructor first, so Cmd is set before any of these message types is used.
 * RegisterAllExtensions adds all sixteen handles to a registry, and the parsing constructors hand
 * that registry on to ParseUnknownField and to nested ReadMessage calls. Messages have no setters:
 * values come in through a field constructor or a stream-parsing constructor, and are read back
 * through getters, serialized by WriteTo and compared by Equals.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CoopRequests {
    #region Static variables
    /// <summary>
    /// Stays null and is never used for its value; message static constructors read it only so that
    /// this class's static constructor runs before theirs.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Fills in every Cmd handle, one per request type, each with its own field number from 701 to
    /// 716. Two handles with the same number would make their requests indistinguishable inside a
    /// BaseRequest, so a new request needs an unused number here, a matching CmdFieldNumber
    /// constant and an entry in RegisterAllExtensions.
    /// </summary>
    static CoopRequests() {
      Descriptor = null;
      // The extension key on the wire combines field number and wire type: 701 with the
      // length-delimited type 2 gives (701 << 3) | 2 = 5610, which needs two varint bytes, since
      // it is at least 128 and below 16384. The DefaultInstance argument is the prototype used to
      // build the payload when the extension is parsed.
      CoopInviteClanMemberRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopInviteClanMemberRequest>(
          "Sh.ServerInteraction.CoopInviteClanMemberRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopInviteClanMemberRequest.DefaultInstance,
          null,
          701,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      StartFriendsCoopInviteRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartFriendsCoopInviteRequest>(
          "Sh.ServerInteraction.StartFriendsCoopInviteRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.StartFriendsCoopInviteRequest.DefaultInstance,
          null,
          702,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopFindRandomPlayerRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopFindRandomPlayerRequest>(
          "Sh.ServerInteraction.CoopFindRandomPlayerRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopFindRandomPlayerRequest.DefaultInstance,
          null,
          703,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AcceptCoopInviteRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AcceptCoopInviteRequest>(
          "Sh.ServerInteraction.AcceptCoopInviteRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AcceptCoopInviteRequest.DefaultInstance,
          null,
          704,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RefuseCoopInviteFriendRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RefuseCoopInviteFriendRequest>(
          "Sh.ServerInteraction.RefuseCoopInviteFriendRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.RefuseCoopInviteFriendRequest.DefaultInstance,
          null,
          705,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopPointRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopPointRequest>(
          "Sh.ServerInteraction.CoopPointRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopPointRequest.DefaultInstance,
          null,
          706,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopBattlePointSetUnitsRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopBattlePointSetUnitsRequest>(
          "Sh.ServerInteraction.CoopBattlePointSetUnitsRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopBattlePointSetUnitsRequest.DefaultInstance,
          null,
          707,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopPointReadyRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopPointReadyRequest>(
          "Sh.ServerInteraction.CoopPointReadyRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopPointReadyRequest.DefaultInstance,
          null,
          708,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      GetActiveCoopDetailsRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetActiveCoopDetailsRequest>(
          "Sh.ServerInteraction.GetActiveCoopDetailsRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.GetActiveCoopDetailsRequest.DefaultInstance,
          null,
          709,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AddFriendCoopInviteRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AddFriendCoopInviteRequest>(
          "Sh.ServerInteraction.AddFriendCoopInviteRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.AddFriendCoopInviteRequest.DefaultInstance,
          null,
          710,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopShopPointBuyGoodRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopShopPointBuyGoodRequest>(
          "Sh.ServerInteraction.CoopShopPointBuyGoodRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopShopPointBuyGoodRequest.DefaultInstance,
          null,
          711,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopResurrectUnitRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopResurrectUnitRequest>(
          "Sh.ServerInteraction.CoopResurrectUnitRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopResurrectUnitRequest.DefaultInstance,
          null,
          712,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopSacrificePointSetUnitRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopSacrificePointSetUnitRequest>(
          "Sh.ServerInteraction.CoopSacrificePointSetUnitRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopSacrificePointSetUnitRequest.DefaultInstance,
          null,
          713,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      ChooseModifierAtPointRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChooseModifierAtPointRequest>(
          "Sh.ServerInteraction.ChooseModifierAtPointRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.ChooseModifierAtPointRequest.DefaultInstance,
          null,
          714,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CoopExchangeSoulSetUnitsRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopExchangeSoulSetUnitsRequest>(
          "Sh.ServerInteraction.CoopExchangeSoulSetUnitsRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.CoopExchangeSoulSetUnitsRequest.DefaultInstance,
          null,
          715,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      TakeCoopProgressRewardsRequest.Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TakeCoopProgressRewardsRequest>(
          "Sh.ServerInteraction.TakeCoopProgressRewardsRequest.cmd",
          global::Sh.ServerInteraction.BaseRequest.DefaultInstance,
          null,
          global::Sh.ServerInteraction.TakeCoopProgressRewardsRequest.DefaultInstance,
          null,
          716,
          global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    #endregion

    /// <summary>
    /// Adds all sixteen extension handles to the given registry. A BaseRequest parsed with a
    /// registry that lacks these entries cannot map fields 701 to 716 to their request types. Call
    /// it only after the static constructor has run; referencing this class to call the method
    /// already ensures that.
    /// </summary>
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.CoopInviteClanMemberRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.StartFriendsCoopInviteRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopFindRandomPlayerRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.AcceptCoopInviteRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.RefuseCoopInviteFriendRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopPointRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopBattlePointSetUnitsRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopPointReadyRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetActiveCoopDetailsRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.AddFriendCoopInviteRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopShopPointBuyGoodRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopResurrectUnitRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopSacrificePointSetUnitRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.ChooseModifierAtPointRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CoopExchangeSoulSetUnitsRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.TakeCoopProgressRewardsRequest.Cmd);
    }
  }
  #region Messages
  /// <summary>
  /// Shared sub-message that most co-op requests embed as field 1. It holds a participation type as
  /// an enum and a list of unit ids as repeated int32.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopRequestDetails : global::Google.ProtocolBuffers.GeneratedMessageLite<CoopRequestDetails> {
    /// <summary>
    /// Passing a null list is allowed: the public constructor swaps it for the shared empty
    /// read-only collection, so the default instance has zero unit ids and never a null list.
    /// </summary>
    private static readonly CoopRequestDetails defaultInstance = new CoopRequestDetails(
        CoopParticipationType.PARTICIPATION_TYPE_UNKNOWN,
        (global::System.Collections.Generic.IList<int>) null);

    /// <summary>
    /// The discarded comparison exists only to touch CoopRequests, so its static constructor and
    /// the Cmd handles are set up before this type is used.
    /// </summary>
    static CoopRequestDetails() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }

    /// <summary>
    /// Starts unitIds_ at the cached empty collection, so an instance built through this
    /// constructor never has a null list.
    /// </summary>
    private CoopRequestDetails() {
      unitIds_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
    }
    
    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection without copying it, so later changes made to
    /// that list through the caller's reference show up in this message. Null becomes the cached
    /// empty collection.
    /// </summary>
    public CoopRequestDetails(
        global::Sh.ServerInteraction.CoopParticipationType _participationType,
        global::System.Collections.Generic.IList<int> _unitIds) : this() {
      participationType_ = _participationType;
      unitIds_ = _unitIds == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() :
            new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_unitIds);
    }
    
    /// <summary>
    /// Does not chain to the private constructor, so unitIds_ stays null until field 2 is read; the
    /// check after the loop covers a message without unit ids.
    /// </summary>
    public CoopRequestDetails(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads key after key until ReadTag reports the end of input, dispatching on the full key,
      // which is the field number shifted left by three, combined with the wire type.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A key of 0 can never be a valid field key, so parsing fails at once instead of looping
          // on corrupt input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group key means this message was embedded as a group, so parsing stops there
            // and the rest of the stream is left to the outer reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields with numbers this type does not know are handed to ParseUnknownField with the
            // registry, so newer senders do not break parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Key 8 is field 1 with wire type 0, a varint holding the participation enum.
          case 8: {
            input.ReadEnum(ref participationType_);
            break;
          }
          // Key 16 is field 2 as a single varint and key 18 is field 2 as a length-delimited
          // packed run; ReadInt32Array takes the key so it can read either form.
          case 16:
          case 18: {
            unitIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Keeps the rule that unitIds_ is never null after construction, which UnitIdsNullOrEmpty,
      // CalcSerializedSize and Equals rely on when they read Count without a null check.
      if (unitIds_ == null) {
        unitIds_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopRequestDetails(input, extensionRegistry);
    }
    
    public static CoopRequestDetails DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopRequestDetails DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    private CoopParticipationType participationType_;
    public CoopParticipationType ParticipationType {
      get { return participationType_; }
    }

    private global::System.Collections.ObjectModel.ReadOnlyCollection<int> unitIds_;
    /// <summary>
    /// Checks only Count because every constructor leaves the list non-null; an absent field and an
    /// empty list both report true.
    /// </summary>
    public bool UnitIdsNullOrEmpty {
      get { return unitIds_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }
    

    /// <summary>
    /// Field 1 is written every time, even at its default value. Field 2 is written only when the
    /// list has elements, so an empty list adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) participationType_, this.participationType_);
      if (this.unitIds_ != null && this.unitIds_.Count > 0) {
        output.WriteInt32Array(2, this.unitIds_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds the key and varint of the enum to the varint size of each id plus one byte per id. For
    /// enum value 0 and ids [5, 300]: the enum gives 1 key byte + 1 value byte = 2, the ids give 1
    /// + 2 = 3 data bytes plus 2 for the count, for a total of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ParticipationType);
      {
        int dataSize = 0;
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One extra byte per element, matching the one-byte key 16 of field 2.
        size += this.unitIds_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal when the participation types match and the unit id lists have the same length and the
    /// same values in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      CoopRequestDetails other = obj as CoopRequestDetails;
      if (other == null) return false;
      if (!participationType_.Equals(other.participationType_)) return false;
      // Identical references, such as two instances sharing the cached empty collection, skip the
      // element-by-element comparison.
      if (unitIds_ != other.unitIds_) {
        if (unitIds_.Count != other.unitIds_.Count) return false;
        for (int ix = 0; ix < unitIds_.Count; ix++) {
          if (!unitIds_[ix].Equals(other.unitIds_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Writes both fields in field-number order into the StringBuilder, for debugging output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("participationType", true, participationType_, writer);
      PrintField("unitIds", unitIds_, writer);
    }
  }
  
  /// <summary>
  /// Request carried under extension number 701: the shared request details plus a text message,
  /// fields 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopInviteClanMemberRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<CoopInviteClanMemberRequest> {
    /// <summary>
    /// Both fields start null; WriteTo skips a null details field, and the message string is passed
    /// to WriteString whatever its value.
    /// </summary>
    private static readonly CoopInviteClanMemberRequest defaultInstance = new CoopInviteClanMemberRequest(
        (global::Sh.ServerInteraction.CoopRequestDetails) null,
        (string) null);

    /// <summary>
    /// Touches CoopRequests.Descriptor only to make the CoopRequests static constructor run, which
    /// assigns Cmd below.
    /// </summary>
    static CoopInviteClanMemberRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }

    private CoopInviteClanMemberRequest() {
    }
    /// <summary>
    /// Must match the number passed for this type when CoopRequests builds Cmd.
    /// </summary>
    public const int CmdFieldNumber = 701;
    /// <summary>
    /// Stays null until the CoopRequests static constructor assigns it; it is static and writable,
    /// so anything that replaces it affects every later registration.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopInviteClanMemberRequest> Cmd;
    
    /// <summary>
    /// Stores both references as given; either may be null.
    /// </summary>
    public CoopInviteClanMemberRequest(
        global::Sh.ServerInteraction.CoopRequestDetails _requestDetails,
        string _message) {
      requestDetails_ = _requestDetails;
      message_ = _message;
    }
    
    /// <summary>
    /// Chains to the empty private constructor, so a field missing from the input stays null.
    /// </summary>
    public CoopInviteClanMemberRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
          // Key 10 is field 1, length-delimited, parsed as a nested CoopRequestDetails built from
          // its default instance with the same registry. If the field appears twice, the later
          // value replaces the earlier one.
          case 10: {
            requestDetails_ = input.ReadMessage(global::Sh.ServerInteraction.CoopRequestDetails.DefaultInstance, extensionRegistry);
            break;
          }
          // Key 18 is field 2, length-delimited, read as a string.
          case 18: {
            input.ReadString(out message_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopInviteClanMemberRequest(input, extensionRegistry);
    }
    
    public static CoopInviteClanMemberRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopInviteClanMemberRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    private global::Sh.ServerInteraction.CoopRequestDetails requestDetails_;
    public global::Sh.ServerInteraction.CoopRequestDetails RequestDetails {
      get { return requestDetails_; }
    }

    private string message_;
    public string Message {
      get { return message_; }
    }
    

    /// <summary>
    /// Field 1 is omitted when the details are null; field 2 is passed to WriteString every time.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (requestDetails_ != null) {
        output.WriteMessage(1, requestDetails_);
      }
      output.WriteString(2, message_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the key-plus-length-prefixed size of the details, if present, and the size of the
    /// string field, mirroring the fields WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (requestDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, requestDetails_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, message_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Null details on both sides compare equal. Non-null details are compared with
    /// CoopRequestDetails.Equals, which returns false when the other side is null. Strings use C#
    /// string inequality, which compares by value.
    /// </summary>
    public override bool Equals(object obj) {
      CoopInviteClanMemberRequest other = obj as CoopInviteClanMemberRequest;
      if (other == null) return false;
      if (requestDetails_ == null && other.requestDetails_ != null)
        return false;
      if (requestDetails_ != null && !requestDetails_.Equals(other.requestDetails_)) return false;
      if (message_ != other.message_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints both fields, for debugging output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requestDetails", true, requestDetails_, writer);
      PrintField("message", true, message_, writer);
    }
  }
  
  /// <summary>
  /// Request carried under extension number 702: the shared request details plus a FriendInvite,
  /// both as nested messages in fields 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartFriendsCoopInviteRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<StartFriendsCoopInviteRequest> {
    /// <summary>
    /// Both nested messages start null, and WriteTo skips null fields.
    /// </summary>
    private static readonly StartFriendsCoopInviteRequest defaultInstance = new StartFriendsCoopInviteRequest(
        (global::Sh.ServerInteraction.CoopRequestDetails) null,
        (global::Sh.ServerInteraction.FriendInvite) null);

    /// <summary>
    /// Touches CoopRequests.Descriptor only to make the CoopRequests static constructor run, which
    /// assigns Cmd below.
    /// </summary>
    static StartFriendsCoopInviteRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }

    private StartFriendsCoopInviteRequest() {
    }
    /// <summary>
    /// Must match the number passed for this type when CoopRequests builds Cmd.
    /// </summary>
    public const int CmdFieldNumber = 702;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartFriendsCoopInviteRequest> Cmd;
    
    /// <summary>
    /// Stores both references as given; either may be null.
    /// </summary>
    public StartFriendsCoopInviteRequest(
        global::Sh.ServerInteraction.CoopRequestDetails _requestDetails,
        global::Sh.ServerInteraction.FriendInvite _invite) {
      requestDetails_ = _requestDetails;
      invite_ = _invite;
    }
    
    public StartFriendsCoopInviteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
          // Key 10 is field 1, a nested CoopRequestDetails; a repeated occurrence replaces the
          // earlier one.
          case 10: {
            requestDetails_ = input.ReadMessage(global::Sh.ServerInteraction.CoopRequestDetails.DefaultInstance, extensionRegistry);
            break;
          }
          // Key 18 is field 2, parsed as a nested FriendInvite from its default instance with the
          // same registry.
          case 18: {
            invite_ = input.ReadMessage(global::Sh.ServerInteraction.FriendInvite.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartFriendsCoopInviteRequest(input, extensionRegistry);
    }
    
    public static StartFriendsCoopInviteRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartFriendsCoopInviteRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    private global::Sh.ServerInteraction.CoopRequestDetails requestDetails_;
    public global::Sh.ServerInteraction.CoopRequestDetails RequestDetails {
      get { return requestDetails_; }
    }

    private global::Sh.ServerInteraction.FriendInvite invite_;
    public global::Sh.ServerInteraction.FriendInvite Invite {
      get { return invite_; }
    }
    

    /// <summary>
    /// Each nested message is written only when non-null, so an instance with both fields null
    /// serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (requestDetails_ != null) {
        output.WriteMessage(1, requestDetails_);
      }
      if (invite_ != null) {
        output.WriteMessage(2, invite_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds the full size of each non-null nested message, including its key and length prefix,
    /// under the same conditions WriteTo uses.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (requestDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, requestDetails_);
      }
      if (invite_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, invite_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Each nested field is equal when both sides are null, or when the non-null side's Equals
    /// accepts the other.
    /// </summary>
    public override bool Equals(object obj) {
      StartFriendsCoopInviteRequest other = obj as StartFriendsCoopInviteRequest;
      if (other == null) return false;
      if (requestDetails_ == null && other.requestDetails_ != null)
        return false;
      if (requestDetails_ != null && !requestDetails_.Equals(other.requestDetails_)) return false;
      if (invite_ == null && other.invite_ != null)
        return false;
      if (invite_ != null && !invite_.Equals(other.invite_)) return false;
      return true;
    }
    
    /// <summary>
    /// Prints both fields, for debugging output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requestDetails", true, requestDetails_, writer);
      PrintField("invite", true, invite_, writer);
    }
  }
  
  /// <summary>
  /// Request carried under extension number 703 whose only content is the shared request details in
  /// field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopFindRandomPlayerRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<CoopFindRandomPlayerRequest> {
    /// <summary>
    /// Details start null, so the default instance serializes to zero bytes.
    /// </summary>
    private static readonly CoopFindRandomPlayerRequest defaultInstance = new CoopFindRandomPlayerRequest(
        (global::Sh.ServerInteraction.CoopRequestDetails) null);

    /// <summary>
    /// Touches CoopRequests.Descriptor only to make the CoopRequests static constructor run, which
    /// assigns Cmd below.
    /// </summary>
    static CoopFindRandomPlayerRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }

    private CoopFindRandomPlayerRequest() {
    }
    /// <summary>
    /// Must match the number passed for this type when CoopRequests builds Cmd.
    /// </summary>
    public const int CmdFieldNumber = 703;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CoopFindRandomPlayerRequest> Cmd;
    
    public CoopFindRandomPlayerRequest(
        global::Sh.ServerInteraction.CoopRequestDetails _requestDetails) {
      requestDetails_ = _requestDetails;
    }
    
    /// <summary>
    /// Any key other than 10, 0 or end-group goes to ParseUnknownField; details stay null if field
    /// 1 is absent.
    /// </summary>
    public CoopFindRandomPlayerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
          // Key 10 is field 1, a nested CoopRequestDetails; a repeated occurrence replaces the
          // earlier one.
          case 10: {
            requestDetails_ = input.ReadMessage(global::Sh.ServerInteraction.CoopRequestDetails.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopFindRandomPlayerRequest(input, extensionRegistry);
    }
    
    public static CoopFindRandomPlayerRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopFindRandomPlayerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    private global::Sh.ServerInteraction.CoopRequestDetails requestDetails_;
    public global::Sh.ServerInteraction.CoopRequestDetails RequestDetails {
      get { return requestDetails_; }
    }
    

    /// <summary>
    /// Writes field 1 only when details are present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (requestDetails_ != null) {
        output.WriteMessage(1, requestDetails_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (requestDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, requestDetails_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal when both details are null, or when this side's details are non-null and equal to the
    /// other's.
    /// </summary>
    public override bool Equals(object obj) {
      CoopFindRandomPlayerRequest other = obj as CoopFindRandomPlayerRequest;
      if (other == null) return false;
      if (requestDetails_ == null && other.requestDetails_ != null)
        return false;
      if (requestDetails_ != null && !requestDetails_.Equals(other.requestDetails_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requestDetails", true, requestDetails_, writer);
    }
  }
  
  /// <summary>
  /// Request carried under extension number 704: the shared request details plus two int32 values,
  /// a player id and an invite start time, in fields 2 and 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AcceptCoopInviteRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<AcceptCoopInviteRequest> {
    /// <summary>
    /// Both integers start at 0, and WriteTo still emits them, so the default instance serializes
    /// to 4 bytes.
    /// </summary>
    private static readonly AcceptCoopInviteRequest defaultInstance = new AcceptCoopInviteRequest(
        (global::Sh.ServerInteraction.CoopRequestDetails) null,
        (int) 0,
        (int) 0);

    /// <summary>
    /// Touches CoopRequests.Descriptor only to make the CoopRequests static constructor run, which
    /// assigns Cmd below.
    /// </summary>
    static AcceptCoopInviteRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopRequests.Descriptor, null);
    }

    private AcceptCoopInviteRequest() {
    }
    /// <summary>
    /// Must match the number passed for this type when CoopRequests builds Cmd.
    /// </summary>
    public const int CmdFieldNumber = 704;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.AcceptCoopInviteRequest> Cmd;
    
    /// <summary>
    /// Stores the arguments as given; only the details reference may be null.
    /// </summary>
    public AcceptCoopInviteRequest(
        global::Sh.ServerInteraction.CoopRequestDetails _requestDetails,
        int _playerId,
        int _inviteStartTime) {
      requestDetails_ = _requestDetails;
      playerId_ = _playerId;
      inviteStartTime_ = _inviteStartTime;
    }
    
    public AcceptCoopInviteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
          // Key 10 is field 1, a nested CoopRequestDetails.
          case 10: {
            requestDetails_ = input.ReadMessage(global::Sh.ServerInteraction.CoopRequestDetails.DefaultInstance, extensionRegistry);
            break;
          }
          // Key 16 is field 2 with wire type 0, a varint read as int32 into the player id.
          case 16: {
            input.ReadInt32(out playerId_);
            break;
          }
          // Key 24 is field 3 with wire type 0, a varint read as int32 into the invite start time.
          case 24: {
            input.ReadInt32(out inviteStartTime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AcceptCoopInviteRequest(input, extensionRegistry);
    }
    
    public static AcceptCoopInviteRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override AcceptCoopInviteRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    private global::Sh.ServerInteraction.CoopRequestDetails requestDetails_;
    public global::Sh.ServerInteraction.CoopRequestDetails RequestDetails {
      get { return requestDetails_; }
    }

    private int playerId_;
    public int PlayerId {
      get { return playerId_; }
    }

    private int inviteStartTime_;
    public int InviteStartTime {
      get { return inviteStartTime_; }
    }
    

    /// <summary>
    /// Details are skipped when null, but both integers are written every time, even when zero.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (requestDetails_ != null) {
        output.WriteMessage(1, requestDetails_);
      }
      output.WriteInt32(2, playerId_);
      output.WriteInt32(3, inviteStartTime_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each integer costs one key byte plus its varint: 0 gives 2 bytes, 300 gives 1 + 2 = 3, and
    /// any negative value is sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (requestDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, requestDetails_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, playerId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, inviteStartTime_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Details follow the same null rules as the other requests; both integers must match exactly.
    /// </summary>
    public override bool Equals(object obj) {
      AcceptCoopInviteRequest other = obj as AcceptCoopInviteRequest;
      if (other == null) return false;
      if (requestDetails_ == null && other.requestDetails_ != null)
        return false;
      if (requestDetails_ != null && !requestDetails_.Equals(other.requestDetails_)) return false;
      if (!playerId_.Equals(other.playerId_)) return false;
      if (!inviteStartTime_.Equals(other.inviteStartTime_)) return false;
      return true;
    }
    
    /// <summary>
    /// Prints all three fields in field-number order, for debugging output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("requestDetails", true, requestDetails_, writer);
      PrintField("playerId", true, playerId_, writer);
      PrintField("inviteStartTime", true, inviteStartTime_, writer);
    }
  }
  #endregion
  
}
#endregion Designer generated code
