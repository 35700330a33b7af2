/*
 * Models a request holding a room id and an optional forced cost, converted to and from the
 * protobuf wire format. Instances are immutable and built either from values or from an input
 * stream. WriteTo and CalcSerializedSize follow the same presence rule: field 1 is always emitted,
 * and field 2 only when a cost was given.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompleteCraftPieceDiffuseRequest : Google.ProtocolBuffers.GeneratedMessageLite<CompleteCraftPieceDiffuseRequest> {
    /// <summary>
    /// Default has room 0 and no forced cost, so the cost is passed as null.
    /// </summary>
    private static readonly CompleteCraftPieceDiffuseRequest defaultInstance = new CompleteCraftPieceDiffuseRequest(0, null);
    
    /// <summary>
    /// Number 326 goes with Cmd, whose generic type ties this message to BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 326;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteCraftPieceDiffuseRequest> Cmd;
    private readonly int gemstoneRoomId_;
    private readonly bool hasForceCost;
    private readonly int forceCost_;
    private CompleteCraftPieceDiffuseRequest() { }
    
    /// <summary>
    /// A null cost leaves hasForceCost false and forceCost_ at 0, so ForceCost alone cannot tell
    /// "absent" from "zero"; callers must check HasForceCost.
    /// </summary>
    public CompleteCraftPieceDiffuseRequest(int _gemstoneRoomId, int? _forceCost) {
      gemstoneRoomId_ = _gemstoneRoomId;
      if (_forceCost != null) {forceCost_ = (int) _forceCost;
        hasForceCost = true;
      }
    }
    
    public CompleteCraftPieceDiffuseRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 0 is never valid on the wire, while ReadTag returning false is the normal end of
        // input.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch(tag) {
          default: {
            // An end-group tag ends the message when it is nested as a group; any other unknown
            // tag is skipped by ParseUnknownField rather than rejected.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A tag is field number × 8 + wire type, so 8 is field 1 as a varint and 16 is field 2
          // as a varint.
          case 8: {
            input.ReadInt32(out gemstoneRoomId_);
            break;
          }
          case 16: {
            // Presence comes from the read's result, so a cost of 0 on the wire still counts as
            // set and is written back.
            hasForceCost = input.ReadInt32(out forceCost_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static CompleteCraftPieceDiffuseRequest() {
      // Reading a static member of LocationRequests forces that class's static initialization
      // before this type is first used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompleteCraftPieceDiffuseRequest(input, extensionRegistry);
    }
    
    public static CompleteCraftPieceDiffuseRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CompleteCraftPieceDiffuseRequest DefaultInstanceForType { get { return DefaultInstance; } }
    public int GemstoneRoomId {
      get { return gemstoneRoomId_; }
    }
    
    public bool HasForceCost {
      get { return hasForceCost; }
    }
    public int ForceCost {
      get { return forceCost_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gemstoneRoomId_);
      if (hasForceCost) {
        output.WriteInt32(2, forceCost_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int _size = 0;
      // Field 1 counts even at 0: room 5 costs 2 bytes (tag plus one varint byte), room 300 costs
      // 3, and any negative room costs 11, because negative int32 values are sign-extended to 10
      // varint bytes.
      _size += pb::CodedOutputStream.ComputeInt32Size(1, gemstoneRoomId_);
      if (hasForceCost) {
        _size += pb::CodedOutputStream.ComputeInt32Size(2, forceCost_);
      }
      return _size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      CompleteCraftPieceDiffuseRequest other = obj as CompleteCraftPieceDiffuseRequest;
      if (other == null) {
        return false;
      }
      if (gemstoneRoomId_ != other.gemstoneRoomId_) return false;
      if (hasForceCost != other.hasForceCost || (hasForceCost && !forceCost_.Equals(other.forceCost_))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstoneRoomId", true, gemstoneRoomId_, writer);
      PrintField("forceCost", hasForceCost, forceCost_, writer);
    }
  }
  
}
