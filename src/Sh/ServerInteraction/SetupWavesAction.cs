/*
 * Carries four 32-bit integers, attacker and defender wave counts and wave numbers, as an
 * immutable protocol buffer lite message that extends BaseAction under field number 117. The
 * stream constructor maps tags 8, 16, 24 and 32 to fields 1 to 4. WriteTo, CalcSerializedSize,
 * Equals and PrintTo handle the same four fields in that order. Fields absent from the input stay
 * at 0, the same values the default instance holds.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetupWavesAction : GeneratedMessageLite<SetupWavesAction> {
    /// <summary>
    /// All zeros, which is also what a parse of empty input produces, since unread readonly int
    /// fields keep 0.
    /// </summary>
    private static readonly SetupWavesAction defaultInstance = new SetupWavesAction(0, 0, 0, 0);
    public static SetupWavesAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SetupWavesAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 117;

    private readonly int attackerWaveCount_;
    private readonly int defenderWaveCount_;
    private readonly int attackerWaveNum_;
    private readonly int defenderWaveNum_;
    
    private SetupWavesAction() { }

    public SetupWavesAction(int _attackerWaveCount, int _defenderWaveCount, int _attackerWaveNum, int _defenderWaveNum) {
      attackerWaveCount_ = _attackerWaveCount;
      defenderWaveCount_ = _defenderWaveCount;
      attackerWaveNum_ = _attackerWaveNum;
      defenderWaveNum_ = _defenderWaveNum;
    }

    public SetupWavesAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each varint field tag is (field number << 3) | 0, so fields 1 to 4 arrive as 8, 16, 24
        // and 32.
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
          // Tag 8 is (1 << 3) | 0, field 1, the attacker wave count.
          case 8: {
            input.ReadInt32(out attackerWaveCount_);
            break;
          }
          // Tag 16 is (2 << 3) | 0, field 2, the defender wave count.
          case 16: {
            input.ReadInt32(out defenderWaveCount_);
            break;
          }
          // Tag 24 is (3 << 3) | 0, field 3, the attacker wave number.
          case 24: {
            input.ReadInt32(out attackerWaveNum_);
            break;
          }
          // Tag 32 is (4 << 3) | 0, field 4, the defender wave number.
          case 32: {
            input.ReadInt32(out defenderWaveNum_);
            break;
          }
        }
      }
      
      // Confirms that the loop ended at the true end of input and not on a pending tag.
      input.CheckLastTagZero();
    }

    public static pb.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.SetupWavesAction> Ext;
    /// <summary>
    /// Reading Battle.Descriptor makes C# run Battle's static initializer before this class is
    /// first used.
    /// </summary>
    static SetupWavesAction() { object.ReferenceEquals(Battle.Descriptor, null); }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetupWavesAction(input, extensionRegistry);
    }
    
    public int AttackerWaveCount {
      get { return attackerWaveCount_; }
    }
    public int DefenderWaveCount {
      get { return defenderWaveCount_; }
    }
    public int AttackerWaveNum {
      get { return attackerWaveNum_; }
    }
    public int DefenderWaveNum {
      get { return defenderWaveNum_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // All four fields are written even when they are zero, so every serialized message carries
      // fields 1 to 4 in order.
      output.WriteInt32(1, attackerWaveCount_);
      output.WriteInt32(2, defenderWaveCount_);
      output.WriteInt32(3, attackerWaveNum_);
      output.WriteInt32(4, defenderWaveNum_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Each value from 0 to 127 costs 2 bytes, so the default instance totals 8. A negative int32
      // is encoded as a 10-byte varint, making that field 11 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, attackerWaveCount_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, defenderWaveCount_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, attackerWaveNum_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, defenderWaveNum_);
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash keeps equal instances hashing alike; Equals below compares all four
      // fields.
      return 0;
    }

		public override bool Equals(object obj) {
			SetupWavesAction other = obj as SetupWavesAction;
      if (other == null) {
        return false;
      }
      // The fields are compared in field-number order, and the first mismatch returns false.
      if (attackerWaveCount_ != other.attackerWaveCount_) { return false; }
      if (defenderWaveCount_ != other.defenderWaveCount_) { return false; }
      if (attackerWaveNum_ != other.attackerWaveNum_) { return false; }
      if (defenderWaveNum_ != other.defenderWaveNum_) { return false; }
      return true;
		}
		
    public override void PrintTo(System.Text.StringBuilder writer) {
      // Appends each of the four fields under its name to the writer.
      PrintField("attackerWaveCount", true, attackerWaveCount_, writer);
      PrintField("defenderWaveCount", true, defenderWaveCount_, writer);
      PrintField("attackerWaveNum", true, attackerWaveNum_, writer);
      PrintField("defenderWaveNum", true, defenderWaveNum_, writer);
    }

  }
}
