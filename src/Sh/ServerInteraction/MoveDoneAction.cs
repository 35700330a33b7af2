/*
 * Holds an immutable move-end message made of two float coordinates and an optional teleport flag.
 * It is built either from values or by parsing a protobuf stream, and it is written back as fields
 * 1 to 3. A separate Has flag tells an absent teleport from a false one, and WriteTo, the size
 * calculation, Equals and PrintTo all honour it.
 */
using System.Text;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Move end payload registered as extension 103 of BaseAction: where the object stopped, and
  /// whether it got there by teleport.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MoveDoneAction : pb::GeneratedMessageLite<MoveDoneAction> {
    /// <summary>
    /// The default is position 0,0 with no teleport flag.
    /// </summary>
    private static readonly MoveDoneAction defaultInstance = new MoveDoneAction(0F, 0F, false);

    static MoveDoneAction() {
      // Reading Battle.Descriptor runs Battle's static initialization before this type is used.
      // The comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    private MoveDoneAction() { }

    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.MoveDoneAction> Ext;

    private readonly float xPos_;
    private readonly float yPos_;
    private readonly bool hasTeleport;
    private readonly bool teleport_;

    public MoveDoneAction(float _xPos, float _yPos, bool? _teleport) {
      xPos_ = _xPos;
      yPos_ = _yPos;
      // A null _teleport leaves both flags false. Any value, even false, marks the field as
      // present.
      if (_teleport != null) {
        teleport_ = _teleport.Value;
        hasTeleport = true;
      }
    }

    public MoveDoneAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Floats are fixed32: tags 13 and 21; the flag is a varint at 24.
        switch (tag) {
          case 0: {
            // Tag 0 is never valid in the protobuf wire format.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group, so parsing stops there.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            input.ReadFloat(out xPos_);
            break;
          }
          case 21: {
            input.ReadFloat(out yPos_);
            break;
          }
          // Tag 24 is (3 << 3) | 0, where wire type 0 is a varint. Tag 13 is (1 << 3) | 5 and tag
          // 21 is (2 << 3) | 5.
          case 24: {
            // ReadBool's return value becomes the Has flag, so the flag is set exactly when field
            // 3 was read.
            hasTeleport = input.ReadBool(out teleport_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MoveDoneAction(input, extensionRegistry);
    }

    public static MoveDoneAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override MoveDoneAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public float XPos {
      get { return xPos_; }
    }

    public float YPos {
      get { return yPos_; }
    }

    public bool HasTeleport {
      get { return hasTeleport; }
    }

    public bool Teleport {
      get { return teleport_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both coordinates are written even when they are zero; teleport is written only when
      // present.
      output.WriteFloat(1, xPos_);
      output.WriteFloat(2, yPos_);
      if (hasTeleport) {
        output.WriteBool(3, teleport_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // This follows WriteTo field for field, so the size matches the bytes written.
      size += pb::CodedOutputStream.ComputeFloatSize(1, xPos_);
      size += pb::CodedOutputStream.ComputeFloatSize(2, yPos_);
      if (hasTeleport) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, teleport_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      MoveDoneAction other = obj as MoveDoneAction;
      if (other == null) {
        return false;
      }
      // Teleport values are compared only when the flag is set. Two messages without the flag are
      // equal whatever teleport_ holds.
      return xPos_.Equals(other.xPos_) && yPos_.Equals(other.yPos_)
        && hasTeleport == other.hasTeleport && (!hasTeleport || teleport_ == other.teleport_);
    }

    public override void PrintTo(StringBuilder writer) {
      PrintField("xPos", true, xPos_, writer);
      PrintField("yPos", true, yPos_, writer);
      // The flag decides whether teleport is printed at all.
      PrintField("teleport", hasTeleport, teleport_, writer);
    }
  }
}
