/*
 * Defines two immutable protocol-buffer lite messages for shop commands. The first names a shop
 * and a good within it; the second names only a shop. Each is built either from plain integers or
 * by decoding a coded input stream, and is encoded back through WriteTo using the size from
 * CalcSerializedSize. Each has a command field number for the BaseRequest envelope and a static
 * default instance with zeroed fields. The fields have no presence flags, so zero values are still
 * written and printed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using scg2 = global::System.Collections;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyGlobalShopGoodRequest : pb::GeneratedMessageLite<BuyGlobalShopGoodRequest> {
    private BuyGlobalShopGoodRequest() { }
    /// <summary>
    /// Shared message with both ids at zero, returned by DefaultInstance and DefaultInstanceForType
    /// and built once in the static constructor.
    /// </summary>
    private static readonly BuyGlobalShopGoodRequest defaultInstance;
    public const int CmdFieldNumber = 353;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyGlobalShopGoodRequest> Cmd;

    static BuyGlobalShopGoodRequest() {
      defaultInstance = new BuyGlobalShopGoodRequest(0, 0);
      // The comparison result is discarded; reading LocationRequests.Descriptor makes that class's
      // static initialization run before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    private int shopId_ = 0;
    private int shopGoodId_ = 0;

    public BuyGlobalShopGoodRequest(int _shopId, int _shopGoodId) {
      shopId_ = _shopId;
      shopGoodId_ = _shopGoodId;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyGlobalShopGoodRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Decodes fields until ReadTag reports no more input. A tag is the field number shifted left
    /// three bits plus the wire type, so tag 8 is field 1 as a varint and tag 16 is field 2 as a
    /// varint. A field that never arrives stays at zero.
    /// </summary>
    public BuyGlobalShopGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag zero is never valid in protocol buffers, so decoding stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing ends here and
            // leaves the caller's remaining fields unread.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields with other numbers or wire types go to the base class instead of being
            // rejected; a field 1 sent with a non-varint wire type also lands here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out shopId_);
            break;
          }
          case 16: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public static BuyGlobalShopGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override BuyGlobalShopGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ShopId {
      get { return shopId_; }
    }

    public int ShopGoodId {
      get { return shopGoodId_; }
    }

    /// <summary>
    /// Both fields are written in field-number order even when they are zero.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopId_);
      output.WriteInt32(2, shopGoodId_);
    }
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds the tag byte and the varint length for each field. For example, shopId 300 takes 1 tag
    /// byte plus 2 varint bytes, and shopGoodId 5 takes 1 + 1, giving 5 bytes. A negative int32 is
    /// sign-extended and takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, shopGoodId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares both ids by value; null or an object of another type is unequal.
    /// </summary>
    public override bool Equals(object obj) {
      BuyGlobalShopGoodRequest other = obj as BuyGlobalShopGoodRequest;
      if (other == null) return false;
      if (shopId_ != other.shopId_) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      return true;
    }

    /// <summary>
    /// Passing true as the presence flag makes both fields always appear in the text form.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
      PrintField("shopGoodId", true, shopGoodId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetGlobalShopStateRequest : pb::GeneratedMessageLite<GetGlobalShopStateRequest> {
    private GetGlobalShopStateRequest() { }
    private static readonly GetGlobalShopStateRequest defaultInstance;
    /// <summary>
    /// Field number of this command on the BaseRequest envelope, one above the buy command's 353.
    /// </summary>
    public const int CmdFieldNumber = 354;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetGlobalShopStateRequest> Cmd;

    static GetGlobalShopStateRequest() {
      defaultInstance = new GetGlobalShopStateRequest(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    private int shopId_ = 0;

    public GetGlobalShopStateRequest(int _shopId) {
      shopId_ = _shopId;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetGlobalShopStateRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Uses the same decoding loop as the buy request, but only tag 8 (field 1, varint) is known
    /// here; a tag 16 goes to ParseUnknownField.
    /// </summary>
    public GetGlobalShopStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out shopId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public static GetGlobalShopStateRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override GetGlobalShopStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ShopId {
      get { return shopId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopId_);
    }
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Counts a tag byte plus the varint length; shopId 0 gives 2 bytes, which is the encoded size
    /// of the default instance.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      GetGlobalShopStateRequest other = obj as GetGlobalShopStateRequest;
      if (other == null) return false;
      if (shopId_ != other.shopId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
    }
  }
  #endregion
  
}
