/*
 * Carries a single Side value as an immutable protocol buffer lite message that extends BaseAction
 * under field number 119. The stream constructor reads the side from tag 8. WriteTo,
 * CalcSerializedSize, Equals and PrintTo all work on that one field.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IncreaseWaveNumAction : GeneratedMessageLite<IncreaseWaveNumAction> {
    /// <summary>
    /// The shared default is built with SIDE_NONE through the public constructor.
    /// </summary>
    private static readonly IncreaseWaveNumAction defaultInstance = new IncreaseWaveNumAction(global::Sh.Settings.Side.SIDE_NONE);
    public static IncreaseWaveNumAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override IncreaseWaveNumAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 119;

    /// <summary>
    /// A parsed message without tag 8 keeps the enum's zero value here, which is whatever Side
    /// member has the value 0.
    /// </summary>
    private readonly global::Sh.Settings.Side side_;
    
    private IncreaseWaveNumAction() { }

    public IncreaseWaveNumAction(global::Sh.Settings.Side _side) {
      side_ = _side;
    }

    public IncreaseWaveNumAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group inside an enclosing
            // message.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0, field 1 as a varint, holding the side.
          case 8: {
          input.ReadEnum(ref side_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public static pb.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.IncreaseWaveNumAction> Ext;
    /// <summary>
    /// Touching Battle.Descriptor runs Battle's static initializer before this class is used.
    /// </summary>
    static IncreaseWaveNumAction() { object.ReferenceEquals(Battle.Descriptor, null); }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IncreaseWaveNumAction(input, extensionRegistry);
    }
    
    public global::Sh.Settings.Side Side {
      get { return side_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The side is always written, including SIDE_NONE, so the output is never empty.
      output.WriteEnum(1, (int) side_, side_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // A side value from 0 to 127 takes 2 bytes: one tag byte plus one varint byte.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Side);
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike; only Equals tells instances apart.
      return 0;
    }

		public override bool Equals(object obj) {
			IncreaseWaveNumAction other = obj as IncreaseWaveNumAction;
      if (other == null) {
        return false;
      }
      if (side_ != other.side_) { return false; }
      return true;
		}
		
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("side", true, side_, writer);
    }

  }
}
