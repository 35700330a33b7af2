/*
 * Carries one float end time as an immutable protocol buffer lite message that extends BaseAction
 * under field number 116. The stream constructor reads it from tag 13 as a fixed 32-bit value, and
 * the write, size, equality and print members use that one field.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartTimerAction : GeneratedMessageLite<StartTimerAction> {
    /// <summary>
    /// The default end time is 0, which is also what a parse without tag 13 leaves behind.
    /// </summary>
    private static readonly StartTimerAction defaultInstance = new StartTimerAction(0f);
    public static StartTimerAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override StartTimerAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 116;

    private readonly float endTime_;
    
    private StartTimerAction() { }

    public StartTimerAction(float _endTime) {
      endTime_ = _endTime;
    }

    public StartTimerAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 13 is (1 << 3) | 5, field 1 with fixed 32-bit wire type, which is how a protobuf
          // float is sent.
          case 13: {
            input.ReadFloat(out endTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public static pb.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.StartTimerAction> Ext;
    /// <summary>
    /// Touching Battle.Descriptor runs Battle's static initializer before this class is used.
    /// </summary>
    static StartTimerAction() { object.ReferenceEquals(Battle.Descriptor, null); }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StartTimerAction(input, extensionRegistry);
    }
    
    public float EndTime {
      get { return endTime_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The end time is written even when it is 0, so each message serializes to exactly one
      // field.
      output.WriteFloat(1, endTime_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Always 5 bytes, one tag byte plus four fixed bytes, whatever the value.
      size += pb::CodedOutputStream.ComputeFloatSize(1, endTime_);
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike; Equals compares the end time.
      return 0;
    }

		public override bool Equals(object obj) {
			StartTimerAction other = obj as StartTimerAction;
      if (other == null) {
        return false;
      }
      // This uses float inequality, so a NaN end time makes an instance unequal even to itself,
      // while 0 and -0 count as equal.
      if (endTime_ != other.endTime_) { return false; }
      return true;
		}
		
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("endTime", true, endTime_, writer);
    }

  }
}
