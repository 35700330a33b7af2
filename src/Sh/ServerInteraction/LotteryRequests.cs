/*
 * Defines two immutable lottery requests registered as extensions 333 and 334 of BaseRequest via
 * their static Cmd fields: one carries only a lottery id, the other adds two optional price
 * fields. GetLotteryStateRequest follows the single-int32 pattern. SpinLotteryRequest tracks the
 * presence of its optional fields: resourcePrice_ is present when non-null, and diamondPrice_ when
 * hasDiamondPrice is set. Writing, sizing and equality check that presence before touching an
 * optional field, so absent prices are neither sent nor compared.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetLotteryStateRequest : pb::GeneratedMessageLite<GetLotteryStateRequest> {
    private static readonly GetLotteryStateRequest defaultInstance = new GetLotteryStateRequest(0);
    public const int CmdFieldNumber = 333;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetLotteryStateRequest> Cmd;
    static GetLotteryStateRequest() {
      // Reading LocationRequests.Descriptor triggers that type's static initialization; the value
      // is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private GetLotteryStateRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetLotteryStateRequest(input, extensionRegistry);
    }
    
    private readonly int lotteryId_;
    public static GetLotteryStateRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetLotteryStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public GetLotteryStateRequest(int _lotteryId) {
      lotteryId_ = _lotteryId;
    }
    
    /// <summary>
    /// Tag 8 carries lotteryId_ as field 1; a missing tag leaves it 0, and repeated tags keep the
    /// last value.
    /// </summary>
    public GetLotteryStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out lotteryId_);
            break;
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public int LotteryId {
      get { return lotteryId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, lotteryId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Lottery 3 takes 1 + 1 = 2 bytes; lottery 1000 takes 1 + 2 = 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      GetLotteryStateRequest other = obj as GetLotteryStateRequest;
      if (other == null) {
        return false;
      }
      if (LotteryId != other.LotteryId) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lotteryId", true, LotteryId, writer);
    }
  }
  
  /// <summary>
  /// Request with a lottery id plus optional resource and diamond prices; its default instance has
  /// lottery 0 and neither price set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpinLotteryRequest : pb::GeneratedMessageLite<SpinLotteryRequest> {
    private static readonly SpinLotteryRequest defaultInstance = new SpinLotteryRequest(0, null, null);
    public const int CmdFieldNumber = 334;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SpinLotteryRequest> Cmd;
    static SpinLotteryRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private SpinLotteryRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpinLotteryRequest(input, extensionRegistry);
    }
    
    private readonly int lotteryId_;
    public static SpinLotteryRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SpinLotteryRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Absent arguments keep the fields absent: a null resourcePrice leaves resourcePrice_ null,
    /// and a null diamondPrice leaves hasDiamondPrice false. A diamond price of 0 still counts as
    /// present, since presence follows the nullable and not the value.
    /// </summary>
    public SpinLotteryRequest(int _lotteryId, global::Sh.Settings.Resources _resourcePrice, int? _diamondPrice) {
      lotteryId_ = _lotteryId;
      if (_resourcePrice != null) {
        resourcePrice_ = _resourcePrice;
      }
      if (_diamondPrice != null) {
        diamondPrice_ = _diamondPrice.Value;
        hasDiamondPrice = true;
      }
    }
    
    public SpinLotteryRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out lotteryId_);
            break;
          }
          // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2), read as a nested
          // Resources message using the same extension registry.
          case 18: {
            resourcePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 24 is field 3 as a varint; presence comes from ReadInt32's return value, not from
          // the number read.
          case 24: {
            hasDiamondPrice = input.ReadInt32(out diamondPrice_);
            break;
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public int LotteryId {
      get { return lotteryId_; }
    }
    
    private readonly global::Sh.Settings.Resources resourcePrice_;
    public bool HasResourcePrice {
      get { return resourcePrice_ != null; }
    }
    public global::Sh.Settings.Resources ResourcePrice {
      get { return resourcePrice_; }
    }
    
    /// <summary>
    /// When hasDiamondPrice is false, diamondPrice_ holds 0 and DiamondPrice returns that 0, so
    /// callers must check HasDiamondPrice first.
    /// </summary>
    private readonly bool hasDiamondPrice;
    private readonly int diamondPrice_;
    public bool HasDiamondPrice {
      get { return hasDiamondPrice; }
    }
    public int DiamondPrice {
      get { return diamondPrice_; }
    }
    
    /// <summary>
    /// Only field 1 is always on the wire; fields 2 and 3 are emitted under the same checks
    /// CalcSerializedSize uses.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, lotteryId_);
      if (resourcePrice_ != null) {
        output.WriteMessage(2, resourcePrice_);
      }
      if (hasDiamondPrice) {
        output.WriteInt32(3, diamondPrice_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Lottery 5 with diamond price 50 and no resource price gives 2 + 2 = 4 bytes. Adding a
    /// resource price adds a tag byte, a length varint and the nested message's own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      if (resourcePrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, resourcePrice_);
      }
      if (hasDiamondPrice) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, diamondPrice_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SpinLotteryRequest other = obj as SpinLotteryRequest;
      if (other == null) {
        return false;
      }
      if (LotteryId != other.LotteryId) {
        return false;
      }
      // Optional fields must first agree on presence, and their values are compared only when both
      // sides have them. This keeps ResourcePrice.Equals from being called on a null price.
      if (HasResourcePrice != other.HasResourcePrice ||
          (HasResourcePrice && !ResourcePrice.Equals(other.ResourcePrice))) {
        return false;
      }
      if (HasDiamondPrice != other.HasDiamondPrice ||
          (HasDiamondPrice && !DiamondPrice.Equals(other.DiamondPrice))) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The required field passes true to PrintField, while each optional field passes its own
      // presence flag.
      PrintField("lotteryId", true, LotteryId, writer);
      PrintField("resourcePrice", HasResourcePrice, ResourcePrice, writer);
      PrintField("diamondPrice", HasDiamondPrice, DiamondPrice, writer);
    }
  }
  
}

#endregion
