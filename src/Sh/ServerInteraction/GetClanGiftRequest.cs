/*
 * Defines an immutable request message with a single int32 id, registered as extension 335 of
 * BaseRequest via its static Cmd field. The int constructor sets id_ for outgoing requests, and
 * WriteTo always emits it as field 1. The stream constructor, called from Create, reads it back
 * from tag 8 into the same readonly field that Id, Equals and PrintTo use.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetClanGiftRequest : pb::GeneratedMessageLite<GetClanGiftRequest> {
    private static readonly GetClanGiftRequest defaultInstance = new GetClanGiftRequest(0);
    public const int CmdFieldNumber = 335;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanGiftRequest> Cmd;
    static GetClanGiftRequest() {
      // Forces LocationRequests' static initialization by reading its Descriptor; nothing else is
      // done with the value.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private GetClanGiftRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetClanGiftRequest(input, extensionRegistry);
    }
    
    private readonly int id_;
    public static GetClanGiftRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetClanGiftRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public GetClanGiftRequest(int _id) {
      id_ = _id;
    }
    
    /// <summary>
    /// Loops until input runs out. Tag 8 (field 1, varint) sets id_, tag 0 throws, an end-group tag
    /// returns early, and anything else goes to ParseUnknownField. An input without tag 8 leaves
    /// id_ at 0.
    /// </summary>
    public GetClanGiftRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out id_);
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
    
    public int Id {
      get { return id_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Id 42 encodes as one tag byte plus one varint byte, 2 in all; ids of 128 and up need a
    /// second varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      GetClanGiftRequest other = obj as GetClanGiftRequest;
      if (other == null) {
        return false;
      }
      if (Id != other.Id) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, Id, writer);
    }
  }
  
}

#endregion
