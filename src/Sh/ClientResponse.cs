/*
 * Four immutable protocol-buffer request messages, each exposed as an extension of BaseRequest
 * under field numbers 118 to 121. A message is built either from field values through its public
 * constructor or by its parsing constructor, which reads tags from an ICodedInputStream until the
 * stream ends or an end-group tag appears. WriteTo writes every field in field-number order, and
 * SerializedSize recomputes the byte count on each call. Each static constructor reads
 * SystemRequests.Descriptor, which makes that type's static initialization run before any of these
 * classes is used; the Cmd extension fields are not assigned in this code.
 */
using System;
using Google.ProtocolBuffers;
using System.Text;
using pb = global::Google.ProtocolBuffers;

namespace Sh
{
namespace ServerInteraction
{
  /// <summary>
  /// Carries one string, token, as field 1 of the message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetPushNotificationTokenRequest : GeneratedMessageLite<SetPushNotificationTokenRequest> {
    /// <summary>
    /// The shared default holds a null token; because every field is readonly, the instance cannot
    /// change after creation.
    /// </summary>
    private static readonly SetPushNotificationTokenRequest defaultInstance = new SetPushNotificationTokenRequest(null);
    public new static SetPushNotificationTokenRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override SetPushNotificationTokenRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension number under which this message sits inside a BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 118;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetPushNotificationTokenRequest> Cmd;
    private SetPushNotificationTokenRequest() { }
    
    private readonly string token_;
    
    public SetPushNotificationTokenRequest(
        string _token) {
      token_ = _token;
    }
    
    /// <summary>
    /// Readonly fields can still be filled through out arguments here because this runs inside a
    /// constructor. If a tag repeats, the later value overwrites the earlier one.
    /// </summary>
    public SetPushNotificationTokenRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid in the wire format, so it aborts parsing with an exception.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type used for
          // strings.
          case 10:
            input.ReadString(out token_);
            break;
          default:
            // An end-group tag means the message was embedded in a group, so parsing stops here
            // rather than at the end of the stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this class does not know are passed to ParseUnknownField, so newer senders
            // can add fields without breaking this reader.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // Reached when ReadTag reports that the input is exhausted.
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetPushNotificationTokenRequest(input, extensionRegistry);
    }
    
