/*
 * Immutable two-int message made of an id and a percentage multiplier. The stream constructor
 * fills the fields from tags 8 and 16, WriteTo emits fields 1 and 2 unconditionally, and Equals
 * compares both ints.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EtherModifier : pb::GeneratedMessageLite<EtherModifier> {
    private static readonly EtherModifier defaultInstance = new EtherModifier();
    private readonly int id_;

    private readonly int multiplierPercent_;
    /// <summary>
    /// Used only for defaultInstance, which leaves both fields at 0.
    /// </summary>
    private EtherModifier() { }
    
    /// <summary>
    /// Both values are stored as given. Nothing checks the range of the percentage, so a negative
    /// or very large multiplier is kept.
    /// </summary>
    public EtherModifier(int _id, int _multiplierPercent) {
      id_ = _id;
      multiplierPercent_ = _multiplierPercent;
    }

    public EtherModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero(); return; }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: { input.ReadInt32(out id_); break; }
          case 16: { input.ReadInt32(out multiplierPercent_); break; }
        }
      }

      input.CheckLastTagZero();
    }
    
    static EtherModifier() {
      // Touches the same Coop descriptor holder as CoopSettingsPerThroneRoomGrade, so either
      // message type triggers that class's static initialization.
      object.ReferenceEquals(global::Sh.Settings.Proto.Coop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EtherModifier(input, extensionRegistry);
    }
    public static EtherModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EtherModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int MultiplierPercent {
      get { return multiplierPercent_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteInt32(2, multiplierPercent_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each field is one tag byte plus its varint, so id 5 and multiplier 150 take 2 + 3 = 5 bytes.
    /// A negative multiplier alone takes 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, multiplierPercent_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      EtherModifier other = obj as EtherModifier;
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (id_!= other.id_) return false;
      if (multiplierPercent_!= other.multiplierPercent_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("multiplierPercent", true, multiplierPercent_, writer);
    }
  }
  
}
