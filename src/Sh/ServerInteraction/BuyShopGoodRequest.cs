/*
 * Defines a read-only protocol buffers lite message that carries a single 32-bit good id,
 * serialized as field 1. Instances come either straight from an id or from parsing a coded stream,
 * which stores the value of tag 8 in the id and skips any other field. A static extension handle
 * lets the message ride inside a base request under field number 271.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyShopGoodRequest : pb::GeneratedMessageLite<BuyShopGoodRequest> {
    private static readonly BuyShopGoodRequest defaultInstance = new BuyShopGoodRequest(0);
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, BuyShopGoodRequest> Cmd;
    static BuyShopGoodRequest() {
      // Touching the other type's descriptor forces its static initializer to run before this type
      // is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private BuyShopGoodRequest() { }
    
    public const int CmdFieldNumber = 271;
    private readonly int goodId_;
    public BuyShopGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 0 throws, an end-group tag ends parsing early, and any other unrecognized tag is
      // skipped through ParseUnknownField.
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
          // Tag 8 is field 1 with the varint wire type: (1 << 3) | 0.
          case 8: {
            input.ReadInt32(out goodId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public BuyShopGoodRequest(int _goodId) {
      goodId_ = _goodId;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyShopGoodRequest(input, extensionRegistry);
    }
    
    public static BuyShopGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyShopGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int GoodId {
      get { return goodId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The id is written even when it is zero, so field 1 is always present in the output.
      output.WriteInt32(1, goodId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // The size is the one-byte tag plus the varint: for goodId 5 that gives 2 bytes, while a
      // negative id takes 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      BuyShopGoodRequest other = obj as BuyShopGoodRequest;
      if (other == null) return false;
      // Equality depends on goodId alone.
      if (goodId_ != other.goodId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goodId", true, goodId_, writer);
    }
  }
}
