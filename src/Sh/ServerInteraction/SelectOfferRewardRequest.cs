/*
 * Defines four immutable protocol-buffer request messages that ride as extensions of BaseRequest,
 * each carrying a few int fields and, in one case, an enum and a string. Every class has the same
 * shape: a readonly field set by a plain constructor or filled by a tag-driven parsing
 * constructor, a shared default instance, and WriteTo and CalcSerializedSize that emit and measure
 * the fields in field-number order. Equals compares field by field, and PrintTo prints every
 * field. Each static constructor reads SystemRequests.Descriptor, so that class is initialized
 * before any of these messages is used.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code
namespace Sh.ServerInteraction {
  
  /// <summary>
  /// Carries two ints, an offer id as field 1 and an index as field 2, both always serialized,
  /// including when zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SelectOfferRewardRequest : GeneratedMessageLite<SelectOfferRewardRequest> {
    /// <summary>
    /// Static field initializers run before the static constructor body, so DefaultInstance is
    /// already non-null when the body reads SystemRequests.Descriptor.
    /// </summary>
    private static readonly SelectOfferRewardRequest defaultInstance = new SelectOfferRewardRequest(0, 0);
    /// <summary>
    /// Field number under which this message sits inside a BaseRequest. Cmd is the typed extension
    /// handle that uses this number.
    /// </summary>
    public const int CmdFieldNumber = 122;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SelectOfferRewardRequest> Cmd;
    /// <summary>
    /// Readonly fields can still be filled through out arguments inside the parsing constructor.
    /// After construction they never change, so the message is immutable.
    /// </summary>
    private readonly int offerId_;
    private readonly int index_;

    /// <summary>
    /// Parser entry point used by the runtime. It always builds a fresh instance from the stream
    /// and never returns the receiver.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SelectOfferRewardRequest(input, extensionRegistry);
    }

    private SelectOfferRewardRequest() { }
    
    /// <summary>
    /// The comparison result is discarded. Reading the static field only forces SystemRequests to
    /// run its type initializer before this class is used.
    /// </summary>
    static SelectOfferRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    public SelectOfferRewardRequest(int _offerId, int _index){
      this.offerId_ = _offerId;
      this.index_ = _index;
    }

    /// <summary>
    /// Reads tags until the input runs out. Fields missing from the input stay at 0, and a repeated
    /// tag overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    public SelectOfferRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in protobuf wire format, so parsing fails instead of
          // looping.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group. Parsing stops there and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with any other field number or wire type are passed to ParseUnknownField rather
            // than rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type ((1 << 3) | 0). Tag 16 below is field 2 ((2 <<
          // 3) | 0).
          case 8: {
            input.ReadInt32(out offerId_);
            break;
          }
          case 16: {
            input.ReadInt32(out index_);
            break;
          }
        }
      }
      
      // Confirms that the stream ended cleanly instead of inside a group.
      input.CheckLastTagZero();
    }
    
    public static SelectOfferRewardRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SelectOfferRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int OfferId {
      get { return offerId_; }
    }
    public int Index {
      get { return index_; }
    }
    
    /// <summary>
    /// Writes field 1 and then field 2 with no presence check, so a zero id still costs two bytes
    /// on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, offerId_);
      output.WriteInt32(2, index_);
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each int32 field costs a one-byte tag plus its varint. For example, offerId 5 and index 0
    /// give 1+1 + 1+1 = 4 bytes, and a negative value takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, offerId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, index_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// A null or a message of another type compares unequal. Otherwise both ints must match.
    /// </summary>
    public override bool Equals(object obj) {
      SelectOfferRewardRequest other = obj as SelectOfferRewardRequest;
      if (other == null) return false;
      if (offerId_ != other.offerId_) return false;
      if (index_ != other.index_) return false;
      return true;
    }
    
    /// <summary>
    /// Passing true as the presence flag means both fields are always printed, even when they are
    /// zero.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("offerId", true, offerId_, writer);
      PrintField("index", true, index_, writer);
    }
  }
  
  /// <summary>
  /// Carries a present id, a recipient id, a visibility enum (field 3) and a free-text description
  /// (field 4).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendPresentRequest : GeneratedMessageLite<SendPresentRequest> {
    /// <summary>
    /// In the default instance the visibility is ALL and the description is null.
    /// </summary>
    private static readonly SendPresentRequest defaultInstance = new SendPresentRequest(0, 0, global::Sh.ServerInteraction.ReceievedPresentEntry.Types.VisibilityState.ALL, null);
    public const int CmdFieldNumber = 123;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendPresentRequest> Cmd;
    private readonly int presentId_;
    private readonly int recipientId_;
    private readonly ReceievedPresentEntry.Types.VisibilityState visibilityState_;
    private readonly string description_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SendPresentRequest(input, extensionRegistry);
    }

    private SendPresentRequest() { }
    
    static SendPresentRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    public SendPresentRequest(int _presentId, int _recipientId, global::Sh.ServerInteraction.ReceievedPresentEntry.Types.VisibilityState _visibilityState, string _description){
      this.presentId_ = _presentId;
      this.recipientId_ = _recipientId;
      this.visibilityState_ = _visibilityState;
      this.description_ = _description;
    }

    public SendPresentRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out presentId_);
            break;
          }
          case 16: {
            input.ReadInt32(out recipientId_);
            break;
          }
          case 24: {
            // Tag 24 is field 3 as a varint enum. The value is read straight into the readonly
            // field by ref.
            input.ReadEnum(ref visibilityState_);
            break;
          }
          // Tag 34 is field 4 with length-delimited wire type ((4 << 3) | 2), as strings use.
          case 34: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static SendPresentRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SendPresentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PresentId {
      get { return presentId_; }
    }
    public int RecipientId {
      get { return recipientId_; }
    }
    public global::Sh.ServerInteraction.ReceievedPresentEntry.Types.VisibilityState VisibilityState {
      get { return visibilityState_; }
    }
    public string Description {
      get { return description_; }
    }
    
    /// <summary>
    /// Emits the four fields in number order. The enum is written both as its int value and as the
    /// typed value.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, presentId_);
      output.WriteInt32(2, recipientId_);
      output.WriteEnum(3, (int) visibilityState_, visibilityState_);
      output.WriteString(4, description_);
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// A string costs a tag byte, a length varint and its UTF-8 bytes. For example, "abc" adds 1 +
    /// 1 + 3 = 5 bytes to the int fields and the enum field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, presentId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, recipientId_);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) VisibilityState);
      size += pb::CodedOutputStream.ComputeStringSize(4, description_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SendPresentRequest other = obj as SendPresentRequest;
      if (other == null) return false;
      if (presentId_ != other.presentId_) return false;
      if (recipientId_ != other.recipientId_) return false;
      if (visibilityState_ != other.visibilityState_) return false;
      // C# string != compares by value, so two separately parsed descriptions with the same text
      // compare equal.
      if (description_ != other.description_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("presentId", true, presentId_, writer);
      PrintField("recipientId", true, recipientId_, writer);
      PrintField("visibilityState", true, visibilityState_, writer);
      PrintField("description", true, description_, writer);
    }
  }
  
  /// <summary>
  /// Carries only the id of the present entry to remove, as field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RemovePresentRequest : GeneratedMessageLite<RemovePresentRequest> {
    private static readonly RemovePresentRequest defaultInstance = new RemovePresentRequest(0);
    public const int CmdFieldNumber = 124;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RemovePresentRequest> Cmd;
    private readonly int presentEntryId_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RemovePresentRequest(input, extensionRegistry);
    }

    private RemovePresentRequest() { }
    
    static RemovePresentRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    public RemovePresentRequest(int _presentEntryId){
      this.presentEntryId_ = _presentEntryId;
    }

    public RemovePresentRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out presentEntryId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static RemovePresentRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override RemovePresentRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PresentEntryId {
      get { return presentEntryId_; }
    }
    
    /// <summary>
    /// Always writes field 1, so even id 0 costs two bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, presentEntryId_);
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, presentEntryId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RemovePresentRequest other = obj as RemovePresentRequest;
      if (other == null) return false;
      if (presentEntryId_ != other.presentEntryId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("presentEntryId", true, presentEntryId_, writer);
    }
  }
  
  /// <summary>
  /// AdsMainRewardApply
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ApplyAdsMainRewardRequest : GeneratedMessageLite<ApplyAdsMainRewardRequest> {
    /// <summary>
    /// The default instance has adsId 0. It is the same shared object that DefaultInstance and
    /// DefaultInstanceForType return.
    /// </summary>
    private static readonly ApplyAdsMainRewardRequest defaultInstance = new ApplyAdsMainRewardRequest(0);
    public const int CmdFieldNumber = 125;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ApplyAdsMainRewardRequest> Cmd;
    private readonly int adsId_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ApplyAdsMainRewardRequest(input, extensionRegistry);
    }

    private ApplyAdsMainRewardRequest() { }
    
    static ApplyAdsMainRewardRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    public ApplyAdsMainRewardRequest(int _adsId){
      this.adsId_ = _adsId;
    }

    /// <summary>
    /// Follows the same parse loop as the other messages. Only tag 8 (field 1, varint) is
    /// recognized, and a missing field leaves adsId at 0.
    /// </summary>
    public ApplyAdsMainRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out adsId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public static ApplyAdsMainRewardRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override ApplyAdsMainRewardRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int AdsId {
      get { return adsId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, adsId_);
    }
    
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// For example, adsId 300 needs a two-byte varint, since it is above 127, so the message is 1 +
    /// 2 = 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, adsId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ApplyAdsMainRewardRequest other = obj as ApplyAdsMainRewardRequest;
      if (other == null) return false;
      if (adsId_ != other.adsId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsId", true, adsId_, writer);
    }
  }
  
}
#endregion Designer generated code