    public string Token {
      get { return token_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, token_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Worked example: the token "abc" costs 1 tag byte, 1 length byte and 3 content bytes, for 5
    /// in total.
    /// </summary>
    private int CalcSerializedSize()
    {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, token_);
      return size;
    }
    
    /// <summary>
    /// A constant hash stays consistent with Equals, because any two equal instances get the same
    /// value.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SetPushNotificationTokenRequest other = obj as SetPushNotificationTokenRequest;
      if (other == null)
        return false;
      
      // The string operator compares by content, and two null tokens count as equal.
      if (token_ != other.token_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("token", true, token_, writer);
    }
    /// <summary>
    /// Touching the descriptor forces SystemRequests to initialize before this class's members are
    /// used.
    /// </summary>
    static SetPushNotificationTokenRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Same shape as the token request, but the single string field 1 holds steamId and the extension
  /// number is 119.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BindSteamAccountRequest : GeneratedMessageLite<BindSteamAccountRequest> {
    private static readonly BindSteamAccountRequest defaultInstance = new BindSteamAccountRequest(null);
    public new static BindSteamAccountRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override BindSteamAccountRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 119;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BindSteamAccountRequest> Cmd;
    private BindSteamAccountRequest() { }
    
    private readonly string steamId_;
    
    public BindSteamAccountRequest(
        string _steamId) {
      steamId_ = _steamId;
    }
    
    public BindSteamAccountRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            // Because each read assigns through out, a second tag 10 in the same input replaces
            // the first steamId.
            input.ReadString(out steamId_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BindSteamAccountRequest(input, extensionRegistry);
    }
    
    public string SteamId {
      get { return steamId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written on every call, even when its value is the empty string.
      output.WriteString(1, steamId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize()
    {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, steamId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      BindSteamAccountRequest other = obj as BindSteamAccountRequest;
      if (other == null)
        return false;
      
      if (steamId_ != other.steamId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("steamId", true, steamId_, writer);
    }
    static BindSteamAccountRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Carries two fields: an int32 shopGoodId as field 1 and a string shopGoodSku as field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReserveRealPurchaseGoodRequest : GeneratedMessageLite<ReserveRealPurchaseGoodRequest> {
    /// <summary>
    /// The default instance has id 0 and a null SKU.
    /// </summary>
    private static readonly ReserveRealPurchaseGoodRequest defaultInstance = new ReserveRealPurchaseGoodRequest(0, null);
    public new static ReserveRealPurchaseGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override ReserveRealPurchaseGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 120;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ReserveRealPurchaseGoodRequest> Cmd;
    private ReserveRealPurchaseGoodRequest() { }
    
    private readonly int shopGoodId_;
    private readonly string shopGoodSku_;
    
    public ReserveRealPurchaseGoodRequest(
        int _shopGoodId,
        string _shopGoodSku) {
      shopGoodId_ = _shopGoodId;
      shopGoodSku_ = _shopGoodSku;
    }
    
    public ReserveRealPurchaseGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Tag 8 is (1 << 3) | 0, which is field 1 with the varint wire type.
          case 8:
            input.ReadInt32(out shopGoodId_);
            break;
          // Tag 18 is (2 << 3) | 2, which is field 2 with the length-delimited wire type.
          case 18:
            input.ReadString(out shopGoodSku_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReserveRealPurchaseGoodRequest(input, extensionRegistry);
    }
    
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    public string ShopGoodSku {
      get { return shopGoodSku_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields are written in ascending field-number order; the parser also accepts them in any
      // order.
      output.WriteInt32(1, shopGoodId_);
      output.WriteString(2, shopGoodSku_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize()
    {
      int size = 0;
      // Worked example: an id of 5 costs 1 tag byte plus 1 varint byte, so 2 bytes. A negative id
      // is sign-extended to a 10-byte varint, so it costs 11 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      size += pb::CodedOutputStream.ComputeStringSize(2, shopGoodSku_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ReserveRealPurchaseGoodRequest other = obj as ReserveRealPurchaseGoodRequest;
      if (other == null)
        return false;
      
      // Both fields must match. The id is compared by value and the SKU by string content.
      if (!shopGoodId_.Equals(other.shopGoodId_)) return false;
      if (shopGoodSku_ != other.shopGoodSku_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("shopGoodSku", true, shopGoodSku_, writer);
    }
    static ReserveRealPurchaseGoodRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Carries a single int32 offerId as field 1, sent under extension number 121.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompleteOfferRequest : GeneratedMessageLite<CompleteOfferRequest> {
    private static readonly CompleteOfferRequest defaultInstance = new CompleteOfferRequest(0);
    public new static CompleteOfferRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override CompleteOfferRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 121;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteOfferRequest> Cmd;
    private CompleteOfferRequest() { }
    
    private readonly int offerId_;
    
    public CompleteOfferRequest(
        int _offerId) {
      offerId_ = _offerId;
    }
    
    public CompleteOfferRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            // Unknown tags around this one are skipped, so offerId is picked up wherever it
            // appears in the input.
            input.ReadInt32(out offerId_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompleteOfferRequest(input, extensionRegistry);
    }
    
    public int OfferId {
      get { return offerId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, offerId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize()
    {
      int size = 0;
      // Worked example: an offerId of 300 needs a 2-byte varint, so together with its 1-byte tag
      // the message is 3 bytes long.
      size += pb::CodedOutputStream.ComputeInt32Size(1, offerId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CompleteOfferRequest other = obj as CompleteOfferRequest;
      if (other == null)
        return false;
      
      if (!offerId_.Equals(other.offerId_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("offerId", true, offerId_, writer);
    }
    /// <summary>
    /// Like the other three classes, this runs once before first use and ensures SystemRequests has
    /// been initialized.
    /// </summary>
    static CompleteOfferRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
  }
  
}
}
