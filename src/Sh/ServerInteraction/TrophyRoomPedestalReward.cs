/*
 * Holds an immutable reward carrying one int32 pedestal id, attached to Sh.Settings.Reward as
 * extension 111. It reads and writes that id in protocol buffer wire format as field 1. The stream
 * constructor does the parsing, which Create wraps, while WriteTo and SerializedSize write and
 * measure the same field. A shared default with id 0 is created once in the static constructor.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrophyRoomPedestalReward : GeneratedMessageLite<TrophyRoomPedestalReward> {
    private static readonly TrophyRoomPedestalReward defaultInstance;
    private TrophyRoomPedestalReward() {}
    
    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward,
        TrophyRoomPedestalReward> Ext;
    
    private readonly int pedestalId_;
    public TrophyRoomPedestalReward(int _pedestalId) {
      pedestalId_ = _pedestalId;
    }
    
    /// <summary>
    /// Parsing stops at the end of the stream or at an end-group tag. Tag 0 throws, and any field
    /// other than a varint field 1 is handed to ParseUnknownField.
    /// </summary>
    public TrophyRoomPedestalReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint; a repeated occurrence overwrites
          // the earlier value.
          case 8: {
            input.ReadInt32(out pedestalId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static TrophyRoomPedestalReward() {
      defaultInstance = new TrophyRoomPedestalReward(0);
      // Reading Proto.Reward.Descriptor triggers that type's static initialization; the comparison
      // itself is discarded.
      object.ReferenceEquals(Proto.Reward.Descriptor, null);
    }
    override public pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrophyRoomPedestalReward(input, extensionRegistry);
    }
    
    public static TrophyRoomPedestalReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    override public TrophyRoomPedestalReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PedestalId {
      get { return pedestalId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Writes field 1 every time, so even the default instance serializes to 2 bytes: one tag
      // byte and one varint byte for 0.
      output.WriteInt32(1, pedestalId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The tag byte plus the varint length: id 300 gives 1 + 2 = 3 bytes, and a negative id gives
    /// 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pedestalId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TrophyRoomPedestalReward other = obj as TrophyRoomPedestalReward;
      if (other == null) return false;
      // Equality depends on the pedestal id alone.
      if (pedestalId_ != other.pedestalId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pedestalId", true, pedestalId_, writer);
    }
  }
  
  #endregion
  
}
