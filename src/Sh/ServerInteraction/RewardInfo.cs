/*
 * Two immutable protocol buffer messages for reward previews. RewardPreview carries a reward type
 * as field 1 and accepts extensions. EquipmentRewardPreview carries an equipment template and
 * attaches to RewardPreview as extension field 100 through Ext. Each class parses in its stream
 * constructor, emits the same fields in WriteTo and sizes them in CalcSerializedSize, and the
 * three must agree.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardPreview : ExtendableMessageLite<RewardPreview> {
    /// <summary>
    /// The default uses NO_REWARD. It is the prototype handed to ReadMessage wherever a
    /// RewardPreview is read as a nested message.
    /// </summary>
    private static readonly RewardPreview defaultInstance = new RewardPreview(Sh.Settings.Reward.Types.Type.NO_REWARD);
  
    private readonly Sh.Settings.Reward.Types.Type rewardType_;

    private RewardPreview() { }
    
    public RewardPreview(Sh.Settings.Reward.Types.Type _rewardType) {
      rewardType_ = _rewardType;
    }
    
    /// <summary>
    /// Reads tag by tag until the stream ends. Tag 8 is field 1 with varint wire type (1 &lt;&lt; 3
    /// | 0) and holds the enum. Tag 0 is rejected, and an end-group tag ends parsing early. Any
    /// other tag, including those of extension field 100, goes to ParseUnknownField with the
    /// registry.
    /// </summary>
    public RewardPreview(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            } else {
              ParseUnknownField(input, extensionRegistry, tag);
            }
            break;
          }
          case 8: {
            input.ReadEnum(ref rewardType_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Proto.RewardPreview.Descriptor forces that class's static constructor to run, so
    /// EquipmentRewardPreview.Ext is assigned by the time this class is used.
    /// </summary>
    static RewardPreview() {
      object.ReferenceEquals(Sh.ServerInteraction.Proto.RewardPreview.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RewardPreview(input, extensionRegistry); }
    public static RewardPreview DefaultInstance { get { return defaultInstance; } }
    
    public override RewardPreview DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public Sh.Settings.Reward.Types.Type RewardType {
      get { return rewardType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 goes out before the extensions, so numbers leave in ascending order. WriteUntil
      // with 536870912 (2^29, one above the largest legal field number) writes every remaining
      // extension.
      pb::ExtendableMessageLite<RewardPreview>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) rewardType_, rewardType_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The enum is counted even at its default because WriteTo always writes it. The extension
    /// bytes are added so the total equals what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) RewardType);
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Instances are equal only when the reward types match and the base comparison also succeeds.
    /// A null or other-typed argument gives false.
    /// </summary>
    public override bool Equals(object obj) {
      RewardPreview other = obj as RewardPreview;
      if (other == null) return false;
      if (rewardType_ != other.rewardType_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewardType", true, rewardType_, writer);
      base.PrintTo(writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentRewardPreview : GeneratedMessageLite<EquipmentRewardPreview> {
    /// <summary>
    /// With no template, the default instance serializes to zero bytes.
    /// </summary>
    private static readonly EquipmentRewardPreview defaultInstance = new EquipmentRewardPreview((Sh.Settings.EquipmentTemplate) null);
  
    /// <summary>
    /// This must match the 100 passed when Ext is built in Proto.RewardPreview.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardPreview, global::Sh.ServerInteraction.EquipmentRewardPreview> Ext;

    private readonly Sh.Settings.EquipmentTemplate equipmentTemplate_;

    private EquipmentRewardPreview() { }
    
    public EquipmentRewardPreview(Sh.Settings.EquipmentTemplate _equipmentTemplate) {
      equipmentTemplate_ = _equipmentTemplate;
    }
    
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2) and holds the nested
    /// template, read against EquipmentTemplate.DefaultInstance. A second tag 10 replaces the
    /// first. Zero, end-group and other tags are handled as in RewardPreview.
    /// </summary>
    public EquipmentRewardPreview(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            } else {
              ParseUnknownField(input, extensionRegistry, tag);
            }
            break;
          }
          case 10: {
            equipmentTemplate_ = input.ReadMessage(global::Sh.Settings.EquipmentTemplate.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static EquipmentRewardPreview() {
      object.ReferenceEquals(Sh.ServerInteraction.Proto.RewardPreview.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new EquipmentRewardPreview(input, extensionRegistry); }
    public static EquipmentRewardPreview DefaultInstance { get { return defaultInstance; } }
    
    public override EquipmentRewardPreview DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public Sh.Settings.EquipmentTemplate EquipmentTemplate {
      get { return equipmentTemplate_; }
    }
    
    /// <summary>
    /// The template is omitted when null, matching CalcSerializedSize. A parsed copy then reports a
    /// null EquipmentTemplate.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (equipmentTemplate_ != null) {
        output.WriteMessage(1, equipmentTemplate_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a 5-byte template costs 1 tag byte + 1 length byte + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (equipmentTemplate_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, equipmentTemplate_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Two null templates count as equal; otherwise the template's own Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentRewardPreview other = obj as EquipmentRewardPreview;
      if (other == null) return false;
      if (equipmentTemplate_ == null) {
        if (other.equipmentTemplate_ != null) return false;
      } else if (!equipmentTemplate_.Equals(other.equipmentTemplate_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("equipmentTemplate", true, equipmentTemplate_, writer);
    }
  }
  
  #endregion
  
}
