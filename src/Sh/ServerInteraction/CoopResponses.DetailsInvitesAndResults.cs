/*
 * Defines immutable Protocol Buffers lite messages for cooperative-mode server responses: the
 * details of an active coop, a shop point state, an invite result, point modifiers, a list of
 * friend invitations, and a battle result with its nested Result. Each message is built either
 * from field values or by its stream constructor. That constructor reads tags until input ends,
 * stores the known field numbers in readonly fields and passes every other field to
 * ParseUnknownField. Nested messages are read by passing the nested type's DefaultInstance to
 * ReadMessage or ReadMessageArray. Serialization writes fields in field-number order, skipping
 * null sub-messages and empty lists, while enum and int fields are always written. Each static
 * constructor builds the shared default instance and then touches CoopResponses.Descriptor, which
 * runs that class's type initialization.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Response carrying a coop's history plus an optional selected point state and point entry. Any
  /// of the three may be null, but only the last two expose a Has flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActiveCoopDetailsResponse : pb::GeneratedMessageLite<ActiveCoopDetailsResponse> {
    private ActiveCoopDetailsResponse() {}
    /// <summary>
    /// Stores the given references unchanged. Any of them may be null, and a null field is left out
    /// when writing.
    /// </summary>
    public ActiveCoopDetailsResponse(
        global::Sh.ServerInteraction.CoopHistory _history,
        global::Sh.ServerInteraction.CoopSelectedPointState _selectedPointState,
        global::Sh.ServerInteraction.CoopPointEntry _pointEntry) {
      history_ = _history;
      selectedPointState_ = _selectedPointState;
      pointEntry_ = _pointEntry;
    }
    /// <summary>
    /// Parses from a stream. A field missing from the input stays null, and a field that appears
    /// twice keeps the last value read, because each case simply assigns.
    /// </summary>
    public ActiveCoopDetailsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A tag is (field number << 3) | wire type, so 10, 18 and 26 are fields 1, 2 and 3 in
        // length-delimited form. The default branch is listed first, but C# matches cases by
        // value, not by their order.
        switch(tag) {
          // A zero tag is never valid on the wire, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was embedded as a group, so parsing
            // returns without reading further tags.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Field numbers not handled above are handed to ParseUnknownField with the extension
            // registry instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            
            break;
          }
          case 10: {
            history_ = input.ReadMessage(global::Sh.ServerInteraction.CoopHistory.DefaultInstance, extensionRegistry); 
            break;
          }
          case 18: {
            selectedPointState_ = input.ReadMessage(global::Sh.ServerInteraction.CoopSelectedPointState.DefaultInstance, extensionRegistry); 
            break;
          }
          case 26: {
            pointEntry_ = input.ReadMessage(global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      // Reached when ReadTag reports no more tags. The check confirms the last tag read was zero,
      // meaning input ended normally and not inside a group.
      input.CheckLastTagZero();
    }
    #region Static containing object
    /// <summary>
    /// Builds the shared default instance with all fields null first. It then reads
    /// CoopResponses.Descriptor only so that class's static initialization runs; the comparison
    /// result is discarded.
    /// </summary>
    static ActiveCoopDetailsResponse() {
      defaultInstance = new ActiveCoopDetailsResponse(null, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    /// <summary>
    /// Lets any instance, typically DefaultInstance, produce a new message parsed from the given
    /// stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ActiveCoopDetailsResponse(input, extensionRegistry);
    }
    
    /// <summary>
    /// Number under which this message travels as an extension of BaseResponse. Cmd below is typed
    /// as the BaseResponse extension that holds this message.
    /// </summary>
    public const int CmdFieldNumber = 1007;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ActiveCoopDetailsResponse> Cmd;
    /// <summary>
    /// Assigned once by the static constructor, so DefaultInstance and DefaultInstanceForType
    /// always return this same object.
    /// </summary>
    private static readonly ActiveCoopDetailsResponse defaultInstance;
    
    public static ActiveCoopDetailsResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override ActiveCoopDetailsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// History has no Has flag, so callers must test it for null themselves. It is null when field
    /// 1 is absent.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CoopHistory history_;
    public global::Sh.ServerInteraction.CoopHistory History {
      get { return history_; }
    }
    
    private readonly global::Sh.ServerInteraction.CoopSelectedPointState selectedPointState_;
    /// <summary>
    /// A plain null test, so it is true exactly when field 2 was supplied to the constructor or
    /// parsed.
    /// </summary>
    public bool HasSelectedPointState {
      get { return selectedPointState_ != null; }
    }
    public global::Sh.ServerInteraction.CoopSelectedPointState SelectedPointState {
      get { return selectedPointState_; }
    }
    
    private readonly global::Sh.ServerInteraction.CoopPointEntry pointEntry_;
    public bool HasPointEntry {
      get { return pointEntry_ != null; }
    }
    public global::Sh.ServerInteraction.CoopPointEntry PointEntry {
      get { return pointEntry_; }
    }
    
    /// <summary>
    /// Fields go out in number order 1, 2, 3, and each one is skipped when null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (history_ != null) {
        output.WriteMessage(1, history_);
      }
      if (selectedPointState_ != null) {
        output.WriteMessage(2, selectedPointState_);
      }
      if (pointEntry_ != null) {
        output.WriteMessage(3, pointEntry_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read by walking the fields; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the tag, length prefix and body of each present sub-message. For example, a 5-byte
    /// history under field 1 costs 1 tag byte + 1 length byte + 5 = 7. An instance with all fields
    /// null has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (history_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, history_);
      }
      if (selectedPointState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, selectedPointState_);
      }
      if (pointEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, pointEntry_);
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance. This stays consistent with Equals whatever the field values,
    /// since equal instances always share the hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      // Any argument that is null or of another type gives false. Each sub-message is then
      // compared by its own Equals: two nulls count as equal, and null against non-null counts as
      // different.
      ActiveCoopDetailsResponse other = obj as ActiveCoopDetailsResponse;
      if (other == null) {
        return false;
      }
      if (history_ == null) {
        if (other.history_ != null) {
          return false;
        }
      } else  if (!history_.Equals(other.history_)) {
        return false;
      }
      if (selectedPointState_ == null) {
        if (other.selectedPointState_ != null) {
          return false;
        }
      } else  if (!selectedPointState_.Equals(other.selectedPointState_)) {
        return false;
      }
      if (pointEntry_ == null) {
        if (other.pointEntry_ != null) {
          return false;
        }
      } else  if (!pointEntry_.Equals(other.pointEntry_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("history", true, history_, writer);
      PrintField("selectedPointState", selectedPointState_ != null, selectedPointState_, writer);
      PrintField("pointEntry", pointEntry_ != null, pointEntry_, writer);
    }
  }

  /// <summary>
  /// Single-field response wrapping a CoopShopPointState under field 1, extension number 1009.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopShopPointStateResponse : pb::GeneratedMessageLite<CoopShopPointStateResponse> {
    private CoopShopPointStateResponse() {}
    public CoopShopPointStateResponse(
        global::Sh.ServerInteraction.CoopShopPointState _shopState) {
      shopState_ = _shopState;
    }
    /// <summary>
    /// Only tag 10 (field 1, length-delimited) is recognized. A missing field leaves ShopState
    /// null, and there is no Has flag to test it.
    /// </summary>
    public CoopShopPointStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            shopState_ = input.ReadMessage(global::Sh.ServerInteraction.CoopShopPointState.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #region Static containing object
    static CoopShopPointStateResponse() {
      // The default instance has a null shop state.
      defaultInstance = new CoopShopPointStateResponse(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopShopPointStateResponse(input, extensionRegistry);
    }
    
    public const int CmdFieldNumber = 1009;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopShopPointStateResponse> Cmd;
    private static readonly CoopShopPointStateResponse defaultInstance;
    
    public static CoopShopPointStateResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override CoopShopPointStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.CoopShopPointState shopState_;
    public global::Sh.ServerInteraction.CoopShopPointState ShopState {
      get { return shopState_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (shopState_ != null) {
        output.WriteMessage(1, shopState_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Size is 0 when shopState_ is null. Otherwise it is the tag byte plus the length prefix plus
    /// the nested message's size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (shopState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, shopState_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopShopPointStateResponse other = obj as CoopShopPointStateResponse;
      if (other == null) {
        return false;
      }
      if (shopState_ == null) {
        if (other.shopState_ != null) {
          return false;
        }
      } else  if (!shopState_.Equals(other.shopState_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopState", true, shopState_, writer);
    }
  }

  /// <summary>
  /// Reports the status of an invite operation and, optionally, the friend invitation it concerns.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopInviteResultResponse : pb::GeneratedMessageLite<CoopInviteResultResponse> {
    private CoopInviteResultResponse() {}
    /// <summary>
    /// The status is always set. The invited friend may be null, which omits field 2.
    /// </summary>
    public CoopInviteResultResponse(
        global::Sh.ServerInteraction.CoopInviteOperationStatus _result,
        global::Sh.ServerInteraction.InviteToFriend _invitedFriend) {
      result_ = _result;
      invitedFriend_ = _invitedFriend;
    }
    public CoopInviteResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint, read by reference into result_ as the enum type. Tag 18
          // below is field 2, the invited friend.
          case 8: {
            input.ReadEnum<global::Sh.ServerInteraction.CoopInviteOperationStatus>(ref result_); 
            break;
          }
          case 18: {
            invitedFriend_ = input.ReadMessage(global::Sh.ServerInteraction.InviteToFriend.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #region Static containing object
    static CoopInviteResultResponse() {
      // Default status is SUCCESS, matching the field initializer below, with no invited friend.
      defaultInstance = new CoopInviteResultResponse(global::Sh.ServerInteraction.CoopInviteOperationStatus.SUCCESS, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopInviteResultResponse(input, extensionRegistry);
    }
    
    public const int CmdFieldNumber = 1010;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInviteResultResponse> Cmd;
    private static readonly CoopInviteResultResponse defaultInstance;
    
    public static CoopInviteResultResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override CoopInviteResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Field initializers run before every constructor body. A stream without field 1 therefore
    /// parses with SUCCESS, and the private constructor also yields SUCCESS.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CoopInviteOperationStatus result_ = global::Sh.ServerInteraction.CoopInviteOperationStatus.SUCCESS;
    public global::Sh.ServerInteraction.CoopInviteOperationStatus Result {
      get { return result_; }
    }
    
    private readonly global::Sh.ServerInteraction.InviteToFriend invitedFriend_;
    public bool HasInvitedFriend {
      get { return invitedFriend_ != null; }
    }
    public global::Sh.ServerInteraction.InviteToFriend InvitedFriend {
      get { return invitedFriend_; }
    }
    
    /// <summary>
    /// The enum is written unconditionally, so field 1 is on the wire even when it holds the
    /// default. The friend is written only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) result_, result_);
      if (invitedFriend_ != null) {
        output.WriteMessage(2, invitedFriend_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The enum costs one tag byte plus its varint, so a value of 2 takes 1 + 1 = 2 bytes before
    /// the optional friend message is added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
      if (invitedFriend_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, invitedFriend_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopInviteResultResponse other = obj as CoopInviteResultResponse;
      if (other == null) {
        return false;
      }
      // The enum is compared by value first. The optional friend is then compared with the same
      // null handling as the other messages.
      if (result_ != other.result_) {
        return false;
      }
      if (invitedFriend_ == null) {
        if (other.invitedFriend_ != null) {
          return false;
        }
      } else  if (!invitedFriend_.Equals(other.invitedFriend_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("result", true, result_, writer);
      PrintField("invitedFriend", invitedFriend_ != null, invitedFriend_, writer);
    }
  }

  /// <summary>
  /// Carries a repeated list of MemberGeneratedModifiers under field 1. After either constructor
  /// the list is non-null, and it is empty when nothing was given or parsed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointModifiersResponse : pb::GeneratedMessageLite<CoopPointModifiersResponse> {
    public CoopPointModifiersResponse(
        scg::IList<global::Sh.ServerInteraction.MemberGeneratedModifiers> _generatedModifiers) {
      // A null argument maps to a cached empty read-only collection. Otherwise the caller's list
      // is wrapped, not copied, so later changes to that list show through this message.
      generatedModifiers_ = _generatedModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberGeneratedModifiers>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.MemberGeneratedModifiers>(_generatedModifiers);
    }
    public CoopPointModifiersResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // ReadMessageArray receives the current tag so it can read the repeated elements. Its
            // result is assigned to the field, replacing any earlier value.
            generatedModifiers_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.MemberGeneratedModifiers.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      // With no field 1 in the input the list is still null, so it is replaced by the cached empty
      // collection. This keeps GeneratedModifiersNullOrEmpty and Equals from dereferencing null.
      if (generatedModifiers_ == null) {
        generatedModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.MemberGeneratedModifiers>();
      }
      input.CheckLastTagZero();
    }
    #region Static containing object
    static CoopPointModifiersResponse() {
      defaultInstance = new CoopPointModifiersResponse(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointModifiersResponse(input, extensionRegistry);
    }
    
    public const int CmdFieldNumber = 1011;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopPointModifiersResponse> Cmd;
    private static readonly CoopPointModifiersResponse defaultInstance;
    
    public static CoopPointModifiersResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override CoopPointModifiersResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.MemberGeneratedModifiers> generatedModifiers_;
    /// <summary>
    /// Tests only Count. Both constructors ensure the list is non-null, so this does not throw.
    /// </summary>
    public bool GeneratedModifiersNullOrEmpty {
      get { return generatedModifiers_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.MemberGeneratedModifiers> GeneratedModifiersList {
      get { return generatedModifiers_; }
    }
    
    /// <summary>
    /// Writes nothing for an empty list. Otherwise each element goes out as its own field-1 entry.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (generatedModifiers_ != null && generatedModifiers_.Count > 0) {
        output.WriteMessageArray(1, generatedModifiers_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element pays its own tag and length prefix. For example, elements of 3 and 4 bytes give
    /// (1+1+3) + (1+1+4) = 11 bytes; an empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (generatedModifiers_ != null) {
        foreach (pb::IMessageLite element in generatedModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopPointModifiersResponse other = obj as CoopPointModifiersResponse;
      if (other == null) {
        return false;
      }
      // Lists that are the same reference, such as two instances sharing the cached empty
      // collection, skip the loop. Otherwise the counts must match and the elements must be equal
      // pairwise in the same order.
      if (generatedModifiers_ != other.generatedModifiers_) {
        if (generatedModifiers_.Count != other.generatedModifiers_.Count) {
          return false;
        }
        for (int ix = 0; ix < generatedModifiers_.Count; ix++) {
          if (!generatedModifiers_[ix].Equals(other.generatedModifiers_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("generatedModifiers", generatedModifiers_, writer);
    }
  }

  /// <summary>
  /// Same shape as CoopPointModifiersResponse, but it lists InviteToFriend entries under field 1
  /// with extension number 1012.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopInvitationsToFriends : pb::GeneratedMessageLite<CoopInvitationsToFriends> {
    public CoopInvitationsToFriends(
        scg::IList<global::Sh.ServerInteraction.InviteToFriend> _invitesToFriends) {
      // Null becomes the shared empty collection, and a non-null list is wrapped without copying.
      invitesToFriends_ = _invitesToFriends == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.InviteToFriend>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.InviteToFriend>(_invitesToFriends);
    }
    public CoopInvitationsToFriends(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            invitesToFriends_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.InviteToFriend.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      // Ensures a non-null list after parsing even when field 1 never appeared.
      if (invitesToFriends_ == null) {
        invitesToFriends_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.InviteToFriend>();
      }
      input.CheckLastTagZero();
    }
    #region Static containing object
    static CoopInvitationsToFriends() {
      defaultInstance = new CoopInvitationsToFriends(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopInvitationsToFriends(input, extensionRegistry);
    }
    
    public const int CmdFieldNumber = 1012;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInvitationsToFriends> Cmd;
    private static readonly CoopInvitationsToFriends defaultInstance;
    
    public static CoopInvitationsToFriends DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override CoopInvitationsToFriends DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.InviteToFriend> invitesToFriends_;
    public bool InvitesToFriendsNullOrEmpty {
      get { return invitesToFriends_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.InviteToFriend> InvitesToFriendsList {
      get { return invitesToFriends_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Writing is skipped for an empty list, matching the size of 0 computed below.
      if (invitesToFriends_ != null && invitesToFriends_.Count > 0) {
        output.WriteMessageArray(1, invitesToFriends_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (invitesToFriends_ != null) {
        foreach (pb::IMessageLite element in invitesToFriends_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopInvitationsToFriends other = obj as CoopInvitationsToFriends;
      if (other == null) {
        return false;
      }
      // Order matters: the same invites in a different order compare unequal.
      if (invitesToFriends_ != other.invitesToFriends_) {
        if (invitesToFriends_.Count != other.invitesToFriends_.Count) {
          return false;
        }
        for (int ix = 0; ix < invitesToFriends_.Count; ix++) {
          if (!invitesToFriends_[ix].Equals(other.invitesToFriends_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("invitesToFriends", invitesToFriends_, writer);
    }
  }

  /// <summary>
  /// Battle result response: a Status enum that is always written, and an optional Result message
  /// holding a replay and a history version.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopBattleResultResponse : pb::GeneratedMessageLite<CoopBattleResultResponse> {
    private CoopBattleResultResponse() {}
    /// <summary>
    /// Passing null for the result omits field 2 when writing.
    /// </summary>
    public CoopBattleResultResponse(
        global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Status _status,
        global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Result _result) {
      status_ = _status;
      result_ = _result;
    }
    /// <summary>
    /// Tag 8 reads the status varint into status_, and tag 18 reads the nested Result. Without tag
    /// 8 the status keeps the enum's zero value, ERROR.
    /// </summary>
    public CoopBattleResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadEnum<global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Status>(ref status_); 
            break;
          }
          case 18: {
            result_ = input.ReadMessage(global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Result.DefaultInstance, extensionRegistry); 
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #region Static containing object
    static CoopBattleResultResponse() {
      // The default reports ERROR with no result, so a message parsed from empty input equals the
      // default instance.
      defaultInstance = new CoopBattleResultResponse(global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Status.ERROR, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopBattleResultResponse(input, extensionRegistry);
    }
    
    public const int CmdFieldNumber = 1013;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopBattleResultResponse> Cmd;
    private static readonly CoopBattleResultResponse defaultInstance;
    
    public static CoopBattleResultResponse DefaultInstance {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return defaultInstance; }
    }
    
    public override CoopBattleResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Status status_;
    public global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Status Status {
      get { return status_; }
    }
    
    private readonly global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Result result_;
    public bool HasResult {
      get { return result_ != null; }
    }
    public global::Sh.ServerInteraction.CoopBattleResultResponse.Types.Result Result {
      get { return result_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Status is always written. For IN_THE_PROCESS (1) this is the tag byte 0x08 followed by
      // 0x01.
      output.WriteEnum(1, (int) status_, status_);
      if (result_ != null) {
        output.WriteMessage(2, result_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each of the three defined statuses fits in one varint byte, so the status costs 2 bytes. The
    /// optional result adds its tag, length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Status);
      if (result_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, result_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CoopBattleResultResponse other = obj as CoopBattleResultResponse;
      if (other == null) {
        return false;
      }
      if (status_ != other.status_) {
        return false;
      }
      if (result_ == null) {
        if (other.result_ != null) {
          return false;
        }
      } else  if (!result_.Equals(other.result_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("status", true, status_, writer);
      PrintField("result", result_ != null, result_, writer);
    }
    
    #region Nested types
    /// <summary>
    /// Holds the nested Status enum and Result message, referenced as
    /// CoopBattleResultResponse.Types members.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// ERROR is 0, so it is the value an absent status field leaves in status_.
      /// </summary>
      public enum Status {
        ERROR = 0,
        IN_THE_PROCESS = 1,
        SUCCESS = 2,
      }
      
      /// <summary>
      /// Nested payload: a BattleResult replay under field 1 and an int32 history version under
      /// field 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Result : pb::GeneratedMessageLite<Result> {
        private Result() {}
        public Result(
            global::Sh.ServerInteraction.BattleResult _replay,
            int _historyVersion) {
          replay_ = _replay;
          historyVersion_ = _historyVersion;
        }
        /// <summary>
        /// Tag 10 is field 1 (the replay, length-delimited) and tag 16 is field 2 (the history
        /// version, varint). The version is read directly into the readonly field through an out
        /// reference.
        /// </summary>
        public Result(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                replay_ = input.ReadMessage(global::Sh.ServerInteraction.BattleResult.DefaultInstance, extensionRegistry); 
                break;
              }
              case 16: {
                input.ReadInt32(out historyVersion_); 
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        #region Static containing object
        static Result() {
          // The default holds no replay and history version 0.
          defaultInstance = new Result(null, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        #endregion
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Result(input, extensionRegistry);
        }
        
        private static readonly Result defaultInstance;
        
        public static Result DefaultInstance {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get { return defaultInstance; }
        }
        
        public override Result DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Replay has no Has flag and is null when field 1 is absent.
        /// </summary>
        private readonly global::Sh.ServerInteraction.BattleResult replay_;
        public global::Sh.ServerInteraction.BattleResult Replay {
          get { return replay_; }
        }
        
        private readonly int historyVersion_;
        public int HistoryVersion {
          get { return historyVersion_; }
        }
        
        /// <summary>
        /// History version is always written, even when 0. The replay is written only when present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (replay_ != null) {
            output.WriteMessage(1, replay_);
          }
          output.WriteInt32(2, historyVersion_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// For example, no replay and historyVersion 5 gives 1 tag byte + 1 varint byte = 2. A
        /// negative version takes a 10-byte varint under protobuf int32 encoding, giving 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (replay_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, replay_);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(2, historyVersion_);
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object obj) {
          Result other = obj as Result;
          if (other == null) {
            return false;
          }
          // The replay is compared with null-aware value equality, then the history version by
          // value.
          if (replay_ == null) {
            if (other.replay_ != null) {
              return false;
            }
          } else  if (!replay_.Equals(other.replay_)) {
            return false;
          }
          if (historyVersion_ != other.historyVersion_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("replay", true, replay_, writer);
          PrintField("historyVersion", true, historyVersion_, writer);
        }
      }
    }
    #endregion
  }
}
