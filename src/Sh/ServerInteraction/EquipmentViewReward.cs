/*
 * Holds an immutable reward carrying one int32 view id, and reads and writes it in protocol buffer
 * wire format as field 1. The stream constructor does the parsing and Create wraps it for the
 * library. WriteTo and SerializedSize emit and measure the same field, and the static constructor
 * builds a shared default whose id is 0.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentViewReward : GeneratedMessageLite<EquipmentViewReward> {
    private static readonly EquipmentViewReward defaultInstance;
    private EquipmentViewReward() {}
    
    public const int ExtFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward,
        EquipmentViewReward> Ext;
    
    private readonly int viewId_;
    public EquipmentViewReward(int _viewId) {
      viewId_ = _viewId;
    }
    
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes an enclosing group. Other fields
    /// go to ParseUnknownField, and if field 1 repeats, its last value is kept.
    /// </summary>
    public EquipmentViewReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0; a field 1 sent with another
          // wire type falls to the default branch.
          case 8: {
            input.ReadInt32(out viewId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static EquipmentViewReward() {
      defaultInstance = new EquipmentViewReward(0);
      // Reading Proto.Reward.Descriptor forces that type's static initialization; the result of
      // the comparison is discarded.
      object.ReferenceEquals(Proto.Reward.Descriptor, null);
    }
    override public pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentViewReward(input, extensionRegistry);
    }
    
    public static EquipmentViewReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    override public EquipmentViewReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ViewId {
      get { return viewId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is always written, even when the id is 0.
      output.WriteInt32(1, viewId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// One tag byte plus the varint: id 5 takes 2 bytes and a negative id takes 11, because
    /// negative int32 values are sign-extended to 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, viewId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      EquipmentViewReward other = obj as EquipmentViewReward;
      if (other == null) return false;
      if (viewId_ != other.viewId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("viewId", true, viewId_, writer);
    }
  }
  
  #endregion
  
}
