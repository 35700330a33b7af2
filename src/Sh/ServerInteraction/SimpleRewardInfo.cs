/*
 * Three messages that attach to RewardInfoFromDescription as extensions. They carry a plain reward
 * (field 101), a reward preview (field 102), or a random reward pack id paired with a visualizer
 * id (field 103). Each exposes its number as ExtFieldNumber and holds the extension object in a
 * static Ext field. Each static constructor reads Proto.RewardInfoFromDescription.Descriptor so
 * that class's static initialization runs first. Parsing in the stream constructor, writing in
 * WriteTo and sizing in CalcSerializedSize must agree on field numbers and on when a field is
 * skipped.
 */
using Google.ProtocolBuffers;
using Sh.ServerInteraction.Proto;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleRewardInfo : GeneratedMessageLite<SimpleRewardInfo> {
    /// <summary>
    /// With no reward, the default instance serializes to zero bytes.
    /// </summary>
    private static readonly SimpleRewardInfo defaultInstance = new SimpleRewardInfo((Sh.Settings.Reward) null);
  
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Extension object keyed on RewardInfoFromDescription for field number 101.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription, global::Sh.ServerInteraction.SimpleRewardInfo> Ext;

    private readonly Sh.Settings.Reward reward_;

    private SimpleRewardInfo() { }
    
    public SimpleRewardInfo(Sh.Settings.Reward _reward) {
      reward_ = _reward;
    }
    
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2) and holds the nested
    /// Reward, read against Reward.DefaultInstance. A second tag 10 replaces the first. Tag 0
    /// throws, an end-group tag stops parsing, and other tags go to ParseUnknownField.
    /// </summary>
    public SimpleRewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            reward_ = input.ReadMessage(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading this Descriptor forces the Proto.RewardInfoFromDescription static constructor to run
    /// before any static member of this class is used.
    /// </summary>
    static SimpleRewardInfo() {
      object.ReferenceEquals(Sh.ServerInteraction.Proto.RewardInfoFromDescription.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new SimpleRewardInfo(input, extensionRegistry); }
    public static SimpleRewardInfo DefaultInstance { get { return defaultInstance; } }
    
    public override SimpleRewardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    
    /// <summary>
    /// Field 1 is written only when a reward is present, so both WriteTo and CalcSerializedSize
    /// yield nothing for the default instance.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (reward_ != null) {
        output.WriteMessage(1, reward_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a 20-byte reward costs 1 tag byte + 1 length byte + 20 = 22.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, reward_);
      }
      return size;
    }
    
    /// <summary>
    /// A constant hash keeps equal instances hashing alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Two null rewards count as equal; otherwise Reward.Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      SimpleRewardInfo other = obj as SimpleRewardInfo;
      if (other == null) return false;
      if (reward_ == null) {
        if (other.reward_ != null) return false;
      } else if (!reward_.Equals(other.reward_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reward", true, reward_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardInfoWithPreview : GeneratedMessageLite<RewardInfoWithPreview> {
    /// <summary>
    /// With no preview, the default instance serializes to zero bytes.
    /// </summary>
    private static readonly RewardInfoWithPreview defaultInstance = new RewardInfoWithPreview((RewardPreview) null);
  
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription, global::Sh.ServerInteraction.RewardInfoWithPreview> Ext;

    /// <summary>
    /// The registry given to the stream constructor is passed down when this preview is read.
    /// Extensions inside it, such as field 100, are therefore parsed against that same registry.
    /// </summary>
    private readonly RewardPreview preview_;

    private RewardInfoWithPreview() { }
    
    public RewardInfoWithPreview(RewardPreview _preview) {
      preview_ = _preview;
    }
    
    /// <summary>
    /// Tag 10 (field 1, length-delimited) is read as a RewardPreview, passing the same registry
    /// down. Zero, end-group and other tags behave as in SimpleRewardInfo.
    /// </summary>
    public RewardInfoWithPreview(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            preview_ = input.ReadMessage(global::Sh.ServerInteraction.RewardPreview.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static RewardInfoWithPreview() {
      object.ReferenceEquals(Sh.ServerInteraction.Proto.RewardInfoFromDescription.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RewardInfoWithPreview(input, extensionRegistry); }
    public static RewardInfoWithPreview DefaultInstance { get { return defaultInstance; } }
    
    public override RewardInfoWithPreview DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public RewardPreview Preview {
      get { return preview_; }
    }
    
    /// <summary>
    /// The preview is skipped when null. When present, its size includes any extensions it carries,
    /// because RewardPreview counts them in its own size.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (preview_ != null) {
        output.WriteMessage(1, preview_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (preview_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, preview_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Two null previews are equal; otherwise RewardPreview.Equals compares the reward type and
    /// then its base state.
    /// </summary>
    public override bool Equals(object obj) {
      RewardInfoWithPreview other = obj as RewardInfoWithPreview;
      if (other == null) return false;
      if (preview_ == null) {
        if (other.preview_ != null) return false;
      } else if (!preview_.Equals(other.preview_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("preview", true, preview_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomRewardInfoWithVisualizer : GeneratedMessageLite<RandomRewardInfoWithVisualizer> {
    /// <summary>
    /// Both ids are 0 here. Both int32 fields are always written, so this instance serializes to 4
    /// bytes.
    /// </summary>
    private static readonly RandomRewardInfoWithVisualizer defaultInstance = new RandomRewardInfoWithVisualizer(0, 0);
  
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardInfoFromDescription, global::Sh.ServerInteraction.RandomRewardInfoWithVisualizer> Ext;

    private readonly int rewardPackId_;
    private readonly int visualizerId_;

    private RandomRewardInfoWithVisualizer() { }
    
    public RandomRewardInfoWithVisualizer(int _rewardPackId, int _visualizerId) {
      rewardPackId_ = _rewardPackId;
      visualizerId_ = _visualizerId;
    }
    
    /// <summary>
    /// Tag 8 carries field 1, the reward pack id, and tag 16 carries field 2, the visualizer id,
    /// both as varints (field &lt;&lt; 3 | 0). A field missing from the stream leaves its id at 0,
    /// which reads the same as an explicit 0.
    /// </summary>
    public RandomRewardInfoWithVisualizer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out rewardPackId_);
            break;
          }
          case 16: {
            input.ReadInt32(out visualizerId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static RandomRewardInfoWithVisualizer() {
      object.ReferenceEquals(Sh.ServerInteraction.Proto.RewardInfoFromDescription.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RandomRewardInfoWithVisualizer(input, extensionRegistry); }
    public static RandomRewardInfoWithVisualizer DefaultInstance { get { return defaultInstance; } }
    
    public override RandomRewardInfoWithVisualizer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int RewardPackId {
      get { return rewardPackId_; }
    }
    
    public int VisualizerId {
      get { return visualizerId_; }
    }
    
    /// <summary>
    /// Both ids are written every time, zeros included, in field order to match CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, rewardPackId_);
      output.WriteInt32(2, visualizerId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: pack id 5 and visualizer id 200 give (1 + 1) + (1 + 2) = 5 bytes, since 200 needs a
    /// 2-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, rewardPackId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, visualizerId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Instances are equal only when both ids match. A null or other-typed argument returns false.
    /// </summary>
    public override bool Equals(object obj) {
      RandomRewardInfoWithVisualizer other = obj as RandomRewardInfoWithVisualizer;
      if (other == null) return false;
      if (rewardPackId_ != other.rewardPackId_) return false;
      if (visualizerId_ != other.visualizerId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewardPackId", true, rewardPackId_, writer);
      PrintField("visualizerId", true, visualizerId_, writer);
    }
  }
  
  #endregion
  
}
