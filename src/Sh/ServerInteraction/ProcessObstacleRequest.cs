/*
 * Defines an immutable protobuf-lite message carrying one obstacle id, typed as an extension
 * payload of BaseRequest. It is built either directly from an int or by the stream constructor
 * that Create calls. That constructor reads field 1 from tag 8, throws on tag 0, stops at an
 * end-group tag and hands any other tag to ParseUnknownField. WriteTo always emits the id, even
 * when it is 0.
 */
namespace Sh.ServerInteraction {
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ProcessObstacleRequest : Google.ProtocolBuffers.GeneratedMessageLite<ProcessObstacleRequest> {
    /// <summary>
    /// Message with obstacleId 0; both default-instance properties return this one object.
    /// </summary>
    private static readonly ProcessObstacleRequest defaultInstance = new ProcessObstacleRequest(0);

    private readonly int obstacleId_;
    private ProcessObstacleRequest() { }
    public ProcessObstacleRequest(int _obstacleId) {
      this.obstacleId_ = _obstacleId;
    }

    public ProcessObstacleRequest(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // A repeated tag 8 overwrites the earlier id, so the last one wins.
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 = (1 << 3) | 0, field 1 as a varint.
          case 8: {
            input.ReadInt32(out obstacleId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ProcessObstacleRequest() {
      // Reading LocationRequests.Descriptor runs LocationRequests' type initialiser along with
      // this type's; the comparison result is unused.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ProcessObstacleRequest(input, extensionRegistry);
    }

    public static ProcessObstacleRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProcessObstacleRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 215;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.ProcessObstacleRequest> Cmd;
    public int ObstacleId {
      get { return obstacleId_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, obstacleId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // obstacleId 5 costs 2 bytes, 300 costs 3, and any negative id costs 11, since negative
      // int32 values are sign-extended to a 10-byte varint.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, obstacleId_);
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, which agrees with Equals for any pair.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ProcessObstacleRequest other = obj as ProcessObstacleRequest;
      if (other == null) {
        return false;
      }
      if (obstacleId_ != other.obstacleId_) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("obstacleId", true, obstacleId_, writer);
    }
  }
}
