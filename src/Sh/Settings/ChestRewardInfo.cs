/*
 * Immutable protobuf-lite message that pairs a chest id with a read-only list of visual rewards.
 * It can be built from values or parsed tag by tag from a coded stream. WriteTo always writes
 * field 1 and writes field 2 only when the list is non-empty. Size, equality and printing all read
 * the same two fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChestRewardInfo : pb::GeneratedMessageLite<ChestRewardInfo> {
    private ChestRewardInfo() { }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChestRewardInfo(input, extensionRegistry);
    }
  
    /// <summary>
    /// Shared empty instance with id 0; passing a null list gives it the cached empty collection.
    /// </summary>
    private static readonly ChestRewardInfo defaultInstance = new ChestRewardInfo(0, null);
    static ChestRewardInfo() {
      // Reading the descriptor forces its owning class to initialize before this type is used, and
      // the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.ChestRewardInfo.Descriptor, null);
    }
    public static ChestRewardInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChestRewardInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int chestId_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.VisualReward> visualRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>();
    
    public ChestRewardInfo(int _chestId, scg::IList<global::Sh.Settings.VisualReward> _visualRewards) {
      chestId_ = _chestId;
      // Wraps the caller's list in a read-only view rather than copying it, so later changes to
      // that list show through; null becomes the cached empty collection.
      visualRewards_ = _visualRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.VisualReward>(_visualRewards);
    }
    public ChestRewardInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid in protobuf input.
          case 0: { throw pb::InvalidProtocolBufferException.InvalidTag(); }
          default: {
            // An end-group tag ends this message when it is embedded as a group, while any other
            // unrecognized tag is handed to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
          case 8: {
            input.ReadInt32(out chestId_);
            break;
          }
          // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2), and the array read is
          // assigned over the field.
          case 18: {
            visualRewards_ = input.ReadMessageArray<global::Sh.Settings.VisualReward>(tag, global::Sh.Settings.VisualReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Keeps the list non-null after parsing, so Count can be read without a null check.
      if (visualRewards_ == null) { visualRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>(); }
      input.CheckLastTagZero();
    }
    
    public int ChestId {
      get { return chestId_; }
    }
    
    public bool VisualRewardsNullOrEmpty {
      get { return visualRewards_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.VisualReward> VisualRewardsList {
      get { return visualRewards_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, chestId_);
      if (visualRewards_ != null && visualRewards_.Count > 0) {
        output.WriteMessageArray(2, visualRewards_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // Example: chestId 5 costs one tag byte plus one varint byte, 2 bytes; field 1 is counted
      // even when it is zero, which matches WriteTo.
      size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
      if (visualRewards_ != null) {
        foreach (global::Sh.Settings.VisualReward element in visualRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ChestRewardInfo other = obj as ChestRewardInfo;
      if (other == null) return false;
      if (chestId_ != other.chestId_) return false;
      // The same reference means the lists are equal; otherwise the lengths and then each element
      // are compared in order.
      if (visualRewards_ != other.visualRewards_) {
        if(visualRewards_.Count != other.visualRewards_.Count) return false;
        for (int i = 0; i < visualRewards_.Count; ++i) {
          if (!visualRewards_[i].Equals(other.visualRewards_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chestId", true, chestId_, writer);
      PrintField("visualRewards", visualRewards_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
