/*
 * Defines immutable protocol buffer messages for a collection set and the messages nested in it. A
 * CollectionSet holds an id, a ProgressReward, lists of CollectionGroupReward and CollectionGroup,
 * and two optional NewsMessage values. Each CollectionGroupReward carries its own list of
 * HarvestGroupRule entries. Every message class follows one pattern: a stream constructor decodes
 * tags until the input ends, WriteTo emits the fields, and CalcSerializedSize sums the same fields
 * so that size and output agree. The message classes' static constructors read a Descriptor field
 * on a static holder class in the Proto namespace. Repeated fields are never left null, so list
 * checks need only a count.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CollectionSet {
    /// <summary>
    /// Always null. The message classes' static constructors read it, which makes the runtime
    /// initialize this class before them.
    /// </summary>
    internal static readonly object Descriptor;
    
    static CollectionSet() {
      Descriptor = null;
    }
    
    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry; the body is empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionSet : pb::GeneratedMessageLite<CollectionSet> {
    /// <summary>
    /// The shared default is built in the static constructor with id zero, no nested messages and
    /// both lists empty; DefaultInstance and DefaultInstanceForType both return this same object.
    /// </summary>
    private static readonly CollectionSet defaultInstance;
    private readonly int id_;
    private readonly global::Sh.Settings.ProgressReward progressReward_;
    /// <summary>
    /// Both list fields are read-only wrappers, and once any constructor finishes they are never
    /// null: a missing list becomes the cached empty collection from ReadOnlyCollectionsCache.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroupReward> groupRewards_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroup> collectionGroups_;
    private readonly global::Sh.Settings.NewsMessage messageForPurchaseCollectorsPass_;
    private readonly global::Sh.Settings.NewsMessage messageForHarvestWithCollectorsPass_;
    
    #region Constructors
    private CollectionSet() {
      groupRewards_ = pb::ReadOnlyCollectionsCache.Get<CollectionGroupReward>();
      collectionGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroup>();
    }
    
    public CollectionSet(
        int _id,
        global::Sh.Settings.ProgressReward _progressReward,
        global::Sh.Settings.NewsMessage _messageForPurchaseCollectorsPass,
        global::Sh.Settings.NewsMessage _messageForHarvestWithCollectorsPass,
        scg::IList<CollectionGroupReward> _groupRewards,
        scg::IList<global::Sh.Settings.CollectionGroup> _collectionGroups) {
      id_ = _id;
      progressReward_ = _progressReward;
      // A caller's list is wrapped, not copied, so later changes to that list show through
      // GroupRewardsList; a null list becomes the cached empty collection instead.
      groupRewards_ = _groupRewards == null ? pb::ReadOnlyCollectionsCache.Get<CollectionGroupReward>() : new sco::ReadOnlyCollection<CollectionGroupReward>(_groupRewards);
      collectionGroups_ = _collectionGroups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroup>() : new sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroup>(_collectionGroups);
      messageForPurchaseCollectorsPass_ = _messageForPurchaseCollectorsPass;
      messageForHarvestWithCollectorsPass_ = _messageForHarvestWithCollectorsPass;
    }
    #endregion
    
    #region Stream Constructor
    public CollectionSet(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // Tag 8 is field 1 as a varint; 26, 34, 42, 50 and 58 are fields 3 to 7, length-delimited
      // (for example 34 = 4 << 3 | 2). Field 2 has no case, so tag 16 falls to ParseUnknownField.
      switch(tag) {
      case 0:
      throw pb::InvalidProtocolBufferException.InvalidTag();
      default: {
      if (pb::WireFormat.IsEndGroupTag(tag)) {
        input.CheckLastTagZero();
        return;
      }
      ParseUnknownField(input, extensionRegistry, tag);
      break;
      }
      
      case 8: {
      input.ReadInt32(out id_);
      break;
      }
      case 26: {
        progressReward_ = input.ReadMessage(global::Sh.Settings.ProgressReward.DefaultInstance, extensionRegistry);
        break;
      }
      case 34: {
        // The current tag and the element type's default instance go to ReadMessageArray, and the
        // collection it returns replaces the field's value.
        groupRewards_ = input.ReadMessageArray(tag, global::Sh.Settings.CollectionGroupReward.DefaultInstance, extensionRegistry);
        break;
      }
      case 42: {
        collectionGroups_ = input.ReadMessageArray(tag, global::Sh.Settings.CollectionGroup.DefaultInstance, extensionRegistry);
        break;
      }
      case 50: {
        messageForPurchaseCollectorsPass_ = input.ReadMessage(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
        break;
      }
      case 58: {
        messageForHarvestWithCollectorsPass_ = input.ReadMessage(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
        break;
      }
      }
      }
      // The field is unset before the loop, so if tag 34 never appeared it is still null here and
      // gets the cached empty collection; GroupRewardsNullOrEmpty relies on this.
      if (groupRewards_ == null) {
        groupRewards_ = pb::ReadOnlyCollectionsCache.Get<CollectionGroupReward>();
      }
      if (collectionGroups_ == null) {
        collectionGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroup>();
      }
      input.CheckLastTagZero();
    }
    
    static CollectionSet() {
      defaultInstance = new CollectionSet(0, (global::Sh.Settings.ProgressReward)null, (global::Sh.Settings.NewsMessage)null, (global::Sh.Settings.NewsMessage)null, (scg::IList<CollectionGroupReward>)null, (scg::IList<global::Sh.Settings.CollectionGroup>)null);
      // Touching the holder's Descriptor forces the Proto.CollectionSet class to initialize first;
      // the comparison result is unused. The other static constructors below repeat this step.
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
    }
    #endregion
    
    /// <summary>
    /// Builds a new message by running the stream constructor on the given input; this instance is
    /// left unchanged.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionSet(input, extensionRegistry);
    }
    
    public static CollectionSet DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int Id {
      get { return id_; }
    }
    
    public global::Sh.Settings.ProgressReward ProgressReward {
      get { return progressReward_; }
    }
    
    /// <summary>
    /// Only Count is checked, because every constructor leaves the list non-null.
    /// </summary>
    public bool GroupRewardsNullOrEmpty {
      get { return groupRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroupReward> GroupRewardsList {
      get { return groupRewards_; }
    }
    public bool CollectionGroupsNullOrEmpty {
      get { return collectionGroups_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroup> CollectionGroupsList {
      get { return collectionGroups_; }
    }
    
    public global::Sh.Settings.NewsMessage MessageForPurchaseCollectorsPass {
      get { return messageForPurchaseCollectorsPass_; }
    }
    
    public global::Sh.Settings.NewsMessage MessageForHarvestWithCollectorsPass {
      get { return messageForHarvestWithCollectorsPass_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields go out in ascending number, 1 and then 3 to 7. The id is always written, even when
      // it is zero. Each list is written only when it has elements, and each optional message only
      // when it is not null.
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      if (progressReward_ != null) {
        output.WriteMessage(3, progressReward_);
      }
      if (groupRewards_ != null && groupRewards_.Count > 0) {
        output.WriteMessageArray(4, groupRewards_);
      }
      if (collectionGroups_ != null && collectionGroups_.Count > 0) {
        output.WriteMessageArray(5, collectionGroups_);
      }
      if (messageForPurchaseCollectorsPass_ != null) {
        output.WriteMessage(6, messageForPurchaseCollectorsPass_);
      }
      if (messageForHarvestWithCollectorsPass_ != null) {
        output.WriteMessage(7, messageForHarvestWithCollectorsPass_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }
      if (progressReward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, progressReward_);
      }
      // Each element adds its own tag and length prefix, so an empty list adds nothing, which
      // matches WriteTo skipping empty lists. Example: two group rewards, each with a 10-byte
      // body, add 2 × (1 tag + 1 length + 10) = 24 bytes.
      if (groupRewards_ != null) {
        foreach (global::Sh.Settings.CollectionGroupReward element in groupRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (collectionGroups_ != null) {
        foreach (global::Sh.Settings.CollectionGroup element in collectionGroups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (messageForPurchaseCollectorsPass_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, messageForPurchaseCollectorsPass_);
      }
      if (messageForHarvestWithCollectorsPass_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, messageForHarvestWithCollectorsPass_);
      }
      
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, so the hash stays consistent with Equals whatever the fields
    /// hold.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CollectionSet other = obj as CollectionSet;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if ((progressReward_ == null && other.progressReward_ != null) || (progressReward_ != null && !progressReward_.Equals(other.progressReward_))) return false;
      // The lists are compared by reference first, so the same collection object matches at once.
      // Otherwise the counts must match and the elements are compared in order with their own
      // Equals, so the same items in a different order are unequal.
      if (groupRewards_ != other.groupRewards_) {
        if (groupRewards_.Count != other.groupRewards_.Count) return false;
        for (int ix=0; ix < groupRewards_.Count; ix++) {
          if (!groupRewards_[ix].Equals(other.groupRewards_[ix])) return false;
        }
      }
      if (collectionGroups_ != other.collectionGroups_) {
        if (collectionGroups_.Count != other.collectionGroups_.Count) return false;
        for (int ix=0; ix < collectionGroups_.Count; ix++) {
          if (!collectionGroups_[ix].Equals(other.collectionGroups_[ix])) return false;
        }
      }
      // Each optional message is equal when both sides are null, or when this side's Equals
      // accepts the other side's value.
      if ((messageForPurchaseCollectorsPass_ == null && other.messageForPurchaseCollectorsPass_ != null) || (messageForPurchaseCollectorsPass_ != null && !messageForPurchaseCollectorsPass_.Equals(other.messageForPurchaseCollectorsPass_))) return false;
      if ((messageForHarvestWithCollectorsPass_ == null && other.messageForHarvestWithCollectorsPass_ != null) || (messageForHarvestWithCollectorsPass_ != null && !messageForHarvestWithCollectorsPass_.Equals(other.messageForHarvestWithCollectorsPass_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("progressReward", true, progressReward_, writer);
      // List fields use the PrintField overload without a presence flag, which takes the whole
      // collection.
      PrintField("groupRewards", groupRewards_, writer);
      PrintField("collectionGroups", collectionGroups_, writer);
      PrintField("messageForPurchaseCollectorsPass", true, messageForPurchaseCollectorsPass_, writer);
      PrintField("messageForHarvestWithCollectorsPass", true, messageForHarvestWithCollectorsPass_, writer);
    }
    #endregion
    
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProgressReward : pb::GeneratedMessageLite<ProgressReward> {
    private static readonly ProgressReward defaultInstance;
    private readonly int progress_;
    /// <summary>
    /// Optional nested view. Null means absent, which HasUniqueView reports and which makes WriteTo
    /// and CalcSerializedSize skip field 3.
    /// </summary>
    private readonly global::Sh.Settings.UniqueItemView uniqueView_;
    
    #region Constructors
    private ProgressReward() {}
    
    public ProgressReward(
        int _progress,
        global::Sh.Settings.UniqueItemView _uniqueView) {
      progress_ = _progress;
      uniqueView_ = _uniqueView;
    }
    #endregion
    
    #region Stream Constructor
    public ProgressReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // Tag 8 is field 1, progress as a varint; tag 26 is field 3, the view, length-delimited.
      // Field 2 has no case and goes to ParseUnknownField.
      switch(tag) {
      case 0:
      throw pb::InvalidProtocolBufferException.InvalidTag();
      default: {
      if (pb::WireFormat.IsEndGroupTag(tag)) {
        input.CheckLastTagZero();
        return;
      }
      ParseUnknownField(input, extensionRegistry, tag);
      break;
      }
      
      case 8: {
      input.ReadInt32(out progress_);
      break;
      }
      case 26: {
        uniqueView_ = input.ReadMessage(global::Sh.Settings.UniqueItemView.DefaultInstance, extensionRegistry);
        break;
      }
      }
      }
      input.CheckLastTagZero();
    }
    
    static ProgressReward() {
      defaultInstance = new ProgressReward(0, (global::Sh.Settings.UniqueItemView)null);
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
    }
    #endregion
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Runs the stream constructor on the given input to build a new message.
      return new ProgressReward(input, extensionRegistry);
    }
    
    public static ProgressReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProgressReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int Progress {
      get { return progress_; }
    }
    
    public bool HasUniqueView {
      get { return uniqueView_ != null; }
    }
    public global::Sh.Settings.UniqueItemView UniqueView {
      get { return uniqueView_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Progress is written even when it is zero, so field 1 is always present in the output.
      output.WriteInt32(1, progress_);
      if (uniqueView_ != null) {
        output.WriteMessage(3, uniqueView_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Example: a progress of 100 takes one tag byte and one varint byte, 2 in all. A progress
        // of 200 needs two varint bytes, because a varint carries seven bits per byte and 200
        // exceeds 127.
        size += pb::CodedOutputStream.ComputeInt32Size(1, progress_);
      }
      if (uniqueView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, uniqueView_);
      }
      
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ProgressReward other = obj as ProgressReward;
      if (other == null) return false;
      if (progress_ != other.progress_) return false;
      if ((uniqueView_ == null && other.uniqueView_ != null) || (uniqueView_ != null && !uniqueView_.Equals(other.uniqueView_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("progress", true, progress_, writer);
      // Unlike CollectionSet, which passes true for its message fields, this view's presence flag
      // is its null test.
      PrintField("uniqueView", uniqueView_ != null, uniqueView_, writer);
    }
    #endregion
    
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionGroupReward : pb::GeneratedMessageLite<CollectionGroupReward> {
    private static readonly CollectionGroupReward defaultInstance;
    private readonly int id_;
    private readonly int chestId_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule> harvestGroupRules_;
    private readonly string name_;
    /// <summary>
    /// hasIsSuperQuest records whether isSuperQuest_ was supplied, so false and absent can be told
    /// apart. The public constructor sets it when the nullable argument has a value; the stream
    /// constructor sets it from ReadBool's return value.
    /// </summary>
    private readonly bool hasIsSuperQuest;
    private readonly bool isSuperQuest_;
    
    #region Constructors
    private CollectionGroupReward() {
      harvestGroupRules_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule>();
    }
    
    public CollectionGroupReward(
        int _id,
        int _chestId,
        string _name,
        scg::IList<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule> _harvestGroupRules,
        bool? _isSuperQuest) {
      id_ = _id;
      chestId_ = _chestId;
      // Same rule as CollectionSet's lists: the caller's list is wrapped, or replaced by the
      // cached empty collection if null, so HarvestGroupRulesList is never null.
      harvestGroupRules_ = _harvestGroupRules == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule>() : new sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule>(_harvestGroupRules);
      name_ = _name;
      if (_isSuperQuest != null) {
        isSuperQuest_ = _isSuperQuest.Value;
        hasIsSuperQuest = true;
      }
    }
    #endregion
    
    #region Stream Constructor
    public CollectionGroupReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // Tags decode as follows: 8 is the id, 16 the chest id and 40 the flag, all varints; 26 is
      // the rule list and 34 the name, both length-delimited. For example, 40 = 5 << 3 | 0.
      switch(tag) {
      case 0:
      throw pb::InvalidProtocolBufferException.InvalidTag();
      default: {
      if (pb::WireFormat.IsEndGroupTag(tag)) {
        input.CheckLastTagZero();
        return;
      }
      ParseUnknownField(input, extensionRegistry, tag);
      break;
      }
      
      case 8: {
      input.ReadInt32(out id_);
      break;
      }
      case 16: {
      input.ReadInt32(out chestId_);
      break;
      }
      case 26: {
        harvestGroupRules_ = input.ReadMessageArray(tag, global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule.DefaultInstance, extensionRegistry);
        break;
      }
      case 34: {
      input.ReadString(out name_);
      break;
      }
      case 40: {
      hasIsSuperQuest = input.ReadBool(out isSuperQuest_);
      break;
      }
      }
      }
      // The rule list stays null if tag 26 never appeared, so it gets the cached empty collection
      // here; HarvestGroupRulesNullOrEmpty relies on this.
      if (harvestGroupRules_ == null) {
        harvestGroupRules_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule>();
      }
      input.CheckLastTagZero();
    }
    
    static CollectionGroupReward() {
      // The default passes false rather than null for the flag. As a result the default instance
      // reports HasIsSuperQuest as true with IsSuperQuest false, and writes field 5 when
      // serialized.
      defaultInstance = new CollectionGroupReward(0, 0, (string)null, (scg::IList<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule>)null, (bool?)false);
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
    }
    #endregion
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionGroupReward(input, extensionRegistry);
    }
    
    public static CollectionGroupReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionGroupReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int Id {
      get { return id_; }
    }
    
    public int ChestId {
      get { return chestId_; }
    }
    
    public bool HarvestGroupRulesNullOrEmpty {
      get { return harvestGroupRules_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule> HarvestGroupRulesList {
      get { return harvestGroupRules_; }
    }
    public string Name {
      get { return name_; }
    }

    public bool HasIsSuperQuest {
      get { return hasIsSuperQuest; }
    }
    public bool IsSuperQuest {
      get { return isSuperQuest_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteInt32(2, chestId_);
      if (harvestGroupRules_ != null && harvestGroupRules_.Count > 0) {
        output.WriteMessageArray(3, harvestGroupRules_);
      }
      // The name is written unconditionally, unlike the flag at field 5, which is written only
      // when present.
      output.WriteString(4, name_);
      if (hasIsSuperQuest) {
        output.WriteBool(5, isSuperQuest_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, chestId_);
      }
      if (harvestGroupRules_ != null) {
        foreach (global::Sh.Settings.CollectionGroupReward.Types.HarvestGroupRule element in harvestGroupRules_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, name_);
      }
      // A present flag adds 2 bytes, one for tag 40 and one for the value, whether it is true or
      // false.
      if (hasIsSuperQuest) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, isSuperQuest_);
      }
      
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CollectionGroupReward other = obj as CollectionGroupReward;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (chestId_ != other.chestId_) return false;
      if (harvestGroupRules_ != other.harvestGroupRules_) {
        if (harvestGroupRules_.Count != other.harvestGroupRules_.Count) return false;
        for (int ix=0; ix < harvestGroupRules_.Count; ix++) {
          if (!harvestGroupRules_[ix].Equals(other.harvestGroupRules_[ix])) return false;
        }
      }
      // String != compares contents, and two null names count as equal.
      if (name_ != other.name_) return false;
      // Flags are equal when both are absent, or when both are present with the same value. A
      // present false and an absent flag differ, even though IsSuperQuest reads false for both.
      if (hasIsSuperQuest != other.hasIsSuperQuest || (hasIsSuperQuest && !isSuperQuest_.Equals(other.isSuperQuest_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("chestId", true, chestId_, writer);
      PrintField("harvestGroupRules", harvestGroupRules_, writer);
      PrintField("name", true, name_, writer);
      PrintField("isSuperQuest", hasIsSuperQuest, isSuperQuest_, writer);
    }
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class HarvestGroupRule : pb::GeneratedMessageLite<HarvestGroupRule> {
        private static readonly HarvestGroupRule defaultInstance;
        private readonly int groupId_;
        private readonly int uniqueCollectionsCount_;
        
        #region Constructors
        private HarvestGroupRule() {}
        
        public HarvestGroupRule(
            int _groupId,
            int _uniqueCollectionsCount) {
          groupId_ = _groupId;
          uniqueCollectionsCount_ = _uniqueCollectionsCount;
        }
        #endregion
        
        #region Stream Constructor
        public HarvestGroupRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          // Tag 8 is field 1 and tag 16 is field 2, both varints. Any other tag gets the same
          // zero-tag, end-group and unknown-field handling as the outer messages.
          switch(tag) {
          case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
          }
          
          case 8: {
          input.ReadInt32(out groupId_);
          break;
          }
          case 16: {
          input.ReadInt32(out uniqueCollectionsCount_);
          break;
          }
          }
          }
          input.CheckLastTagZero();
        }
        
        static HarvestGroupRule() {
          // The default holds zero in both fields, which still serializes to 4 bytes because zeros
          // are written.
          defaultInstance = new HarvestGroupRule(0, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.CollectionSet.Descriptor, null);
        }
        #endregion
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new HarvestGroupRule(input, extensionRegistry);
        }
        
        public static HarvestGroupRule DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override HarvestGroupRule DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #region Properties
        public int GroupId {
          get { return groupId_; }
        }
        
        public int UniqueCollectionsCount {
          get { return uniqueCollectionsCount_; }
        }
        #endregion
        #region Methods
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, groupId_);
          output.WriteInt32(2, uniqueCollectionsCount_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeInt32Size(1, groupId_);
          }
          {
            // Example: a group id of 7 and a count of 300 give 2 + 3 = 5 bytes, since 300 needs
            // two varint bytes after its tag byte.
            size += pb::CodedOutputStream.ComputeInt32Size(2, uniqueCollectionsCount_);
          }
          
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          HarvestGroupRule other = obj as HarvestGroupRule;
          if (other == null) return false;
          if (groupId_ != other.groupId_) return false;
          // Equality needs both ints to match; there are no optional or nested fields to compare.
          if (uniqueCollectionsCount_ != other.uniqueCollectionsCount_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("groupId", true, groupId_, writer);
          PrintField("uniqueCollectionsCount", true, uniqueCollectionsCount_, writer);
        }
        #endregion
        
      }
      
    }
    #endregion
    
  }
  #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion
