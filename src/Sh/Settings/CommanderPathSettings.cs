/*
 * Holds immutable settings for a commander path: an id, three repeated message lists, an optional
 * event resource and seven strings. A stream constructor parses it from wire tags, WriteTo emits
 * it, and CalcSerializedSize measures it. Both constructors leave every list non-null, so Equals,
 * PrintTo and the size loops iterate them without checks. Only the event resource carries a
 * presence flag. The static constructor touches CommanderPath.Descriptor before the type is used.
 * The default instance has id 0, empty lists and null strings.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathSettings : pb::GeneratedMessageLite<CommanderPathSettings> {
    /// <summary>
    /// All three lists start as the shared empty collection, so the instance never holds a null
    /// list.
    /// </summary>
    private CommanderPathSettings() {
      nodes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathRewardNode>();
      nodeContentsByThroneLevel_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContentsSettings>();
      dropView_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClientDropSourceView>();
    }

    /// <summary>
    /// Field 1. The stream constructor leaves it 0 when tag 8 never appears.
    /// </summary>
    private readonly int id_;
    public int Id {
      get {
        return id_;
      }
    }
    /// <summary>
    /// Field 2, kept in wire order. Equals compares it element by element, so order matters.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathRewardNode> nodes_;
    /// <summary>
    /// Only emptiness is tested here, because nodes_ is never null after construction.
    /// </summary>
    public bool NodesNullOrEmpty {
      get { return nodes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathRewardNode> NodesList {
      get { return nodes_; }
    }
    /// <summary>
    /// Field 3, compared by position in Equals just like nodes_.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContentsSettings> nodeContentsByThroneLevel_;
    public bool NodeContentsByThroneLevelNullOrEmpty {
      get { return nodeContentsByThroneLevel_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContentsSettings> NodeContentsByThroneLevelList {
      get { return nodeContentsByThroneLevel_; }
    }
    /// <summary>
    /// Presence flag for field 4. It is false on the default instance and whenever no accepted
    /// value was read.
    /// </summary>
    private readonly bool hasEventResource;
    /// <summary>
    /// MANA is the value used when field 4 is absent or unreadable; HasEventResource tells that
    /// apart from an explicit MANA.
    /// </summary>
    private readonly global::Sh.Settings.ResourceType eventResource_ = global::Sh.Settings.ResourceType.MANA;
    public bool HasEventResource {
      get { return hasEventResource; }
    }
    public global::Sh.Settings.ResourceType EventResource {
      get { return eventResource_; }
    }
    /// <summary>
    /// Fields 5 to 11 are plain strings with no presence flag, so null is their only unset state.
    /// </summary>
    private readonly string bestRewardsLid_;
    public string BestRewardsLid {
      get { return bestRewardsLid_; }
    }
    private readonly string eventTitleLid_;
    public string EventTitleLid {
      get { return eventTitleLid_; }
    }
    private readonly string infoTooltipLid_;
    public string InfoTooltipLid {
      get { return infoTooltipLid_; }
    }
    private readonly string bestRewardsImage_;
    public string BestRewardsImage {
      get { return bestRewardsImage_; }
    }
    private readonly string uiStyle_;
    public string UiStyle {
      get { return uiStyle_; }
    }
    private readonly string finishTimerLabelLid_;
    public string FinishTimerLabelLid {
      get { return finishTimerLabelLid_; }
    }
    private readonly string finishTimerHintLid_;
    public string FinishTimerHintLid {
      get { return finishTimerHintLid_; }
    }
    /// <summary>
    /// Field 12, the last repeated list, with the same non-null rule as nodes_.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ClientDropSourceView> dropView_;
    public bool DropViewNullOrEmpty {
      get { return dropView_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ClientDropSourceView> DropViewList {
      get { return dropView_; }
    }
    /// <summary>
    /// Each non-null list argument is wrapped in a new ReadOnlyCollection that views the caller's
    /// list, so later changes to that list show through. A null argument becomes the shared empty
    /// collection.
    /// </summary>
    public CommanderPathSettings(int _id, scg::IList<global::Sh.Settings.CommanderPathRewardNode> _nodes, scg::IList<global::Sh.Settings.CommanderPathNodeContentsSettings> _nodeContentsByThroneLevel, global::Sh.Settings.ResourceType? _eventResource, string _bestRewardsLid, string _eventTitleLid, string _infoTooltipLid, string _bestRewardsImage, string _uiStyle, string _finishTimerLabelLid, string _finishTimerHintLid, scg::IList<global::Sh.Settings.ClientDropSourceView> _dropView) {
      id_ = _id;
      nodes_ = _nodes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathRewardNode>() : new sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathRewardNode>(_nodes);
      nodeContentsByThroneLevel_ = _nodeContentsByThroneLevel == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContentsSettings>() : new sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathNodeContentsSettings>(_nodeContentsByThroneLevel);
      // Only a non-null argument sets the presence flag. A null argument leaves EventResource at
      // MANA with HasEventResource false.
      if (_eventResource.HasValue) {
        eventResource_ = _eventResource.Value;
        hasEventResource = true;
      }
      bestRewardsLid_ = _bestRewardsLid;
      eventTitleLid_ = _eventTitleLid;
      infoTooltipLid_ = _infoTooltipLid;
      bestRewardsImage_ = _bestRewardsImage;
      uiStyle_ = _uiStyle;
      finishTimerLabelLid_ = _finishTimerLabelLid;
      finishTimerHintLid_ = _finishTimerHintLid;
      dropView_ = _dropView == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClientDropSourceView>() : new sco::ReadOnlyCollection<global::Sh.Settings.ClientDropSourceView>(_dropView);
    }
    /// <summary>
    /// Each case is a wire tag, which is the field number times eight plus the wire type. 8 is
    /// field 1 as a varint, 32 is field 4 as a varint, and 18, 26 and 98 are the message lists in
    /// fields 2, 3 and 12.
    /// </summary>
    public CommanderPathSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;  
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // Tag 0 never names a field, so it is rejected.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag closes this message when it was read as a group.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Unknown tags go to the inherited ParseUnknownField instead of failing.
          ParseUnknownField(input, extensionRegistry, tag);
          
          break;
        }
        case 8: {
          input.ReadInt32(out id_);
          break;
        }
        case 18: {
          // Each time this tag is handled, nodes_ is replaced with the list that ReadMessageArray
          // returns.
          nodes_ = input.ReadMessageArray<global::Sh.Settings.CommanderPathRewardNode>(tag, global::Sh.Settings.CommanderPathRewardNode.DefaultInstance, extensionRegistry);
          break;
        }
        case 26: {
          nodeContentsByThroneLevel_ = input.ReadMessageArray<global::Sh.Settings.CommanderPathNodeContentsSettings>(tag, global::Sh.Settings.CommanderPathNodeContentsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 32: {
          // ReadEnum sets the flag only when it accepts the value; otherwise eventResource_ keeps
          // MANA and the flag stays false.
          if (input.ReadEnum(ref eventResource_)) {
            hasEventResource = true;
          }
          break;
        }
        // Tags 42 to 90 are fields 5 to 11 as length-delimited strings; if a string field is
        // missing it stays null.
        case 42: {
          // If the same tag is read again, the later string overwrites the earlier one.
          input.ReadString(out bestRewardsLid_);
          break;
        }
        case 50: {
          input.ReadString(out eventTitleLid_);
          break;
        }
        case 58: {
          input.ReadString(out infoTooltipLid_);
          break;
        }
        case 66: {
          input.ReadString(out bestRewardsImage_);
          break;
        }
        case 74: {
          input.ReadString(out uiStyle_);
          break;
        }
        case 82: {
          input.ReadString(out finishTimerLabelLid_);
          break;
        }
        case 90: {
          input.ReadString(out finishTimerHintLid_);
          break;
        }
        case 98: {
          dropView_ = input.ReadMessageArray<global::Sh.Settings.ClientDropSourceView>(tag, global::Sh.Settings.ClientDropSourceView.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // Repeated fields that never appeared are set to the shared empty collection, which keeps
      // the non-null rule for Equals and size.
      if (nodes_ == null) nodes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathRewardNode>();
      if (nodeContentsByThroneLevel_ == null) nodeContentsByThroneLevel_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathNodeContentsSettings>();
      if (dropView_ == null) dropView_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClientDropSourceView>();
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Null is passed for the event resource here, so the default instance reads MANA with
    /// HasEventResource false.
    /// </summary>
    private static readonly CommanderPathSettings defaultInstance = new CommanderPathSettings(0, null, null, null, null, null, null, null, null, null, null, null);

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathSettings(input, extensionRegistry);
    }

    /// <summary>
    /// The comparison result is discarded. Only the access to the static CommanderPath.Descriptor
    /// has an effect, which requires CommanderPath to be initialised first.
    /// </summary>
    static CommanderPathSettings() {
      object.ReferenceEquals(global::Sh.Settings.CommanderPath.Descriptor, null);
    }
    
    public static CommanderPathSettings DefaultInstance {
      get { return defaultInstance; }
    }
    public override CommanderPathSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Fields are written in ascending number order, and id is written every time, even when it is
    /// 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      // Empty lists are skipped, so a parsed empty list and an absent one write the same bytes.
      if (nodes_ != null && nodes_.Count > 0) {
        output.WriteMessageArray(2, nodes_);
      }
      if (nodeContentsByThroneLevel_ != null && nodeContentsByThroneLevel_.Count > 0) {
        output.WriteMessageArray(3, nodeContentsByThroneLevel_);
      }
      if (hasEventResource) {
        // The value is written as an int, so the field holds the enum's number, not its name.
        output.WriteEnum(4, (int) EventResource, EventResource);
      }
      // Strings are written with no presence check; this path expects every string to be non-null
      // when the message is written.
      output.WriteString(5, bestRewardsLid_);
      output.WriteString(6, eventTitleLid_);
      output.WriteString(7, infoTooltipLid_);
      output.WriteString(8, bestRewardsImage_);
      output.WriteString(9, uiStyle_);
      output.WriteString(10, finishTimerLabelLid_);
      output.WriteString(11, finishTimerHintLid_);
      if (dropView_ != null && dropView_.Count > 0) {
        output.WriteMessageArray(12, dropView_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds each field's tagged size: one message entry per list element, the enum only when
    /// flagged, and every string.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      // Id is counted unconditionally. For example, id 5 costs 2 bytes: one for tag 8 and one for
      // the varint 5.
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      // The lists are iterated without null checks, because both constructors leave them non-null.
      foreach (global::Sh.Settings.CommanderPathRewardNode element in nodes_) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.Settings.CommanderPathNodeContentsSettings element in nodeContentsByThroneLevel_) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      // This mirrors WriteTo: field 4 adds size only when hasEventResource is true.
      if (hasEventResource) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) EventResource);
      }
      // Each string field counts toward the size even when it is empty.
      size += pb::CodedOutputStream.ComputeStringSize(5, bestRewardsLid_);
      size += pb::CodedOutputStream.ComputeStringSize(6, eventTitleLid_);
      size += pb::CodedOutputStream.ComputeStringSize(7, infoTooltipLid_);
      size += pb::CodedOutputStream.ComputeStringSize(8, bestRewardsImage_);
      size += pb::CodedOutputStream.ComputeStringSize(9, uiStyle_);
      size += pb::CodedOutputStream.ComputeStringSize(10, finishTimerLabelLid_);
      size += pb::CodedOutputStream.ComputeStringSize(11, finishTimerHintLid_);
      foreach (global::Sh.Settings.ClientDropSourceView element in dropView_) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals, so lookups in hashed
    /// collections rest on Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CommanderPathSettings other = obj as CommanderPathSettings;
      if (other == null) return false;
      // Fields are compared in number order, and the first difference returns false.
      if (id_ != other.id_) return false;
      // Lists must match in length and then element by element in order, so the same nodes in a
      // different order are unequal.
      if (nodes_.Count != other.nodes_.Count) return false;
      for (int ix = 0; ix < nodes_.Count; ix++) {
        if (!nodes_[ix].Equals(other.nodes_[ix])) return false;
      }
      if (nodeContentsByThroneLevel_.Count != other.nodeContentsByThroneLevel_.Count) return false;
      for (int ix = 0; ix < nodeContentsByThroneLevel_.Count; ix++) {
        if (!nodeContentsByThroneLevel_[ix].Equals(other.nodeContentsByThroneLevel_[ix])) return false;
      }
      // The resource values are compared only when both sides mark it as set.
      if (hasEventResource != other.hasEventResource || (hasEventResource && !eventResource_.Equals(other.eventResource_))) return false;
      // The == operator on string compares text by value, and two nulls compare equal.
      if (bestRewardsLid_ != other.bestRewardsLid_) return false;
      if (eventTitleLid_ != other.eventTitleLid_) return false;
      if (infoTooltipLid_ != other.infoTooltipLid_) return false;
      if (bestRewardsImage_ != other.bestRewardsImage_) return false;
      if (uiStyle_ != other.uiStyle_) return false;
      if (finishTimerLabelLid_ != other.finishTimerLabelLid_) return false;
      if (finishTimerHintLid_ != other.finishTimerHintLid_) return false;
      // The drop view list follows the same positional rule.
      if (dropView_.Count != other.dropView_.Count) return false;
      for (int ix = 0; ix < dropView_.Count; ix++) {
        if (!dropView_[ix].Equals(other.dropView_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Lists go to a PrintField overload that takes no presence flag. The enum passes
      // hasEventResource, and every string passes true.
      PrintField("id", true, id_, writer);
      PrintField("nodes", nodes_, writer);
      PrintField("nodeContentsByThroneLevel", nodeContentsByThroneLevel_, writer);
      PrintField("eventResource", hasEventResource, eventResource_, writer);
      PrintField("bestRewardsLid", true, bestRewardsLid_, writer);
      PrintField("eventTitleLid", true, eventTitleLid_, writer);
      PrintField("infoTooltipLid", true, infoTooltipLid_, writer);
      PrintField("bestRewardsImage", true, bestRewardsImage_, writer);
      PrintField("uiStyle", true, uiStyle_, writer);
      PrintField("finishTimerLabelLid", true, finishTimerLabelLid_, writer);
      PrintField("finishTimerHintLid", true, finishTimerHintLid_, writer);
      PrintField("dropView", dropView_, writer);
    }
  }

}
