/*
 * Defines two immutable protocol buffer message types for settings.
 * CommanderPathNodeContentsSettings holds a throne level and an ordered list of
 * CommanderPathNodeContent entries, and each entry holds a node id plus optional reward,
 * random-reward, unlock-price, best-reward flag and unique-view parts. Each type can be built
 * directly from values or parsed from a coded input stream, where a tag loop dispatches on the
 * protobuf tag and skips fields it does not recognise. Writing emits the same field numbers back,
 * and SerializedSize is recomputed on every read rather than cached.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathNodeContentsSettings : pb::GeneratedMessageLite<CommanderPathNodeContentsSettings> {
    /// <summary>
    /// Leaves the throne level at zero and points contents_ at the cached empty read-only
    /// collection rather than null.
    /// </summary>
    private CommanderPathNodeContentsSettings() {
      contents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContent>();
    }

    /// <summary>
    /// Stored as a plain int with no presence flag, so a level of zero and an absent field look the
    /// same to callers.
    /// </summary>
    private readonly int throneLevel_;
    public int ThroneLevel {
      get {
        return throneLevel_;
      }
    }
    /// <summary>
    /// Always a read-only wrapper, so callers reading ContentsList cannot add or remove entries
    /// through it.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContent> contents_;
    /// <summary>
    /// Tests only Count; the constructors substitute the cached empty collection for a missing
    /// list, so an absent list reports true here.
    /// </summary>
    public bool ContentsNullOrEmpty {
      get { return contents_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContent> ContentsList {
      get { return contents_; }
    }
    /// <summary>
    /// A null list becomes the shared empty collection; a non-null list is wrapped by
    /// ReadOnlyCollection, not copied, so later changes to the caller's IList show through
    /// ContentsList.
    /// </summary>
    public CommanderPathNodeContentsSettings(int _throneLevel, scg::IList<global::Sh.Settings.CommanderPathNodeContent> _contents) {
      throneLevel_ = _throneLevel;
      contents_ = _contents == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContent>() : new sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContent>(_contents);
    }
    /// <summary>
    /// Protobuf tags are the field number times eight plus the wire type: 8 is field 1 as a varint
    /// (throne level) and 18 is field 2 length-delimited (a content entry).
    /// </summary>
    public CommanderPathNodeContentsSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;  
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag zero is never valid in protobuf, so the stream is treated as corrupt.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Fields this type does not know are consumed and skipped so the loop can carry on with
          // the next tag.
          ParseUnknownField(input, extensionRegistry, tag);
          
          break;
        }
        case 8: {
          // Writes straight into the readonly field through out, which C# permits only inside a
          // constructor.
          input.ReadInt32(out throneLevel_);
          break;
        }
        case 18: {
          // Each entry is parsed with CommanderPathNodeContent.DefaultInstance as its prototype,
          // and the result replaces contents_.
          contents_ = input.ReadMessageArray<global::Sh.Settings.CommanderPathNodeContent>(tag, global::Sh.Settings.CommanderPathNodeContent.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // When no field-2 data appeared, the list becomes the cached empty collection so
      // ContentsList and the size loop have something to iterate.
      if (contents_ == null) contents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContent>();
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Built with a null list, so it carries throne level 0 and the cached empty contents.
    /// </summary>
    private static readonly CommanderPathNodeContentsSettings defaultInstance = new CommanderPathNodeContentsSettings(0, null);

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathNodeContentsSettings(input, extensionRegistry);
    }

    static CommanderPathNodeContentsSettings() {
      // Reading CommanderPath.Descriptor makes that class's static initialization run before this
      // type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.CommanderPath.Descriptor, null);
    }
    
    public static CommanderPathNodeContentsSettings DefaultInstance {
      get { return defaultInstance; }
    }
    public override CommanderPathNodeContentsSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The throne level is written under field 1 every time, even when zero, while an empty
      // contents list writes nothing.
      output.WriteInt32(1, throneLevel_);
      if (contents_ != null && contents_.Count > 0) {
        output.WriteMessageArray(2, contents_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds the tag-plus-value size of field 1 and one length-prefixed message per entry; for
    /// example throne level 5 with no entries costs one tag byte and one varint byte, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, throneLevel_);
      foreach (global::Sh.Settings.CommanderPathNodeContent element in contents_) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CommanderPathNodeContentsSettings other = obj as CommanderPathNodeContentsSettings;
      if (other == null) return false;
      if (throneLevel_ != other.throneLevel_) return false;
      // Entries are compared pairwise by index, so two lists holding the same entries in a
      // different order are unequal.
      if (contents_.Count != other.contents_.Count) return false;
      for (int ix = 0; ix < contents_.Count; ix++) {
        if (!contents_[ix].Equals(other.contents_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The throne level is passed as present unconditionally because it has no presence flag of
      // its own.
      PrintField("throneLevel", true, throneLevel_, writer);
      PrintField("contents", contents_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathNodeContent : pb::GeneratedMessageLite<CommanderPathNodeContent> {
    /// <summary>
    /// Leaves every field at its default: node id 0, all message parts null and no best-reward
    /// flag.
    /// </summary>
    private CommanderPathNodeContent() {
    }

    /// <summary>
    /// Like the throne level above, always treated as present; no Has property exists for it.
    /// </summary>
    private readonly int nodeId_;
    public int NodeId {
      get {
        return nodeId_;
      }
    }
    private readonly global::Sh.Settings.RewardInfo rewardInfo_;
    public bool HasRewardInfo {
      get { return rewardInfo_ != null; }
    }
    public global::Sh.Settings.RewardInfo RewardInfo {
      get { return rewardInfo_; }
    }
    private readonly global::Sh.Settings.RandomRewardsInfo randomRewardsInfo_;
    public bool HasRandomRewardsInfo {
      get { return randomRewardsInfo_ != null; }
    }
    public global::Sh.Settings.RandomRewardsInfo RandomRewardsInfo {
      get { return randomRewardsInfo_; }
    }
    private readonly global::Sh.Settings.Resources unlockPrice_;
    public bool HasUnlockPrice {
      get { return unlockPrice_ != null; }
    }
    public global::Sh.Settings.Resources UnlockPrice {
      get { return unlockPrice_; }
    }
    /// <summary>
    /// A bool cannot be null, so presence of BestReward is tracked separately; BestReward reads
    /// false both when absent and when explicitly false, and only HasBestReward tells them apart.
    /// </summary>
    private readonly bool hasBestReward;
    private readonly bool bestReward_;
    public bool HasBestReward {
      get { return hasBestReward; }
    }
    public bool BestReward {
      get { return bestReward_; }
    }
    private readonly global::Sh.Settings.UniqueItemView uniqueView_;
    public bool HasUniqueView {
      get { return uniqueView_ != null; }
    }
    public global::Sh.Settings.UniqueItemView UniqueView {
      get { return uniqueView_; }
    }
    /// <summary>
    /// The nullable _bestReward maps onto the presence pair: null leaves hasBestReward false, while
    /// any value, including false, marks it present. Message parts are stored as given.
    /// </summary>
    public CommanderPathNodeContent(int _nodeId, global::Sh.Settings.RewardInfo _rewardInfo, global::Sh.Settings.RandomRewardsInfo _randomRewardsInfo, global::Sh.Settings.Resources _unlockPrice, bool? _bestReward, global::Sh.Settings.UniqueItemView _uniqueView) {
      nodeId_ = _nodeId;
      rewardInfo_ = _rewardInfo;
      randomRewardsInfo_ = _randomRewardsInfo;
      unlockPrice_ = _unlockPrice;
      if (_bestReward.HasValue) {
        bestReward_ = _bestReward.Value;
        hasBestReward = true;
      }
      uniqueView_ = _uniqueView;
    }
    /// <summary>
    /// Tags decode as field number times eight plus wire type: 8 and 40 are varints for fields 1
    /// and 5, while 18, 26, 34 and 50 are length-delimited messages for fields 2, 3, 4 and 6. A
    /// repeated tag overwrites the earlier value.
    /// </summary>
    public CommanderPathNodeContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        case 8: {
          input.ReadInt32(out nodeId_);
          break;
        }
        case 18: {
          rewardInfo_ = input.ReadMessage<global::Sh.Settings.RewardInfo>(global::Sh.Settings.RewardInfo.DefaultInstance, extensionRegistry);
          break;
        }
        case 26: {
          randomRewardsInfo_ = input.ReadMessage<global::Sh.Settings.RandomRewardsInfo>(global::Sh.Settings.RandomRewardsInfo.DefaultInstance, extensionRegistry);
          break;
        }
        case 34: {
          unlockPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
          break;
        }
        case 40: {
          // The value lands in bestReward_ through out, and whatever ReadBool returns becomes the
          // presence flag.
          hasBestReward = input.ReadBool(out bestReward_);
          break;
        }
        case 50: {
          uniqueView_ = input.ReadMessage<global::Sh.Settings.UniqueItemView>(global::Sh.Settings.UniqueItemView.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Like the other optional fields, BestReward here is passed as null, so the
    /// default instance reports HasBestReward as false.
    /// </summary>
    private static readonly CommanderPathNodeContent defaultInstance = new CommanderPathNodeContent(0, null, null, null, null, null);

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathNodeContent(input, extensionRegistry);
    }

    static CommanderPathNodeContent() {
      object.ReferenceEquals(global::Sh.Settings.CommanderPath.Descriptor, null);
    }
    
    public static CommanderPathNodeContent DefaultInstance {
      get { return defaultInstance; }
    }
    public override CommanderPathNodeContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Node id is written under field 1 unconditionally; every other field is written only when
      // present, in ascending field order.
      output.WriteInt32(1, nodeId_);
      if (rewardInfo_ != null) {
        output.WriteMessage(2, RewardInfo);
      }
      if (randomRewardsInfo_ != null) {
        output.WriteMessage(3, RandomRewardsInfo);
      }
      if (unlockPrice_ != null) {
        output.WriteMessage(4, UnlockPrice);
      }
      if (hasBestReward) {
        output.WriteBool(5, bestReward_);
      }
      if (uniqueView_ != null) {
        output.WriteMessage(6, UniqueView);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field for field; with node id 3 and only BestReward true set, field 1 costs
    /// 2 bytes and field 5 costs 2 bytes (tag 40 plus one byte), totalling 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, nodeId_);
      if (rewardInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RewardInfo);
      }
      if (randomRewardsInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, RandomRewardsInfo);
      }
      if (unlockPrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, UnlockPrice);
      }
      if (hasBestReward) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, bestReward_);
      }
      if (uniqueView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, UniqueView);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CommanderPathNodeContent other = obj as CommanderPathNodeContent;
      if (other == null) return false;
      if (nodeId_ != other.nodeId_) return false;
      // A null part on this side matches only a null part on the other; a non-null part defers to
      // its own Equals.
      if (rewardInfo_ == null && other.rewardInfo_ != null) return false;
      else if (rewardInfo_ != null && !rewardInfo_.Equals(other.rewardInfo_)) return false;
      if (randomRewardsInfo_ == null && other.randomRewardsInfo_ != null) return false;
      else if (randomRewardsInfo_ != null && !randomRewardsInfo_.Equals(other.randomRewardsInfo_)) return false;
      if (unlockPrice_ == null && other.unlockPrice_ != null) return false;
      else if (unlockPrice_ != null && !unlockPrice_.Equals(other.unlockPrice_)) return false;
      // The best-reward value is compared only when both sides have the flag, so a present flag
      // never equals an absent one.
      if (hasBestReward != other.hasBestReward || (hasBestReward && !bestReward_.Equals(other.bestReward_))) return false;
      if (uniqueView_ == null && other.uniqueView_ != null) return false;
      else if (uniqueView_ != null && !uniqueView_.Equals(other.uniqueView_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each field is passed with its presence test, with node id always marked present since it
      // has no flag.
      PrintField("nodeId", true, nodeId_, writer);
      PrintField("rewardInfo", rewardInfo_ != null, rewardInfo_, writer);
      PrintField("randomRewardsInfo", randomRewardsInfo_ != null, randomRewardsInfo_, writer);
      PrintField("unlockPrice", unlockPrice_ != null, unlockPrice_, writer);
      PrintField("bestReward", hasBestReward, bestReward_, writer);
      PrintField("uniqueView", uniqueView_ != null, uniqueView_, writer);
    }
  }

}
