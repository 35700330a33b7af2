/*
 * Holds five immutable protocol-buffer message types: an offer-state extension with two reward
 * lists and an optional selected-reward integer, a present state with received entries and
 * purchased ids, a merchant slot entry, a request that buys a merchant good, and a captcha
 * validation response. Each type is built either from values or by reading a coded input stream
 * tag by tag into readonly fields. SerializedSize and WriteTo turn the fields back into wire
 * bytes, and Equals compares field by field. Static constructors touch a descriptor class first
 * and, for three types, register the message as an extension of OfferState, BaseRequest or
 * BaseResponse under a fixed field number.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Immutable offer state made of two ordered reward lists and an optional integer, attached to
  /// OfferState as extension field 104 through Ext.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardsWithSelectionOfferState : pb::GeneratedMessageLite<RewardsWithSelectionOfferState> {
    /// <summary>
    /// Built from nulls, so both lists become empty collections and HasSelectedReward stays false.
    /// </summary>
    private static readonly RewardsWithSelectionOfferState defaultInstance
        = new RewardsWithSelectionOfferState((scg::IList<Sh.Settings.Reward>) null, (scg::IList<Sh.Settings.Reward>) null, (int?) null);
    /// <summary>
    /// Field number under which this message sits inside an OfferState; the static constructor
    /// passes it when building Ext.
    /// </summary>
    public const int ExtFieldNumber = 104;
    /// <summary>
    /// Assigned once by the static constructor, so it is filled in before any static member of this
    /// class is used.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.OfferState, global::Sh.ServerInteraction.RewardsWithSelectionOfferState> Ext;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> selectionRewards_;
    /// <summary>
    /// Tells a stored 0 apart from an absent value, since selectedReward_ is 0 in both cases;
    /// Equals, WriteTo, CalcSerializedSize and PrintTo all check it first.
    /// </summary>
    private readonly bool hasSelectedReward;
    private readonly int selectedReward_;

    /// <summary>
    /// A null list is replaced by an empty collection, so later code can read Count without a null
    /// check; a non-null list is wrapped, not copied element by element.
    /// </summary>
    public RewardsWithSelectionOfferState(scg::IList<Sh.Settings.Reward> _rewards, scg::IList<Sh.Settings.Reward> _selectionRewards, int? _selectedReward) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      selectionRewards_ = _selectionRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_selectionRewards);
      // A null _selectedReward leaves hasSelectedReward false, and the field is then left out of
      // the wire output.
      if (_selectedReward.HasValue) {
        selectedReward_ = _selectedReward.Value;
        hasSelectedReward = true;
      }
    }
    /// <summary>
    /// Reads fields until the stream has no more tags. Each case value is a full tag, (field number
    /// &lt;&lt; 3) | wire type, so 10 is field 1 length-delimited, 18 is field 2 length-delimited
    /// and 24 is field 3 varint. Fields that never appear keep their defaults.
    /// </summary>
    public RewardsWithSelectionOfferState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returning false ends the loop at the end of the input and leads to the null
      // fill-in below.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 can never be valid in the wire format, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing returns here
            // and skips the empty-list fill-in below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this message does not know are handed to the base class and do not set any
            // field here.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2: an embedded Reward message, which is parsed
          // against Reward.DefaultInstance.
          case 10: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            selectionRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 24 is field 3 as a varint. The read's return value becomes the presence flag, so a
          // value read as 0 still counts as present.
          case 24: {
            hasSelectedReward = input.ReadInt32(out selectedReward_);
            break;
          }
        }
      }
      
      // A list that never appeared in the stream would still be null here, so it gets the same
      // empty collection the value constructor uses.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (selectionRewards_ == null) {
        selectionRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Runs once before the first use of this type. It touches the descriptor first and then builds
    /// Ext from this type's DefaultInstance.
    /// </summary>
    static RewardsWithSelectionOfferState() {
      // The comparison result is ignored; reading the Descriptor property forces that class to
      // initialize before Ext is built.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.OfferState.Descriptor, null);
      // Binds OfferState as the containing type, this type's DefaultInstance as the prototype, and
      // field 104 with message type, so an OfferState carrying field 104 can be read as this
      // message.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.OfferState, global::Sh.ServerInteraction.RewardsWithSelectionOfferState>("Sh.ServerInteraction.RewardsWithSelectionOfferState.ext", global::Sh.ServerInteraction.OfferState.DefaultInstance, null, global::Sh.ServerInteraction.RewardsWithSelectionOfferState.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }

    /// <summary>
    /// Lets a prototype, such as DefaultInstance, parse a new instance from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardsWithSelectionOfferState(input, extensionRegistry);
    }
    
    public static RewardsWithSelectionOfferState DefaultInstance {
      get { return defaultInstance; }
    }
    public override RewardsWithSelectionOfferState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// The list is never null after either constructor, so checking Count is enough.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get{ return rewards_; }
    }
    
    public bool SelectionRewardsNullOrEmpty {
      get { return selectionRewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> SelectionRewardsList {
      get{ return selectionRewards_; }
    }
    
    public bool HasSelectedReward {
      get { return hasSelectedReward; }
    }
    /// <summary>
    /// Returns 0 when HasSelectedReward is false, so callers must check the flag to tell a real 0
    /// from a missing value.
    /// </summary>
    public int SelectedReward {
      get { return selectedReward_; }
    }
    
    /// <summary>
    /// Empty lists and an absent selected reward write nothing. Lists use fields 1 and 2 and the
    /// integer uses field 3, matching the tags the stream constructor reads.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(1, rewards_);
      }
      if (selectionRewards_ != null && selectionRewards_.Count > 0) {
        output.WriteMessageArray(2, selectionRewards_);
      }
      if (hasSelectedReward) {
        output.WriteInt32(3, SelectedReward);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each Reward costs a tag byte, a length prefix and its body; for example a 5-byte reward body
    /// adds 1 + 1 + 5 = 7 bytes. The integer adds a tag byte and its varint, so 300 adds 1 + 2 = 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (selectionRewards_ != null) {
        foreach (global::Sh.Settings.Reward element in selectionRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasSelectedReward) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, SelectedReward);
      }
      
      return size;
    }
    /// <summary>
    /// Every instance hashes to the same value, so any two instances that Equals calls equal also
    /// share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Lists must match in length and in element order. Two references to the same collection skip
    /// the element loop.
    /// </summary>
    public override bool Equals(object obj) {
      RewardsWithSelectionOfferState other = obj as RewardsWithSelectionOfferState;
      if (other == null) {
        return false;
      }
      
      // Different collection objects can still hold equal elements, so the element loop runs only
      // when the references differ.
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) {
          return false;
        }
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(other.rewards_[i])) {
            return false;
          }
        }
      }
      if (selectionRewards_ != other.selectionRewards_) {
        if (selectionRewards_.Count != other.selectionRewards_.Count) {
          return false;
        }
        for (int i = 0; i < selectionRewards_.Count; i++) {
          if (!selectionRewards_[i].Equals(other.selectionRewards_[i])) {
            return false;
          }
        }
      }
      // The values are compared only when both sides have a selected reward, so two absent values
      // are equal whatever each field holds.
      if (hasSelectedReward != other.hasSelectedReward || (hasSelectedReward && !selectedReward_.Equals(other.selectedReward_))) {
        return false;
      }
      
      return true;
    }
    
    /// <summary>
    /// Writes the two lists and then the selected reward; the presence flag tells PrintField
    /// whether the integer is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
      PrintField("selectionRewards", selectionRewards_, writer);
      PrintField("selectedReward", hasSelectedReward, selectedReward_, writer);
    }
  }
  
  /// <summary>
  /// Immutable record of received present entries and purchased present ids, with no extension
  /// registration.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentState : pb::GeneratedMessageLite<PresentState> {
    private static readonly PresentState defaultInstance
        = new PresentState((scg::IList<ReceievedPresentEntry>) null, (scg::IList<int>) null);
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry> receivedPresents_;
    private readonly sco::ReadOnlyCollection<int> purchasedPresentIds_;

    /// <summary>
    /// A null list is replaced by an empty collection, so the Count checks in the accessors and in
    /// Equals never meet a null.
    /// </summary>
    public PresentState(scg::IList<ReceievedPresentEntry> _receivedPresents, scg::IList<int> _purchasedPresentIds) {
      receivedPresents_ = _receivedPresents == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ReceievedPresentEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry>(_receivedPresents);
      purchasedPresentIds_ = _purchasedPresentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_purchasedPresentIds);
    }
    public PresentState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            receivedPresents_ = input.ReadMessageArray<global::Sh.ServerInteraction.ReceievedPresentEntry>(tag, global::Sh.ServerInteraction.ReceievedPresentEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 2 can arrive as single varints (tag 16) or as one length-delimited packed block
          // (tag 18), and both are read by the same call.
          case 16:
          case 18: {
            purchasedPresentIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // Lists missing from the stream become empty collections, matching what the value
      // constructor does for null.
      if (receivedPresents_ == null) {
        receivedPresents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ReceievedPresentEntry>();
      }
      if (purchasedPresentIds_ == null) {
        purchasedPresentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Touching the descriptor forces that class to initialize before this type is used; nothing
    /// else is registered.
    /// </summary>
    static PresentState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Present.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PresentState(input, extensionRegistry);
    }
    
    public static PresentState DefaultInstance {
      get { return defaultInstance; }
    }
    public override PresentState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool ReceivedPresentsNullOrEmpty {
      get { return receivedPresents_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.ReceievedPresentEntry> ReceivedPresentsList {
      get{ return receivedPresents_; }
    }
    
    public bool PurchasedPresentIdsNullOrEmpty {
      get { return purchasedPresentIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> PurchasedPresentIdsList {
      get{ return purchasedPresentIds_; }
    }
    
    /// <summary>
    /// Received entries go to field 1 as messages and purchased ids to field 2; an empty list
    /// writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (receivedPresents_ != null && receivedPresents_.Count > 0) {
        output.WriteMessageArray(1, receivedPresents_);
      }
      if (purchasedPresentIds_ != null && purchasedPresentIds_.Count > 0) {
        output.WriteInt32Array(2, purchasedPresentIds_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Entries are sized like messages: tag, length and body. Ids are sized separately below.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      if (receivedPresents_ != null) {
        foreach (global::Sh.ServerInteraction.ReceievedPresentEntry element in receivedPresents_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        // Each id costs its varint size plus one byte, which is the size of the field-2 varint tag
        // 16. For example, ids {5, 300} give 1 + 2 = 3 data bytes plus 2 tag bytes, 5 in all.
        int dataSize = 0;
        foreach (int element in PurchasedPresentIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element for the tag; with no ids both terms are 0.
        size += purchasedPresentIds_.Count;
      }
      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      PresentState other = obj as PresentState;
      if (other == null) {
        return false;
      }
      
      if (receivedPresents_ != other.receivedPresents_) {
        if (receivedPresents_.Count != other.receivedPresents_.Count) {
          return false;
        }
        for (int i = 0; i < receivedPresents_.Count; i++) {
          if (!receivedPresents_[i].Equals(other.receivedPresents_[i])) {
            return false;
          }
        }
      }
      // Ids are compared in order by value, so {1, 2} and {2, 1} are not equal.
      if (purchasedPresentIds_ != other.purchasedPresentIds_) {
        if (purchasedPresentIds_.Count != other.purchasedPresentIds_.Count) {
          return false;
        }
        for (int i = 0; i < purchasedPresentIds_.Count; i++) {
          if (purchasedPresentIds_[i] != other.purchasedPresentIds_[i]) {
            return false;
          }
        }
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("receivedPresents", receivedPresents_, writer);
      PrintField("purchasedPresentIds", purchasedPresentIds_, writer);
    }
  }
  
  /// <summary>
  /// Immutable shop slot: slotId and goodId are always written, while count and rotateTime are
  /// optional and have their own presence flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MerchantSlotEntry : pb::GeneratedMessageLite<MerchantSlotEntry> {
    private static readonly MerchantSlotEntry defaultInstance = new MerchantSlotEntry(0, 0, 0, 0);
    private readonly int slotId_;
    private readonly int goodId_;
    private readonly bool hasCount;
    private readonly int count_;
    private readonly bool hasRotateTime;
    private readonly int rotateTime_;

    private MerchantSlotEntry() {
      
    }
    
    /// <summary>
    /// A null count or rotate time leaves its flag false and its field 0.
    /// </summary>
    public MerchantSlotEntry(int _slotId, int _goodId, int? _count, int? _rotateTime) {
      slotId_ = _slotId;
      goodId_ = _goodId;
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
      if (_rotateTime.HasValue) {
        rotateTime_ = _rotateTime.Value;
        hasRotateTime = true;
      }
    }
    public MerchantSlotEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          
          // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. Only count and rotateTime record
          // whether they were seen; slotId and goodId stay 0 if they never appear.
          case  8: {
            input.ReadInt32(out slotId_);
            break;
          }
          case 16: {
            input.ReadInt32(out goodId_);
            break;
          }
          case 24: {
            hasCount = input.ReadInt32(out count_);
            break;
          }
          case 32: {
            hasRotateTime = input.ReadInt32(out rotateTime_);
            break;
          }
        }
      }
      // Reached only when the input runs out, not when an end-group tag is found, since that path
      // returns earlier.
      input.CheckLastTagZero();
    }
    
    static MerchantSlotEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MerchantSlotEntry(input, extensionRegistry);
    }
    
    public static MerchantSlotEntry DefaultInstance {
      get { return defaultInstance; }
    }
    public override MerchantSlotEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int SlotId {
      get { return slotId_; }
    }
    
    public int GoodId {
      get { return goodId_; }
    }
    
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    public bool HasRotateTime {
      get { return hasRotateTime; }
    }
    public int RotateTime {
      get { return rotateTime_; }
    }
    
    /// <summary>
    /// SlotId and GoodId go out even when they are 0. Count and RotateTime go out only when their
    /// flags are set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, SlotId);
      output.WriteInt32(2, GoodId);
      if (hasCount) {
        output.WriteInt32(3, Count);
      }
      if (hasRotateTime) {
        output.WriteInt32(4, RotateTime);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeInt32Size(1, SlotId);
      size += pb::CodedOutputStream.ComputeInt32Size(2, GoodId);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Count);
      }
      if (hasRotateTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RotateTime);
      }
      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      MerchantSlotEntry other = obj as MerchantSlotEntry;
      if (other == null) {
        return false;
      }
      
      if (slotId_ != other.slotId_) {
        return false;
      }
      if (goodId_ != other.goodId_) {
        return false;
      }
      // Two absent counts are equal whatever count_ holds. A present count and an absent one are
      // never equal.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) {
        return false;
      }
      if (hasRotateTime != other.hasRotateTime || (hasRotateTime && !rotateTime_.Equals(other.rotateTime_))) {
        return false;
      }
      
      return true;
    }
    
    /// <summary>
    /// Passes true for slotId and goodId so they always print, while count and rotateTime print
    /// only when present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("slotId", true, SlotId, writer);
      PrintField("goodId", true, GoodId, writer);
      PrintField("count", hasCount, Count, writer);
      PrintField("rotateTime", hasRotateTime, RotateTime, writer);
    }
  }
  
  
  /// <summary>
  /// Command message that asks to buy one shop good, attached to BaseRequest as extension field 331
  /// through Cmd.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyMerchantGoodRequest : pb::GeneratedMessageLite<BuyMerchantGoodRequest> {
    /// <summary>
    /// Uses the private constructor, so shopGoodId_ is 0 in the default instance.
    /// </summary>
    private static readonly BuyMerchantGoodRequest defaultInstance = new BuyMerchantGoodRequest();
    /// <summary>
    /// Field number for this command inside a BaseRequest; the static constructor uses it to build
    /// Cmd.
    /// </summary>
    public const int CmdFieldNumber = 331;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyMerchantGoodRequest> Cmd;
    private readonly int shopGoodId_;

    private BuyMerchantGoodRequest() {
      
    }
    
    public BuyMerchantGoodRequest(int _shopGoodId) {
      shopGoodId_ = _shopGoodId;
    }
    public BuyMerchantGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out shopGoodId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static BuyMerchantGoodRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
      // Registers this type under field 331 of BaseRequest with message type, using its
      // DefaultInstance as the prototype.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyMerchantGoodRequest>("Sh.ServerInteraction.BuyMerchantGoodRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.BuyMerchantGoodRequest.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyMerchantGoodRequest(input, extensionRegistry);
    }
    
    public static BuyMerchantGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    public override BuyMerchantGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    /// <summary>
    /// The id is always written, even when it is 0, because the field has no presence flag.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopGoodId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopGoodId);
      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      BuyMerchantGoodRequest other = obj as BuyMerchantGoodRequest;
      if (other == null) {
        return false;
      }
      
      if (shopGoodId_ != other.shopGoodId_) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, ShopGoodId, writer);
    }
  }
  
  /// <summary>
  /// Response carrying one captcha check result, attached to BaseResponse as extension field 516
  /// through Cmd.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CaptchaValidationResponse : pb::GeneratedMessageLite<CaptchaValidationResponse> {
    /// <summary>
    /// Uses the private constructor, so the default instance reports IsValid as false.
    /// </summary>
    private static readonly CaptchaValidationResponse defaultInstance = new CaptchaValidationResponse();
    public const int CmdFieldNumber = 516;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaptchaValidationResponse> Cmd;
    private readonly bool isValid_;

    private CaptchaValidationResponse() {
      
    }
    
    public CaptchaValidationResponse(bool _isValid) {
      isValid_ = _isValid;
    }
    public CaptchaValidationResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint, read as a bool; a missing field leaves isValid_ false.
          case 8: {
            input.ReadBool(out isValid_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CaptchaValidationResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaptchaValidationResponse>("Sh.ServerInteraction.CaptchaValidationResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CaptchaValidationResponse.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CaptchaValidationResponse(input, extensionRegistry);
    }
    
    public static CaptchaValidationResponse DefaultInstance {
      get { return defaultInstance; }
    }
    public override CaptchaValidationResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool IsValid {
      get { return isValid_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteBool(1, isValid_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      
      // Always counted, since WriteTo always writes the bool: one tag byte plus one value byte, 2
      // bytes in all.
      size += pb::CodedOutputStream.ComputeBoolSize(1, IsValid);
      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Only the single bool is compared, so any two responses with the same result are equal.
    /// </summary>
    public override bool Equals(object obj) {
      CaptchaValidationResponse other = obj as CaptchaValidationResponse;
      if (other == null) {
        return false;
      }
      
      if (isValid_ != other.isValid_) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("isValid", true, IsValid, writer);
    }
  }
  
  #endregion

}

#endregion Designer generated code
