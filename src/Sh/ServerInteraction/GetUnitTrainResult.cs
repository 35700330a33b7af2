/*
 * Defines an immutable protobuf-lite message that carries a single unit id, typed as an extension
 * payload of BaseRequest. The id is set either by the public constructor or by the stream
 * constructor that Create invokes during parsing, and WriteTo emits it as field 1. While parsing,
 * tag 0 throws, an end-group tag ends the read early, and any other unrecognised tag is passed to
 * ParseUnknownField.
 */
namespace Sh.ServerInteraction {
  [System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GetUnitTrainResult : Google.ProtocolBuffers.GeneratedMessageLite<GetUnitTrainResult> {
    /// <summary>
    /// Message with unitId 0, returned by both default-instance properties.
    /// </summary>
    private static readonly GetUnitTrainResult defaultInstance = new GetUnitTrainResult(0);

    private readonly int unitId_;
    private GetUnitTrainResult() { }
    public GetUnitTrainResult(int _unitId) {
      this.unitId_ = _unitId;
    }

    public GetUnitTrainResult(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // If tag 8 repeats, each read overwrites unitId_, so the last value is kept.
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
          // 8 = (1 << 3) | 0: field 1 encoded as a varint.
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static GetUnitTrainResult() {
      // Accessing LocationRequests.Descriptor forces LocationRequests' type initialisation
      // whenever this type is initialised.
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new GetUnitTrainResult(input, extensionRegistry);
    }

    public static GetUnitTrainResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override GetUnitTrainResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 208;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseRequest, Sh.ServerInteraction.GetUnitTrainResult> Cmd;
    public int UnitId {
      get { return unitId_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Field 1 is always counted: unitId 0 or 127 takes 2 bytes (tag plus one varint byte), 128
      // takes 3, and a negative id takes 11.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, unitId_);
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance, which keeps equal messages hashing alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetUnitTrainResult other = obj as GetUnitTrainResult;
      if (other == null) {
        return false;
      }
      if (unitId_ != other.unitId_) { return false; }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
    }
  }
}
