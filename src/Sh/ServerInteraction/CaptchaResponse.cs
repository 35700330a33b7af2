/*
 * Protocol buffer message carrying one optional Captcha. It is registered as message-typed
 * extension 517 of BaseResponse, and CaptchaController pulls it out of server replies through Cmd.
 * The parsing constructor reads tag by tag. Sizing and writing emit the field only when it is set,
 * and equality compares the nested message. Instances are immutable after construction, and the
 * default instance holds null.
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
  public sealed class CaptchaResponse : pb::GeneratedMessageLite<CaptchaResponse> {
    /// <summary>
    /// The default holds a null captcha, so HasCaptcha is false and the serialized size is zero.
    /// </summary>
    private static readonly CaptchaResponse defaultInstance = new CaptchaResponse((global::Sh.ServerInteraction.Captcha) null);
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaptchaResponse> Cmd;
    public CaptchaResponse(Captcha _captcha) {
      captcha_ = _captcha;
    }
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, since (1 &lt;&lt; 3) | 2 = 10. Tag 0
    /// throws, an end-group tag ends parsing, and any other tag goes to ParseUnknownField. If field
    /// 1 appears twice, the later value replaces the earlier one.
    /// </summary>
    public CaptchaResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            captcha_ = input.ReadMessage<global::Sh.ServerInteraction.Captcha>(global::Sh.ServerInteraction.Captcha.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.CaptchaResponse(input, extensionRegistry);
    }
    public static global::Sh.ServerInteraction.CaptchaResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    public override global::Sh.ServerInteraction.CaptchaResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static CaptchaResponse() {
      // Reading LocationResponses.Descriptor forces that type's static initializer to run before
      // Cmd is built.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
      // Binds this type as extension field 517 of BaseResponse under the name shown. Readers must
      // use this same Cmd object when calling GetExtension.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaptchaResponse>("Sh.ServerInteraction.CaptchaResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CaptchaResponse.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    public const int CmdFieldNumber = 517;

    public bool HasCaptcha {
      get {
        return !ReferenceEquals(captcha_, null);
      }
    }
    private readonly global::Sh.ServerInteraction.Captcha captcha_;
    public global::Sh.ServerInteraction.Captcha Captcha {
      get { return captcha_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded here, and what is written does not depend on it.
      CalcSerializedSize();
      if (!ReferenceEquals(captcha_, null)) {
        output.WriteMessage(1, captcha_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize();  }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (!ReferenceEquals(captcha_, null)) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, captcha_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Returns 0 for every instance. This stays consistent with Equals, because equal objects
      // share a hash.
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      CaptchaResponse other = obj as CaptchaResponse;
      if (other == null)
        return false;
      // Checks for a null/non-null mismatch first, so captcha_.Equals is only ever called on a
      // non-null value.
      if (ReferenceEquals(captcha_, null) != ReferenceEquals(other.captcha_, null)) return false;
      if (!ReferenceEquals(captcha_, null) && !captcha_.Equals(other.captcha_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The captcha is marked present only when it is non-null.
      PrintField("captcha", !ReferenceEquals(captcha_, null), captcha_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
