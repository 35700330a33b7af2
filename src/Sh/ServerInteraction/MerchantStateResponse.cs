/*
 * Protocol buffer message carrying one MerchantState. It is registered as message-typed extension
 * 518 of BaseResponse, so a server reply can be read through Cmd. The parsing constructor fills
 * the field from tag 10. Writing and sizing skip the field when it is null. Equality compares the
 * nested message, and the instance is immutable once built. The default instance holds a null
 * merchant.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MerchantStateResponse : pb::GeneratedMessageLite<MerchantStateResponse> {
    /// <summary>
    /// With a null merchant, the default serializes to zero bytes.
    /// </summary>
    private static readonly MerchantStateResponse defaultInstance = new MerchantStateResponse((global::Sh.ServerInteraction.MerchantState) null);
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.MerchantStateResponse> Cmd;
    private MerchantStateResponse() {}
    public MerchantStateResponse(MerchantState _merchant) {
      merchant_ = _merchant;
    }
    /// <summary>
    /// Tag 10 is field 1, length-delimited. Tag 0 throws, an end-group tag stops parsing, and
    /// unknown tags are handed to ParseUnknownField. A repeated field 1 overwrites the earlier
    /// value.
    /// </summary>
    public MerchantStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            merchant_ = input.ReadMessage<global::Sh.ServerInteraction.MerchantState>(global::Sh.ServerInteraction.MerchantState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.MerchantStateResponse(input, extensionRegistry);
    }
    public static global::Sh.ServerInteraction.MerchantStateResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    public override global::Sh.ServerInteraction.MerchantStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static MerchantStateResponse() {
      // Reading LocationResponses.Descriptor runs that type's static initializer before the
      // extension object is created.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
      // Binds extension number 518 on BaseResponse. GetExtension calls must pass this Cmd to get
      // the merchant back.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.MerchantStateResponse>("Sh.ServerInteraction.MerchantStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.MerchantStateResponse.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    public const int CmdFieldNumber = 518;

    private readonly global::Sh.ServerInteraction.MerchantState merchant_;
    public global::Sh.ServerInteraction.MerchantState Merchant {
      get { return merchant_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size result is unused, and the output is independent of it.
      CalcSerializedSize();
      if (!ReferenceEquals(merchant_, null)) {
        output.WriteMessage(1, merchant_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize();  }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (!ReferenceEquals(merchant_, null)) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, merchant_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance hashes to 0, which still agrees with Equals.
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      MerchantStateResponse other = obj as MerchantStateResponse;
      if (other == null)
        return false;
      // Two null merchants count as equal, and a null/non-null pair does not. The nested Equals
      // runs only when both are set.
      if (ReferenceEquals(merchant_, null) != ReferenceEquals(other.merchant_, null)) return false;
      if (!ReferenceEquals(merchant_, null) && !merchant_.Equals(other.merchant_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Always passes true for presence, so a null merchant is still printed.
      PrintField("merchant", true, merchant_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
