/*
 * Defines immutable protobuf-lite messages for festival settings: four small content messages that
 * extend FestivalContent under extension numbers 107 to 110, and a global progress record holding
 * an id, a reward list and a main resource type. Each message class can be built from field
 * values, or parsed from a coded stream by a constructor that reads tags until the stream ends.
 * Each keeps a static default instance whose fields hold the declared defaults. WriteTo and
 * CalcSerializedSize visit the fields in the same order and under the same conditions, so the
 * computed size matches the bytes written. After construction no field changes.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FestivalGlobalProgress {
    #region Extensions
    /// <summary>
    /// Holds null, so this class provides no descriptor object to anything that reads it.
    /// </summary>
    internal static readonly object Descriptor = null;
    /// <summary>
    /// Adds nothing to the registry, so a caller that relies on it will not find the Ext handles of
    /// the content classes registered.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Configuration for a top-ranking festival: the top size, place rewards, which GUI the festival
  /// depends on and an optional news message view; it rides inside FestivalContent as extension
  /// 107.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TopFestivalContent : pb::GeneratedMessageLite<TopFestivalContent> {
    private static readonly TopFestivalContent defaultInstance;
    /// <summary>
    /// The number this message occupies as an extension field of FestivalContent; the other content
    /// classes below use 108, 109 and 110, so the four never collide.
    /// </summary>
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, TopFestivalContent> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Has no member with value 0, so an unset field of this type would not name a valid member;
      /// that is why the field declaration below initializes it to COMMANDER_PATH.
      /// </summary>
      public enum TopFestivalGuiDependencyType {
        COMMANDER_PATH = 1,
        COLLECTION = 2,
      }
    }
    #endregion
    #region Constructors
    /// <summary>
    /// Starts with the shared empty collection so that placeRewards_ is never null, even on this
    /// path.
    /// </summary>
    private TopFestivalContent() {
      placeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
    }
    /// <summary>
    /// A null reward list becomes the cached empty collection, and a non-null one is wrapped
    /// read-only, so PlaceRewardsNullOrEmpty and CalcSerializedSize can read Count without a null
    /// check.
    /// </summary>
    public TopFestivalContent(int _topSize, global::Sh.Settings.TopFestivalContent.Types.TopFestivalGuiDependencyType _guiDependency, global::Sh.Settings.NewsMessage _messageView, global::System.Collections.Generic.IList<global::Sh.Settings.TopPlaceReward> _placeRewards) {
      topSize_ = _topSize;
      placeRewards_ = _placeRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward>(_placeRewards);
      guiDependency_ = _guiDependency;
      messageView_ = _messageView;
    }
    /// <summary>
    /// Reads tag after tag until ReadTag reports the end of input. Fields that never appear keep
    /// their defaults: 0 for topSize_, COMMANDER_PATH from the field initializer, and null for
    /// messageView_.
    /// </summary>
    public TopFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag cannot occur in valid protobuf data, so parsing stops with an exception
          // rather than looping on corrupt input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message early when it was encoded as a group. Any other
          // unrecognised tag is passed to ParseUnknownField, so newer fields do not break parsing.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
          case 8: {
            input.ReadInt32(out topSize_);
            break;
          }
          // Tag 50 is field 6 with wire type 2 (length-delimited): (6 << 3) | 2 = 50. Each reward
          // message is built using TopPlaceReward's default instance as the prototype.
          case 50: {
            placeRewards_ = input.ReadMessageArray<TopPlaceReward>(tag, global::Sh.Settings.TopPlaceReward.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 64 is field 8 as a varint: (8 << 3) | 0 = 64. The value is read into the existing
          // field by ref.
          case 64: {
            input.ReadEnum(ref guiDependency_);
            break;
          }
          // Tag 82 is field 10, length-delimited: (10 << 3) | 2 = 82.
          case 82: {
            messageView_ = input.ReadMessage<global::Sh.Settings.NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This constructor does not run the private constructor, so a stream with no field 6 would
      // leave the list null. When the loop ends normally, this step restores the empty collection
      // instead.
      if (placeRewards_ == null) {
        placeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
      }
      
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Builds the default with topSize 0, COMMANDER_PATH, no message view and, through the null
    /// list argument, an empty reward collection.
    /// </summary>
    static TopFestivalContent() {
      defaultInstance = new TopFestivalContent(0, global::Sh.Settings.TopFestivalContent.Types.TopFestivalGuiDependencyType.COMMANDER_PATH, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    /// <summary>
    /// Lets code that holds only an instance, such as the default instance, parse a new message of
    /// this type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TopFestivalContent(input, extensionRegistry); }
    
    public static TopFestivalContent DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override TopFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    // "required int32 topSize = 1;"
    private readonly int topSize_;
    public int TopSize {
      get { return topSize_; }
    }
    
    // "repeated .TopPlaceReward placeRewards = 6;"
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> placeRewards_;
    /// <summary>
    /// Only checks Count. This is sound because every constructor path that completes normally
    /// leaves the list non-null.
    /// </summary>
    public bool PlaceRewardsNullOrEmpty {
      get { return placeRewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> PlaceRewardsList {
      get { return placeRewards_; }
    }
    
    // "optional .Sh.Settings.TopFestivalContent.TopFestivalGuiDependencyType guiDependency = 8;"
    private readonly global::Sh.Settings.TopFestivalContent.Types.TopFestivalGuiDependencyType guiDependency_ = global::Sh.Settings.TopFestivalContent.Types.TopFestivalGuiDependencyType.COMMANDER_PATH;
    /// <summary>
    /// Returns COMMANDER_PATH when the field was absent from parsed input, because the field
    /// initializer runs before any constructor body.
    /// </summary>
    public global::Sh.Settings.TopFestivalContent.Types.TopFestivalGuiDependencyType GuiDependency {
      get { return guiDependency_; }
    }
    
    // "optional .Sh.Settings.NewsMessage messageView = 10;"
    private readonly global::Sh.Settings.NewsMessage messageView_;
    public global::Sh.Settings.NewsMessage MessageView {
      get { return messageView_; }
    }
    
    /// <summary>
    /// Writes fields in ascending number order (1, 6, 8, 10). topSize and guiDependency are written
    /// even when they hold default values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, topSize_);
      // An empty list writes nothing, matching the zero that CalcSerializedSize adds for it.
      if ((placeRewards_ != null) && (placeRewards_.Count != 0)) {
        output.WriteMessageArray(6, placeRewards_);
      }
      // Passes the enum both as its integer wire value and as the original value.
      output.WriteEnum(8, (int) guiDependency_, guiDependency_);
      if (messageView_ != null) {
        output.WriteMessage(10, messageView_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag plus payload size for each written field. For the default instance, topSize 0 takes
    /// 1 tag byte + 1 varint byte = 2, COMMANDER_PATH (1) also takes 2, and there are no rewards
    /// and no message, so the total is 4. A negative topSize takes 10 varint bytes, since int32
    /// varints are sign-extended to 64 bits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, topSize_);
      if (placeRewards_ != null) {
        foreach (global::Sh.Settings.TopPlaceReward element in placeRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(8, (int) GuiDependency);
      if (messageView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, messageView_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field, returning false at the first difference. A non-TopFestivalContent
    /// or null argument yields false.
    /// </summary>
    public override bool Equals(object obj) {
      TopFestivalContent other = obj as TopFestivalContent;
      if (other == null) {
        return false;
      }
      if (topSize_ != other.topSize_) return false;
      // Two messages sharing one list instance, such as both using the cached empty collection,
      // skip the element loop. Otherwise counts must match and elements must be equal pairwise in
      // order.
      if (!object.ReferenceEquals(placeRewards_, other.placeRewards_)) {
        if (placeRewards_.Count != other.placeRewards_.Count) {
          return false;
        }
        for (int i = 0; i < placeRewards_.Count; i++) {
          if (!placeRewards_[i].Equals(other.placeRewards_[i])) return false;
        }
      }
      if (guiDependency_ != other.guiDependency_) return false;
      // Two absent message views count as equal. When only this side's view is null, the two are
      // unequal.
      if (messageView_ == null) { if (other.messageView_ != null) return false; }
      else if (!messageView_.Equals(other.messageView_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("topSize", true, topSize_, writer);
      PrintField("placeRewards", placeRewards_, writer);
      PrintField("guiDependency", true, guiDependency_, writer);
      PrintField("messageView", true, messageView_, writer);
    }
  }
}
namespace Sh.Settings {
  /// <summary>
  /// Holds a single collection set id and rides inside FestivalContent as extension 108. The
  /// default and value constructors set only that id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionFestivalContent : pb::GeneratedMessageLite<CollectionFestivalContent> {
    private static readonly CollectionFestivalContent defaultInstance;
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, CollectionFestivalContent> Ext;
    #region Constructors
    private CollectionFestivalContent() {
    }
    public CollectionFestivalContent(int _collectionSetId) {
      collectionSetId_ = _collectionSetId;
    }
    /// <summary>
    /// Recognises only field 1. Every other tag except 0 and end-group goes to ParseUnknownField,
    /// and an absent field leaves the id at 0.
    /// </summary>
    public CollectionFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 = field 1 as a varint, read directly into the readonly field, which is allowed
          // inside a constructor.
          case 8: {
            input.ReadInt32(out collectionSetId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The default instance carries id 0, the same value a parse of empty input produces.
    /// </summary>
    static CollectionFestivalContent() {
      defaultInstance = new CollectionFestivalContent(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CollectionFestivalContent(input, extensionRegistry); }
    
    public static CollectionFestivalContent DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override CollectionFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    // "required int32 collectionSetId = 1;"
    private readonly int collectionSetId_;
    public int CollectionSetId {
      get { return collectionSetId_; }
    }
    
    /// <summary>
    /// Always writes field 1, even when the id is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, collectionSetId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, an id of 300 takes 1 tag byte + 2 varint bytes = 3; any id from 0 to 127 takes
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, collectionSetId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equality depends only on the id, so two instances with the same id compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      CollectionFestivalContent other = obj as CollectionFestivalContent;
      if (other == null) {
        return false;
      }
      if (collectionSetId_ != other.collectionSetId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("collectionSetId", true, collectionSetId_, writer);
    }
  }
}
namespace Sh.Settings {
  /// <summary>
  /// Holds a single festival zone id and rides inside FestivalContent as extension 109. It has the
  /// same layout and behaviour as CollectionFestivalContent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelZoneFestivalContent : pb::GeneratedMessageLite<TravelZoneFestivalContent> {
    private static readonly TravelZoneFestivalContent defaultInstance;
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, TravelZoneFestivalContent> Ext;
    #region Constructors
    private TravelZoneFestivalContent() {
    }
    public TravelZoneFestivalContent(int _festivalZoneId) {
      festivalZoneId_ = _festivalZoneId;
    }
    /// <summary>
    /// Reads field 1 (tag 8) into festivalZoneId_. Zero tags throw, end-group returns early, and
    /// other tags go to ParseUnknownField.
    /// </summary>
    public TravelZoneFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out festivalZoneId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static TravelZoneFestivalContent() {
      defaultInstance = new TravelZoneFestivalContent(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TravelZoneFestivalContent(input, extensionRegistry); }
    
    public static TravelZoneFestivalContent DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override TravelZoneFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    // "required int32 festivalZoneId = 1;"
    private readonly int festivalZoneId_;
    public int FestivalZoneId {
      get { return festivalZoneId_; }
    }
    
    /// <summary>
    /// Always writes field 1 as an int32, so an id of 0 is still written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, festivalZoneId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// The size is the tag byte plus the varint length of the id; an id of 5 gives 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalZoneId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares only the zone id.
    /// </summary>
    public override bool Equals(object obj) {
      TravelZoneFestivalContent other = obj as TravelZoneFestivalContent;
      if (other == null) {
        return false;
      }
      if (festivalZoneId_ != other.festivalZoneId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalZoneId", true, festivalZoneId_, writer);
    }
  }
}
namespace Sh.Settings {
  /// <summary>
  /// Holds a single global progress id and rides inside FestivalContent as extension 110. It
  /// matches the other single-id content messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalProgressFestivalContent : pb::GeneratedMessageLite<GlobalProgressFestivalContent> {
    private static readonly GlobalProgressFestivalContent defaultInstance;
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, GlobalProgressFestivalContent> Ext;
    #region Constructors
    private GlobalProgressFestivalContent() {
    }
    public GlobalProgressFestivalContent(int _festivalGlobalProgressId) {
      festivalGlobalProgressId_ = _festivalGlobalProgressId;
    }
    /// <summary>
    /// Parses field 1 (tag 8) into festivalGlobalProgressId_, with the same handling of zero,
    /// end-group and unknown tags.
    /// </summary>
    public GlobalProgressFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out festivalGlobalProgressId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static GlobalProgressFestivalContent() {
      defaultInstance = new GlobalProgressFestivalContent(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new GlobalProgressFestivalContent(input, extensionRegistry); }
    
    public static GlobalProgressFestivalContent DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override GlobalProgressFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    // "required int32 festivalGlobalProgressId = 1;"
    private readonly int festivalGlobalProgressId_;
    public int FestivalGlobalProgressId {
      get { return festivalGlobalProgressId_; }
    }
    
    /// <summary>
    /// Writes the id unconditionally as field 1, matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, festivalGlobalProgressId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalGlobalProgressId_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GlobalProgressFestivalContent other = obj as GlobalProgressFestivalContent;
      if (other == null) {
        return false;
      }
      if (festivalGlobalProgressId_ != other.festivalGlobalProgressId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalGlobalProgressId", true, festivalGlobalProgressId_, writer);
    }
  }
}
namespace Sh.Settings {
  /// <summary>
  /// The global progress record: an id, an ordered reward list and a main resource type. It is a
  /// standalone message, not an extension, and shares its simple name with the static class in the
  /// Proto namespace.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalGlobalProgress : pb::GeneratedMessageLite<FestivalGlobalProgress> {
    private static readonly FestivalGlobalProgress defaultInstance;
    #region Constructors
    private FestivalGlobalProgress() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward>();
    }
    /// <summary>
    /// A null reward list is replaced by the cached empty collection, keeping rewards_ non-null for
    /// RewardsNullOrEmpty, Equals and the size calculation.
    /// </summary>
    public FestivalGlobalProgress(int _id, global::Sh.Settings.ResourceType _mainResourceType, global::System.Collections.Generic.IList<global::Sh.Settings.FestivalGlobalProgressReward> _rewards) {
      id_ = _id;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward>(_rewards);
      mainResourceType_ = _mainResourceType;
    }
    /// <summary>
    /// Absent fields keep 0 for id_ and MANA from the field initializer, and the reward list is
    /// repaired after the loop.
    /// </summary>
    public FestivalGlobalProgress(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          // Tag 34 is field 4, length-delimited: (4 << 3) | 2 = 34.
          case 34: {
            rewards_ = input.ReadMessageArray<FestivalGlobalProgressReward>(tag, global::Sh.Settings.FestivalGlobalProgressReward.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 40 is field 5 as a varint: (5 << 3) | 0 = 40.
          case 40: {
            input.ReadEnum(ref mainResourceType_);
            break;
          }
        }
      }
      // Needed because this constructor bypasses the private one; without it, a stream lacking
      // field 4 would make RewardsNullOrEmpty throw on Count.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward>();
      }
      
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The default is id 0, MANA and an empty reward collection. MANA is also the value the field
    /// initializer gives when field 5 is missing from parsed input.
    /// </summary>
    static FestivalGlobalProgress() {
      defaultInstance = new FestivalGlobalProgress(0, global::Sh.Settings.ResourceType.MANA, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalGlobalProgress.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new FestivalGlobalProgress(input, extensionRegistry); }
    
    public static FestivalGlobalProgress DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override FestivalGlobalProgress DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    // "required int32 id = 1;"
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    // "repeated .Sh.Settings.FestivalGlobalProgressReward rewards = 4;"
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward> rewards_;
    /// <summary>
    /// True only for an empty collection, since the constructors normally leave rewards_ non-null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward> RewardsList {
      get { return rewards_; }
    }
    
    // "optional .Sh.Settings.ResourceType mainResourceType = 5;"
    private readonly global::Sh.Settings.ResourceType mainResourceType_ = global::Sh.Settings.ResourceType.MANA;
    /// <summary>
    /// Returns MANA when the parsed input had no field 5.
    /// </summary>
    public global::Sh.Settings.ResourceType MainResourceType {
      get { return mainResourceType_; }
    }
    
    /// <summary>
    /// Writes fields 1, 4 and 5 in that order. The reward array is skipped when empty, and the enum
    /// is always written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      
      output.WriteInt32(1, id_);
      if ((rewards_ != null) && (rewards_.Count != 0)) {
        output.WriteMessageArray(4, rewards_);
      }
      // The enum is written even when it equals the default, and CalcSerializedSize always counts
      // it too.
      output.WriteEnum(5, (int) mainResourceType_, mainResourceType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, id 0 with no rewards gives 2 bytes for field 1, plus the tag byte and varint
    /// length of the resource type's integer value; each reward adds its own tag, length prefix and
    /// body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (rewards_ != null) {
        foreach (global::Sh.Settings.FestivalGlobalProgressReward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(5, (int) MainResourceType);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Checks the id first, then the rewards in order (the same list instance passes at once), then
    /// the resource type.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalGlobalProgress other = obj as FestivalGlobalProgress;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (!object.ReferenceEquals(rewards_, other.rewards_)) {
        if (rewards_.Count != other.rewards_.Count) {
          return false;
        }
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
        }
      }
      if (mainResourceType_ != other.mainResourceType_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints the fields in the same order they are serialized.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("mainResourceType", true, mainResourceType_, writer);
    }
  }
  #endregion
}
