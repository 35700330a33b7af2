/*
 * Defines immutable collector-pass settings messages and reads and writes them in Protocol Buffers
 * wire format. CollectorPassSettings holds a collection set id, an optional chest id, a purchase
 * reward view, two icon strings and a list of HarvestCollectionAdditionalReward entries. Each
 * entry can carry an AdditionalRewardView. Every type is built either from values or by parsing a
 * coded input stream, and nested messages are parsed with their DefaultInstance as prototype.
 * WriteTo emits fields in ascending number order, and SerializedSize adds up the same fields under
 * the same conditions.
 */
using System.Collections.Generic;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.Settings {
  #region Messages





/// <summary>
/// Immutable top-level message. Every field is readonly and set only in a constructor, so the
/// parser fills them through out parameters and the getters below just return them.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectorPassSettings : pb::GeneratedMessageLite<CollectorPassSettings> {
    /// <summary>
    /// Shared instance built once in the static constructor and returned by DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly CollectorPassSettings defaultInstance;
    private CollectorPassSettings() {
      // The cached empty read-only collection stands in for an absent list, so Count and
      // enumeration work without a null check.
      collectionsAdditonalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward>();
    }

    private readonly int collectionSetId_;

    /// <summary>
    /// Presence flag for the optional chest id. While it is false, the id is not written or sized,
    /// and it is ignored by Equals and PrintTo.
    /// </summary>
    private readonly bool hasMainRewardAddititonalChestId;
    private readonly int mainRewardAddititonalChestId_;

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward> collectionsAdditonalRewards_;

    private readonly global::Sh.Settings.CollectorPassSettings.Types.PurchaseRewardView rewardForPurchaseView_;

    private readonly string smallIcon_;

    private readonly string bordersIcon_;
    /// <summary>
    /// Builds a message from values. A null _mainRewardAddititonalChestId leaves the presence flag
    /// false, and a null reward list becomes the cached empty collection.
    /// </summary>
    public CollectorPassSettings(int _collectionSetId, CollectorPassSettings.Types.PurchaseRewardView _rewardForPurchaseView, string _smallIcon, string _bordersIcon, int? _mainRewardAddititonalChestId, IList<CollectorPassSettings.Types.HarvestCollectionAdditionalReward> _collectionsAdditonalRewards) {
      collectionSetId_ = _collectionSetId;
      if (_mainRewardAddititonalChestId.HasValue) {
        mainRewardAddititonalChestId_ = _mainRewardAddititonalChestId.Value;
        hasMainRewardAddititonalChestId = true;
      }
      
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      collectionsAdditonalRewards_ = _collectionsAdditonalRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward>() : new pbc::ReadOnlyCollection<CollectorPassSettings.Types.HarvestCollectionAdditionalReward>(_collectionsAdditonalRewards);
      
      rewardForPurchaseView_ = _rewardForPurchaseView;
      smallIcon_ = _smallIcon;
      bordersIcon_ = _bordersIcon;
    }

    /// <summary>
    /// Parses one message from the stream. Each tag packs the field number and wire type as (field
    /// &lt;&lt; 3) | type: 8 is field 1 as a varint, 16 is field 2 as a varint, and 26, 42, 50 and
    /// 58 are the length-delimited fields 3, 5, 6 and 7.
    /// </summary>
    public CollectorPassSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of input, which ends the loop normally. A scalar or
      // nested field that appears twice is simply reassigned, so the later value wins.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in the wire format, so it is rejected rather than skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes a message embedded as a group, so parsing stops here and
            // control returns to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Field numbers this type does not handle go to ParseUnknownField, so the stream moves
            // past them.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out collectionSetId_);
            break;
          }
          case 16: {
            // The bool returned by ReadInt32 becomes the presence flag, so
            // HasMainRewardAddititonalChestId is true after parsing only when field 2 was read.
            hasMainRewardAddititonalChestId = input.ReadInt32(out mainRewardAddititonalChestId_);
            break;
          }
          case 26: {
            // Entries are parsed with HarvestCollectionAdditionalReward.DefaultInstance as the
            // prototype, whose Create builds each new entry from the stream.
            collectionsAdditonalRewards_ = input.ReadMessageArray<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward>(tag, global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            rewardForPurchaseView_ = input.ReadMessage<CollectorPassSettings.Types.PurchaseRewardView>(CollectorPassSettings.Types.PurchaseRewardView.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            input.ReadString(out smallIcon_);
            break;
          }
          case 58: {
            input.ReadString(out bordersIcon_);
            break;
          }
        }
      }
      
      // If field 3 never appeared, the list is still null here. Replacing it keeps
      // CollectionsAdditonalRewardsNullOrEmpty and Equals from dereferencing null.
      if (collectionsAdditonalRewards_ == null) {
        collectionsAdditonalRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Lets a prototype such as DefaultInstance build a fresh instance from a stream without the
    /// caller naming the concrete type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectorPassSettings(input, extensionRegistry);
    }
    /// <summary>
    /// Builds the shared default from zero and null values. It then reads CollectorPass.Descriptor
    /// so that class's static initialization runs; the comparison result itself is discarded.
    /// </summary>
    static CollectorPassSettings() {
      defaultInstance = new global::Sh.Settings.CollectorPassSettings(0, null, null, null, 0, null);
      object.ReferenceEquals(global::Sh.Settings.CollectorPass.Descriptor, null);
    }
    
    public static CollectorPassSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectorPassSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int CollectionSetId {
      get { return collectionSetId_; }
    }

    /// <summary>
    /// True only when a constructor set the chest id, either from a non-null argument or from
    /// reading field 2.
    /// </summary>
    public bool HasMainRewardAddititonalChestId {
      get { return hasMainRewardAddititonalChestId; }
    }
    public int MainRewardAddititonalChestId {
      get { return mainRewardAddititonalChestId_; }
    }

    /// <summary>
    /// Despite the name, the list is never null here, because every constructor replaces a null
    /// list with the cached empty collection.
    /// </summary>
    public bool CollectionsAdditonalRewardsNullOrEmpty {
      get { return collectionsAdditonalRewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward> CollectionsAdditonalRewardsList {
      get { return collectionsAdditonalRewards_; }
    }

    public global::Sh.Settings.CollectorPassSettings.Types.PurchaseRewardView RewardForPurchaseView {
      get { return rewardForPurchaseView_; }
    }

    public string SmallIcon {
      get { return smallIcon_; }
    }

    public string BordersIcon {
      get { return bordersIcon_; }
    }
    /// <summary>
    /// Emits fields in ascending number order. Field 1 and the strings at 6 and 7 go to the output
    /// unconditionally, while the chest id, reward list and purchase view are written only when
    /// present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, collectionSetId_);
      if (hasMainRewardAddititonalChestId) {
        output.WriteInt32(2, mainRewardAddititonalChestId_);
      }
      // An empty list writes nothing. A reader then sees field 3 as absent and falls back to the
      // empty collection, which gives an equal message.
      if (collectionsAdditonalRewards_ != null && collectionsAdditonalRewards_.Count > 0) {
        output.WriteMessageArray(3, collectionsAdditonalRewards_);
      }
      if (rewardForPurchaseView_ != null) {
        // Field numbers jump from 3 to 5: this type neither reads nor writes a field 4.
        output.WriteMessage(5, rewardForPurchaseView_);
      }
      output.WriteString(6, smallIcon_);
      output.WriteString(7, bordersIcon_);
    }
    
    /// <summary>
    /// Recomputed on every access; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field. A field added to one of them must be added to the other, or
    /// the reported size will not match what is written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, collectionSetId_);
      if (hasMainRewardAddititonalChestId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, mainRewardAddititonalChestId_);
      }
      if (collectionsAdditonalRewards_ != null) {
        foreach (global::Sh.Settings.CollectorPassSettings.Types.HarvestCollectionAdditionalReward element in collectionsAdditonalRewards_) {
          // Each entry counts its own field-3 tag, length prefix and body, so an empty list adds
          // 0.
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (rewardForPurchaseView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, rewardForPurchaseView_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, smallIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(7, bordersIcon_);
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0, so any two messages that are Equal always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field and returns false at the first difference. Strings compare by value
    /// through the string != operator, and nested messages use their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CollectorPassSettings other = obj as CollectorPassSettings;
      if (other == null) {
        return false;
      }
      if (collectionSetId_ != other.collectionSetId_) {
        return false;
      }
      // Two messages differ if only one has the chest id. The ids are compared only when both have
      // it, so an id behind a false flag is ignored.
      if (hasMainRewardAddititonalChestId != other.hasMainRewardAddititonalChestId || (hasMainRewardAddititonalChestId && !mainRewardAddititonalChestId_.Equals(other.mainRewardAddititonalChestId_))) {
        return false;
      }
      // When both sides hold the same list, for example the cached empty collection, the element
      // loop is skipped. Otherwise counts are compared, then elements in order, so the same
      // entries in a different order count as different.
      if(collectionsAdditonalRewards_ != other.collectionsAdditonalRewards_) {
        if(collectionsAdditonalRewards_.Count != other.collectionsAdditonalRewards_.Count) {
          return false;
        }
        for(int ix=0; ix < collectionsAdditonalRewards_.Count; ix++) {
          if(!collectionsAdditonalRewards_[ix].Equals(other.collectionsAdditonalRewards_[ix])) {
            return false;
          }
        }
      }
      // A null purchase view equals only another null view. When this side is set, its Equals
      // receives the other value, which may be null.
      if ((rewardForPurchaseView_ == null && other.rewardForPurchaseView_ != null) || (rewardForPurchaseView_ != null && !rewardForPurchaseView_.Equals(other.rewardForPurchaseView_))) {
        return false;
      }
      if (smallIcon_ != other.smallIcon_) {
        return false;
      }
      if (bordersIcon_ != other.bordersIcon_) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Writes a text form of the message. The bool argument decides whether a field counts as set,
    /// so the chest id is marked present only when it was given; the list overload takes no flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("collectionSetId", true, collectionSetId_, writer);
      PrintField("mainRewardAddititonalChestId", hasMainRewardAddititonalChestId, mainRewardAddititonalChestId_, writer);
      PrintField("collectionsAdditonalRewards", collectionsAdditonalRewards_, writer);
      PrintField("rewardForPurchaseView", true, rewardForPurchaseView_, writer);
      PrintField("smallIcon", true, smallIcon_, writer);
      PrintField("bordersIcon", true, bordersIcon_, writer);
    }
    #region Nested Types
    /// <summary>
    /// Holds the nested message types that CollectorPassSettings and its list entries are built
    /// from.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Immutable nested message with an icon, a description and an optional UniqueCustomizeView.
      /// The view's presence is derived from a null check rather than kept in a flag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PurchaseRewardView : pb::GeneratedMessageLite<PurchaseRewardView> {
        private static readonly PurchaseRewardView defaultInstance;
        private PurchaseRewardView() {
        }

        private readonly string icon_;

        private readonly string description_;
        /// <summary>
        /// Any argument may be null; the static constructor builds the default with all three set
        /// to null.
        /// </summary>
        public PurchaseRewardView(string _icon, string _description, global::Sh.Settings.UniqueCustomizeView _uniqueCustomizeView) {
          icon_ = _icon;
          description_ = _description;
          uniqueCustomizeView_ = _uniqueCustomizeView;
        }
        private readonly global::Sh.Settings.UniqueCustomizeView uniqueCustomizeView_;

        /// <summary>
        /// Tags 10 and 18 are the string fields 1 and 2, and tag 26 is the nested view in field 3.
        /// Zero, end-group and unknown tags are handled as in the outer parser.
        /// </summary>
        public PurchaseRewardView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadString(out icon_);
                break;
              }
              case 18: {
                input.ReadString(out description_);
                break;
              }
              case 26: {
                // Storing the parsed view here is what makes HasUniqueCustomizeView true
                // afterwards.
                uniqueCustomizeView_ = input.ReadMessage<global::Sh.Settings.UniqueCustomizeView>(global::Sh.Settings.UniqueCustomizeView.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PurchaseRewardView(input, extensionRegistry);
        }
        /// <summary>
        /// Builds the all-null default, then reads CollectorPass.Descriptor so that class's static
        /// initialization runs.
        /// </summary>
        static PurchaseRewardView() {
          defaultInstance = new PurchaseRewardView(null, null, null);
          object.ReferenceEquals(global::Sh.Settings.CollectorPass.Descriptor, null);
        }
        
        public static PurchaseRewardView DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PurchaseRewardView DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public string Icon {
          get { return icon_; }
        }

        public string Description {
          get { return description_; }
        }

        /// <summary>
        /// True when a view was passed to the constructor or read from field 3.
        /// </summary>
        public bool HasUniqueCustomizeView {
           get { return uniqueCustomizeView_ != null; }
        }
        public global::Sh.Settings.UniqueCustomizeView UniqueCustomizeView {
          get { return uniqueCustomizeView_; }
        }
        /// <summary>
        /// Icon and description are always passed to the output; the field-3 view only when it is
        /// non-null, matching CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, icon_);
          output.WriteString(2, description_);
          if (uniqueCustomizeView_ != null) {
            output.WriteMessage(3, uniqueCustomizeView_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, icon_);
          size += pb::CodedOutputStream.ComputeStringSize(2, description_);
          if (uniqueCustomizeView_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, uniqueCustomizeView_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Strings compare by value. The optional view must be null on both sides or equal by its
        /// own Equals.
        /// </summary>
        public override bool Equals(object obj) {
          PurchaseRewardView other = obj as PurchaseRewardView;
          if (other == null) {
            return false;
          }
          if (icon_ != other.icon_) {
            return false;
          }
          if (description_ != other.description_) {
            return false;
          }
          if ((uniqueCustomizeView_ == null && other.uniqueCustomizeView_ != null) || (uniqueCustomizeView_ != null && !uniqueCustomizeView_.Equals(other.uniqueCustomizeView_))) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("icon", true, icon_, writer);
          PrintField("description", true, description_, writer);
          // Printing of the view is gated by HasUniqueCustomizeView, unlike the two strings, which
          // are passed with a true flag.
          PrintField("uniqueCustomizeView", HasUniqueCustomizeView, uniqueCustomizeView_, writer);
        }
      }
      
      /// <summary>
      /// Immutable nested message holding only an icon and a description string, as fields 1 and 2.
      /// HarvestCollectionAdditionalReward embeds it as its view.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AdditionalRewardView : pb::GeneratedMessageLite<AdditionalRewardView> {
        private static readonly AdditionalRewardView defaultInstance;
        private AdditionalRewardView() {
        }

        private readonly string icon_;

        private readonly string description_;
        public AdditionalRewardView(string _icon, string _description) {
          icon_ = _icon;
          description_ = _description;
        }

        /// <summary>
        /// Same parsing loop as the other messages, with only tags 10 and 18 known; anything else
        /// goes to ParseUnknownField.
        /// </summary>
        public AdditionalRewardView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadString(out icon_);
                break;
              }
              case 18: {
                input.ReadString(out description_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new AdditionalRewardView(input, extensionRegistry);
        }
        static AdditionalRewardView() {
          defaultInstance = new AdditionalRewardView(null, null);
          object.ReferenceEquals(global::Sh.Settings.CollectorPass.Descriptor, null);
        }
        
        public static AdditionalRewardView DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override AdditionalRewardView DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public string Icon {
          get { return icon_; }
        }

        public string Description {
          get { return description_; }
        }
        /// <summary>
        /// Both strings are written unconditionally, matching CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, icon_);
          output.WriteString(2, description_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, icon_);
          size += pb::CodedOutputStream.ComputeStringSize(2, description_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Two views are equal when both strings match by value.
        /// </summary>
        public override bool Equals(object obj) {
          AdditionalRewardView other = obj as AdditionalRewardView;
          if (other == null) {
            return false;
          }
          if (icon_ != other.icon_) {
            return false;
          }
          if (description_ != other.description_) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("icon", true, icon_, writer);
          PrintField("description", true, description_, writer);
        }
      }
      
      /// <summary>
      /// One entry of the outer reward list. It pairs a collection id with an additional reward
      /// pack id and may carry an AdditionalRewardView.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class HarvestCollectionAdditionalReward : pb::GeneratedMessageLite<HarvestCollectionAdditionalReward> {
        private static readonly HarvestCollectionAdditionalReward defaultInstance;
        private HarvestCollectionAdditionalReward() {
        }

        private readonly int collectionId_;

        private readonly int additionalRewardPackId_;
        public HarvestCollectionAdditionalReward(int _collectionId, int _additionalRewardPackId, CollectorPassSettings.Types.AdditionalRewardView _additionalRewardView) {
          collectionId_ = _collectionId;
          additionalRewardPackId_ = _additionalRewardPackId;
          additionalRewardView_ = _additionalRewardView;
        }
        private readonly global::Sh.Settings.CollectorPassSettings.Types.AdditionalRewardView additionalRewardView_;

        /// <summary>
        /// Tags 8 and 16 are the varint fields 1 and 2. Tag 50 is the view as length-delimited
        /// field 6, the same number WriteTo uses, so field numbers 3 to 5 are not used by this
        /// type.
        /// </summary>
        public HarvestCollectionAdditionalReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out collectionId_);
                break;
              }
              case 16: {
                input.ReadInt32(out additionalRewardPackId_);
                break;
              }
              case 50: {
                additionalRewardView_ = input.ReadMessage<global::Sh.Settings.CollectorPassSettings.Types.AdditionalRewardView>(global::Sh.Settings.CollectorPassSettings.Types.AdditionalRewardView.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new HarvestCollectionAdditionalReward(input, extensionRegistry);
        }
        /// <summary>
        /// Builds the default with both ids 0 and no view, and reads CollectorPass.Descriptor to
        /// run that class's static initialization.
        /// </summary>
        static HarvestCollectionAdditionalReward() {
          defaultInstance = new HarvestCollectionAdditionalReward(0, 0, null);
          object.ReferenceEquals(global::Sh.Settings.CollectorPass.Descriptor, null);
        }
        
        public static HarvestCollectionAdditionalReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override HarvestCollectionAdditionalReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int CollectionId {
          get { return collectionId_; }
        }

        public int AdditionalRewardPackId {
          get { return additionalRewardPackId_; }
        }
        public global::Sh.Settings.CollectorPassSettings.Types.AdditionalRewardView AdditionalRewardView {
          get { return additionalRewardView_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, collectionId_);
          output.WriteInt32(2, additionalRewardPackId_);
          // The two ids are always written, zeros included; the view is written only when present.
          if (additionalRewardView_ != null) {
            output.WriteMessage(6, additionalRewardView_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, collectionId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, additionalRewardPackId_);
          if (additionalRewardView_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, additionalRewardView_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Compares both ids, then requires the view to be null on both sides or equal by its
        /// Equals.
        /// </summary>
        public override bool Equals(object obj) {
          HarvestCollectionAdditionalReward other = obj as HarvestCollectionAdditionalReward;
          if (other == null) {
            return false;
          }
          if (collectionId_ != other.collectionId_) {
            return false;
          }
          if (additionalRewardPackId_ != other.additionalRewardPackId_) {
            return false;
          }
          if ((additionalRewardView_ == null && other.additionalRewardView_ != null) || (additionalRewardView_ != null && !additionalRewardView_.Equals(other.additionalRewardView_))) {
            return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("collectionId", true, collectionId_, writer);
          PrintField("additionalRewardPackId", true, additionalRewardPackId_, writer);
          // The view is passed with a true flag, so whether it is printed is not gated on its
          // presence.
          PrintField("additionalRewardView", true, additionalRewardView_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
  
}
