/*
 * Immutable protocol buffer message that carries a single chest id as an int32 varint in field 1.
 * Cmd and CmdFieldNumber bind it to BaseRequest as an extension under number 218. It is built from
 * a value or parsed from a coded stream, and WriteTo and CalcSerializedSize cover the same single
 * field.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OpenChestRequest : Google.ProtocolBuffers.GeneratedMessageLite<OpenChestRequest> {
    private static readonly OpenChestRequest defaultInstance = new OpenChestRequest(0);

    private OpenChestRequest() {
    }

    public OpenChestRequest(int _chestId) {
      chestId_ = _chestId;
    }

    public OpenChestRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 as a varint (1 << 3 | 0). A zero tag is rejected, an end-group tag ends
      // the message, and any other tag is skipped through ParseUnknownField.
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
          case 8: {
            input.ReadInt32(out chestId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static OpenChestRequest() {
      // Reading LocationRequests.Descriptor makes that type initialise before this one is used;
      // the comparison result is unused.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OpenChestRequest(input, extensionRegistry);
    }

    public static OpenChestRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override OpenChestRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 218;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,global::Sh.ServerInteraction.OpenChestRequest> Cmd;
    private readonly int chestId_;
    public int ChestId {
      get { return chestId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The chest id is always written, even when 0; for example, chest id 5 costs one tag byte
      // plus one value byte, which CalcSerializedSize reports as 2.
      output.WriteInt32(1, chestId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
      return size;
    }


    public override int GetHashCode() {
      unchecked {
        int hash = 0;
        return hash;
      }
    }

    public override bool Equals(object obj) {
      OpenChestRequest other = obj as OpenChestRequest;
      if (other == null)  return false;
      // Two requests are equal exactly when their chest ids match.
      if (chestId_ != other.chestId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chestId", true, chestId_, writer);
    }
  }
}
