/*
 * Holds an immutable reply wrapping a single ApplyRuneResult message and converts it to and from
 * the protobuf wire format. The stream constructor reads that message from tag 10, which is
 * length-delimited field 1, and hands other tags to ParseUnknownField. WriteTo and
 * CalcSerializedSize both skip the field when it is null, so a reply without a result serializes
 * to zero bytes.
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
  public sealed class InsertRuneResponse : pb::GeneratedMessageLite<InsertRuneResponse> {
    private InsertRuneResponse() {}
    private readonly global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult applyResult_;
    /// <summary>
    /// Field number 526 for attaching this reply to a BaseResponse via the Cmd extension.
    /// </summary>
    public const int CmdFieldNumber = 526;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.InsertRuneResponse> Cmd;
    /// <summary>
    /// The default instance carries no result, so ApplyResult is null on it.
    /// </summary>
    private static readonly InsertRuneResponse defaultInstance = new InsertRuneResponse(null);
    public InsertRuneResponse(global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult _applyResult) {
      applyResult_ = _applyResult;
    }

    public InsertRuneResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 cannot occur in valid protobuf input.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends the message when it is nested as a group; nothing after it is
          // read.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          // A repeated tag 10 replaces applyResult_ with the later message, with
          // ApplyRuneResult.DefaultInstance passed as prototype.
          applyResult_ = input.ReadMessage<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>(global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    static InsertRuneResponse() {
      // Reading LocationResponses.Descriptor forces that type's static initialization before this
      // one is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InsertRuneResponse(input, extensionRegistry);
    }

    public static InsertRuneResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override InsertRuneResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult ApplyResult {
      get { return applyResult_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (applyResult_ != null) {
        output.WriteMessage(1, applyResult_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      if (applyResult_ != null) {
        // The size is one tag byte, the length varint and the nested message's bytes, so a 4-byte
        // result adds 1 + 1 + 4 = 6.
        serialized += pb::CodedOutputStream.ComputeMessageSize(1, applyResult_);
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      InsertRuneResponse other = obj as InsertRuneResponse;
      if (other == null) return false;
      // Two null results are equal, and a null result never equals a non-null one; otherwise
      // ApplyRuneResult.Equals decides.
      if ((applyResult_ == null && other.applyResult_ != null) || (applyResult_ != null && !applyResult_.Equals(other.applyResult_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("applyResult", true, applyResult_, writer);
    }
    #endregion
  }
  #endregion 


}

#endregion Designer generated code
