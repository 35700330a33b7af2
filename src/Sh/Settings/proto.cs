/*
 * Defines immutable messages for shop goods, reward-list views, discounts and a global shop, each
 * read from and written to the protocol-buffer wire format through the lite runtime. Every type
 * follows one pattern. A constructor that takes an input stream loops over tags and fills readonly
 * fields. The static constructor builds a shared default instance. WriteTo emits fields in
 * ascending field-number order, and SerializedSize uses the same size computation. Several types
 * attach to ShopGoodView or RewardListGoodView as extensions under their ExtFieldNumber, and
 * RewardListGoodView itself accepts extensions.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Message carried as an extension of ShopGoodView. It holds three strings and a repeated list of
  /// GemstoneChestGoodData in fields 1 to 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GemstoneGoodView : pb::GeneratedMessageLite<GemstoneGoodView> {
    /// <summary>
    /// Shared instance with all strings null and an empty chests list, returned by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly GemstoneGoodView defaultInstance;
    /// <summary>
    /// Field number under which this message sits inside ShopGoodView. EtherMultiplierGoodView uses
    /// 102 on the same message, so the two numbers must not collide.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGoodView, global::Sh.Settings.GemstoneGoodView> Ext;
    private GemstoneGoodView() {
      // The private constructor keeps the list non-null by using the shared empty collection.
      chests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneChestGoodData>();
    }
    
    /// <summary>
    /// Wraps the caller's list in a ReadOnlyCollection, which is a view rather than a copy, so
    /// later changes to the caller's list show through. A null list becomes the cached empty
    /// collection.
    /// </summary>
    public GemstoneGoodView(string _shopGoodNameLid, string _shopGoodIcon, string _titleLid, scg::IList<global::Sh.Settings.GemstoneChestGoodData> _chests) {
      shopGoodNameLid_ = _shopGoodNameLid;
      shopGoodIcon_ = _shopGoodIcon;
      titleLid_ = _titleLid;
      chests_ = _chests == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneChestGoodData>() : new sco::ReadOnlyCollection<global::Sh.Settings.GemstoneChestGoodData>(_chests);
    }
    
    /// <summary>
    /// Reads tags until the stream ends. A tag is the field number shifted left three bits plus the
    /// wire type, so 10, 18, 26 and 34 are fields 1 to 4 with length-delimited type 2; for example
    /// 4&lt;&lt;3|2 = 34.
    /// </summary>
    public GemstoneGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A zero tag cannot occur in valid input because field numbers start at 1, so parsing
        // stops with an exception.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag means this message was read as a group body, so parsing returns here
        // and leaves the rest of the stream to the enclosing reader.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            // Tags for fields this type does not declare are passed to ParseUnknownField, which
            // may match them against the extension registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out shopGoodNameLid_);
            break;
          }
          case 18: {
            input.ReadString(out shopGoodIcon_);
            break;
          }
          case 26: {
            input.ReadString(out titleLid_);
            break;
          }
          case 34: {
            // Parses the elements of field 4 with GemstoneChestGoodData's default instance as the
            // prototype, and assigns the result as the whole list.
            chests_ = input.ReadMessageArray<global::Sh.Settings.GemstoneChestGoodData>(tag, global::Sh.Settings.GemstoneChestGoodData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 4 never appeared, the list is still null at this point. It is set to the shared
      // empty collection so that ChestsList and ChestsNullOrEmpty can read Count.
      if (chests_ == null) {
        chests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneChestGoodData>();
      }
      input.CheckLastTagZero();
    }

    static GemstoneGoodView() {
      // Built through the public constructor with nulls, so its strings are null and its list is
      // the cached empty collection.
      defaultInstance = new GemstoneGoodView(null, null, null, null);
      // The comparison's result is discarded. Its only effect is reading Shop.Descriptor, which
      // runs that class's static initialization when this type is first used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    /// <summary>
    /// Runtime factory: parses a fresh instance of this type from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneGoodView(input, extensionRegistry);
    }
    public static GemstoneGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GemstoneGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly string shopGoodNameLid_;
    public string ShopGoodNameLid {
      get { return shopGoodNameLid_; }
    }
    
    private readonly string shopGoodIcon_;
    public string ShopGoodIcon {
      get { return shopGoodIcon_; }
    }
    
    private readonly string titleLid_;
    public string TitleLid {
      get { return titleLid_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.GemstoneChestGoodData> chests_;
    /// <summary>
    /// Tests only Count. The constructors put an empty collection in place of null, so a Count of 0
    /// covers both cases the name mentions.
    /// </summary>
    public bool ChestsNullOrEmpty {
      get { return chests_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.GemstoneChestGoodData> ChestsList {
      get { return chests_; }
    }
    
    /// <summary>
    /// The strings for fields 1 to 3 are written on every call. Field 4 is skipped when the list is
    /// empty, so an empty list adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, ShopGoodNameLid);
      output.WriteString(2, ShopGoodIcon);
      output.WriteString(3, TitleLid);
      if (chests_ != null && chests_.Count > 0) {
        output.WriteMessageArray(4, chests_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag and payload sizes field by field, and an empty chests list contributes 0, matching
    /// WriteTo. For example, a 5-character ASCII string in field 1 costs 1 tag byte, 1 length byte
    /// and 5 data bytes, 7 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, ShopGoodNameLid);
      size += pb::CodedOutputStream.ComputeStringSize(2, ShopGoodIcon);
      size += pb::CodedOutputStream.ComputeStringSize(3, TitleLid);
      if (chests_ != null) {
        foreach (global::Sh.Settings.GemstoneChestGoodData element in ChestsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// String fields compare by value, since the operands are typed as string. The lists are equal
    /// when they are the same object, or when they have the same count and equal elements at each
    /// index.
    /// </summary>
    public override bool Equals(object obj) {
      GemstoneGoodView other = obj as GemstoneGoodView;
      if (other == null) return false;
      if (shopGoodNameLid_ != other.shopGoodNameLid_) return false;
      if (shopGoodIcon_ != other.shopGoodIcon_) return false;
      if (titleLid_ != other.titleLid_) return false;
      if (chests_ != other.chests_) {
        if(chests_.Count !=  other.chests_.Count) return false;
        for(int ix=0; ix < chests_.Count; ix++) {
          if (!chests_[ix].Equals(other.chests_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// The three strings are always printed, and the collection overload of PrintField prints the
    /// chests.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodNameLid", true, shopGoodNameLid_, writer);
      PrintField("shopGoodIcon", true, shopGoodIcon_, writer);
      PrintField("titleLid", true, titleLid_, writer);
      PrintField("chests", chests_, writer);
    }  
  }
  
  /// <summary>
  /// Message with no fields of its own, carried as extension 102 of ShopGoodView.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EtherMultiplierGoodView : pb::GeneratedMessageLite<EtherMultiplierGoodView> {
    private static readonly EtherMultiplierGoodView defaultInstance;
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGoodView, global::Sh.Settings.EtherMultiplierGoodView> Ext;
    public EtherMultiplierGoodView() { }
    
    /// <summary>
    /// Every field read is handed to ParseUnknownField, since this type declares none.
    /// </summary>
    public EtherMultiplierGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      
      input.CheckLastTagZero();
    }

    static EtherMultiplierGoodView() {
      defaultInstance = new EtherMultiplierGoodView();
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EtherMultiplierGoodView(input, extensionRegistry);
    }
    public static EtherMultiplierGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EtherMultiplierGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Writes no bytes, so the serialized form of this message is empty and SerializedSize is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Any two instances of this type compare equal, because there is no state to compare.
    /// </summary>
    public override bool Equals(object obj) {
      EtherMultiplierGoodView other = obj as EtherMultiplierGoodView;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
    }
  }
  
  /// <summary>
  /// Holds one enum field, the view type, in field 1. Because it is extendable,
  /// RewardListGoodViewTwoEquipmentView and RewardListGoodViewAutoClicker attach to it under field
  /// numbers 100 and 101.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardListGoodView : pb::ExtendableMessageLite<RewardListGoodView> {
    private static readonly RewardListGoodView defaultInstance;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Wire values start at 1. TWO_EQUIPMENT_VIEW is both the field's initial value and the
      /// default instance's value.
      /// </summary>
      public enum ViewType {
        TWO_EQUIPMENT_VIEW = 1,
        SPELL = 2,
        COLLECTORS_PASS = 3,
        CARDS_PACK = 4,
        AUTO_CLICKER_VIEW = 5,
        ETHER_MODIFIER_VIEW = 6,
        RELIC_CARD_VIEW = 7,
      }
      
    }
    
    private RewardListGoodView() { }
    
    public RewardListGoodView(global::Sh.Settings.RewardListGoodView.Types.ViewType _viewType) {
      viewType_ = _viewType;
    }
    
    public RewardListGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 with varint wire type 0 (1<<3|0). ReadEnum stores the decoded value
            // into viewType_ through the ref argument.
            input.ReadEnum(ref viewType_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static RewardListGoodView() {
      defaultInstance = new RewardListGoodView(global::Sh.Settings.RewardListGoodView.Types.ViewType.TWO_EQUIPMENT_VIEW);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardListGoodView(input, extensionRegistry);
    }
    public static RewardListGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardListGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Because of this initializer, a stream without field 1 yields TWO_EQUIPMENT_VIEW.
    /// </summary>
    private readonly global::Sh.Settings.RewardListGoodView.Types.ViewType viewType_ = global::Sh.Settings.RewardListGoodView.Types.ViewType.TWO_EQUIPMENT_VIEW;
    public global::Sh.Settings.RewardListGoodView.Types.ViewType ViewType {
      get { return viewType_; }
    }
    
    /// <summary>
    /// Field 1 is written first, then the extensions. 536870912 is 2^29, one above the largest
    /// field number the wire format allows, so WriteUntil emits every extension present after the
    /// enum, keeping fields in ascending order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) viewType_, ViewType);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ViewType);
      // Adds the bytes of the attached extensions, matching what the extension writer emits in
      // WriteTo.
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RewardListGoodView other = obj as RewardListGoodView;
      if (other == null) return false;
      // After the enum matches, base.Equals compares the extension data held by the extendable
      // base.
      if (viewType_ != other.viewType_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("viewType", true, viewType_, writer);
      // The base class prints the extensions after viewType.
      base.PrintTo(writer);
    }  
  }
  
  /// <summary>
  /// Extension 100 of RewardListGoodView. It holds three strings in fields 1 to 3 and an optional
  /// RealPurchase in field 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardListGoodViewTwoEquipmentView : pb::GeneratedMessageLite<RewardListGoodViewTwoEquipmentView> {
    private static readonly RewardListGoodViewTwoEquipmentView defaultInstance;
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.RewardListGoodView, global::Sh.Settings.RewardListGoodViewTwoEquipmentView> Ext;
    private RewardListGoodViewTwoEquipmentView() { }
    
    public RewardListGoodViewTwoEquipmentView(string _nameLid, string _firstDescriptionLid, string _secondDescriptionLid, global::Sh.Settings.RealPurchase _oldPrice) {
      nameLid_ = _nameLid;
      firstDescriptionLid_ = _firstDescriptionLid;
      secondDescriptionLid_ = _secondDescriptionLid;
      oldPrice_ = _oldPrice;
    }
    
    public RewardListGoodViewTwoEquipmentView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out nameLid_);
            break;
          }
          case 18: {
            input.ReadString(out firstDescriptionLid_);
            break;
          }
          case 26: {
            input.ReadString(out secondDescriptionLid_);
            break;
          }
          case 34: {
            // Parses a single RealPurchase with its default instance as the prototype. If field 4
            // appears again, the later value replaces this one.
            oldPrice_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static RewardListGoodViewTwoEquipmentView() {
      defaultInstance = new RewardListGoodViewTwoEquipmentView(null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardListGoodViewTwoEquipmentView(input, extensionRegistry);
    }
    public static RewardListGoodViewTwoEquipmentView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardListGoodViewTwoEquipmentView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly string nameLid_;
    public string NameLid {
      get { return nameLid_; }
    }
    
    private readonly string firstDescriptionLid_;
    public string FirstDescriptionLid {
      get { return firstDescriptionLid_; }
    }
    
    private readonly string secondDescriptionLid_;
    public string SecondDescriptionLid {
      get { return secondDescriptionLid_; }
    }
    
    private readonly global::Sh.Settings.RealPurchase oldPrice_;
    /// <summary>
    /// Null is the only signal that the old price is absent. Both constructors leave it null unless
    /// a value is supplied or parsed.
    /// </summary>
    public bool HasOldPrice {
      get { return oldPrice_ != null; }
    }
    public global::Sh.Settings.RealPurchase OldPrice {
      get { return oldPrice_; }
    }
    
    /// <summary>
    /// Field 4 is skipped when oldPrice_ is null, so an absent price costs no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, NameLid);
      output.WriteString(2, FirstDescriptionLid);
      output.WriteString(3, SecondDescriptionLid);
      if (oldPrice_ != null) {
        output.WriteMessage(4, OldPrice);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, NameLid);
      size += pb::CodedOutputStream.ComputeStringSize(2, FirstDescriptionLid);
      size += pb::CodedOutputStream.ComputeStringSize(3, SecondDescriptionLid);
      if (oldPrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, OldPrice);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RewardListGoodViewTwoEquipmentView other = obj as RewardListGoodViewTwoEquipmentView;
      if (other == null) return false;
      if (nameLid_ != other.nameLid_) return false;
      if (firstDescriptionLid_ != other.firstDescriptionLid_) return false;
      if (secondDescriptionLid_ != other.secondDescriptionLid_) return false;
      // Equal when the references match, including both null. Otherwise this side must be non-null
      // and Equals the other. If only this side is null, the first test passes and the null check
      // returns false.
      if (oldPrice_ != other.oldPrice_ && (oldPrice_ == null || !oldPrice_.Equals(other.oldPrice_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("nameLid", true, nameLid_, writer);
      PrintField("firstDescriptionLid", true, firstDescriptionLid_, writer);
      PrintField("secondDescriptionLid", true, secondDescriptionLid_, writer);
      // The old price is printed only when present, unlike the strings, which are always printed.
      PrintField("oldPrice", oldPrice_ != null, oldPrice_, writer);
    }  
  }
  
  /// <summary>
  /// Extension 101 of RewardListGoodView with two strings, read from tags 10 and 18 (fields 1 and
  /// 2, length-delimited).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RewardListGoodViewAutoClicker : pb::GeneratedMessageLite<RewardListGoodViewAutoClicker> {
    private static readonly RewardListGoodViewAutoClicker defaultInstance;
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.RewardListGoodView, global::Sh.Settings.RewardListGoodViewAutoClicker> Ext;
    private RewardListGoodViewAutoClicker() { }
    
    public RewardListGoodViewAutoClicker(string _purchaseHeaderLid, string _purchaseDescriptionLid) {
      purchaseHeaderLid_ = _purchaseHeaderLid;
      purchaseDescriptionLid_ = _purchaseDescriptionLid;
    }
    
    public RewardListGoodViewAutoClicker(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out purchaseHeaderLid_);
            break;
          }
          case 18: {
            input.ReadString(out purchaseDescriptionLid_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static RewardListGoodViewAutoClicker() {
      // Both strings are null in the shared default instance.
      defaultInstance = new RewardListGoodViewAutoClicker(null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RewardListGoodViewAutoClicker(input, extensionRegistry);
    }
    public static RewardListGoodViewAutoClicker DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardListGoodViewAutoClicker DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly string purchaseHeaderLid_;
    public string PurchaseHeaderLid {
      get { return purchaseHeaderLid_; }
    }
    
    private readonly string purchaseDescriptionLid_;
    public string PurchaseDescriptionLid {
      get { return purchaseDescriptionLid_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both strings are written unconditionally in field order 1 then 2.
      output.WriteString(1, PurchaseHeaderLid);
      output.WriteString(2, PurchaseDescriptionLid);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Size is the sum of the two string fields' tag, length and payload bytes.
      size += pb::CodedOutputStream.ComputeStringSize(1, PurchaseHeaderLid);
      size += pb::CodedOutputStream.ComputeStringSize(2, PurchaseDescriptionLid);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      RewardListGoodViewAutoClicker other = obj as RewardListGoodViewAutoClicker;
      if (other == null) return false;
      if (purchaseHeaderLid_ != other.purchaseHeaderLid_) return false;
      if (purchaseDescriptionLid_ != other.purchaseDescriptionLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("purchaseHeaderLid", true, purchaseHeaderLid_, writer);
      PrintField("purchaseDescriptionLid", true, purchaseDescriptionLid_, writer);
    }  
  }
  
  /// <summary>
  /// Standalone message with two strings in fields 1 and 2. It has no ExtFieldNumber, and it is the
  /// only type here without a private parameterless constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DiscountView : pb::GeneratedMessageLite<DiscountView> {
    private static readonly DiscountView defaultInstance;
    
    public DiscountView(string _discountAndroidLid, string _discountIosLid) {
      discountAndroidLid_ = _discountAndroidLid;
      discountIosLid_ = _discountIosLid;
    }
    
    public DiscountView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out discountAndroidLid_);
            break;
          }
          case 18: {
            input.ReadString(out discountIosLid_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static DiscountView() {
      // Default instance with both strings null.
      defaultInstance = new DiscountView(null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DiscountView(input, extensionRegistry);
    }
    public static DiscountView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DiscountView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private readonly string discountAndroidLid_;
    public string DiscountAndroidLid {
      get { return discountAndroidLid_; }
    }
    
    private readonly string discountIosLid_;
    public string DiscountIosLid {
      get { return discountIosLid_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Writes field 1 before field 2, matching the order used when sizing.
      output.WriteString(1, DiscountAndroidLid);
      output.WriteString(2, DiscountIosLid);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, DiscountAndroidLid);
      size += pb::CodedOutputStream.ComputeStringSize(2, DiscountIosLid);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      DiscountView other = obj as DiscountView;
      if (other == null) return false;
      // The strings compare by value; null equals only null.
      if (discountAndroidLid_ != other.discountAndroidLid_) return false;
      if (discountIosLid_ != other.discountIosLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("discountAndroidLid", true, discountAndroidLid_, writer);
      PrintField("discountIosLid", true, discountIosLid_, writer);
    }  
  }
  
  /// <summary>
  /// Top-level shop message with an int32 id in field 1 and a repeated GroupsByRestriction list in
  /// field 3. Field number 2 is not read or written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalShop : pb::GeneratedMessageLite<GlobalShop> {
    private static readonly GlobalShop defaultInstance;
    private GlobalShop() {
      // The list starts as the shared empty collection so that Count is always readable.
      groupsByRestriction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GroupsByRestriction>();
    }
    
    public GlobalShop(int _shopId, scg::IList<global::Sh.Settings.GroupsByRestriction> _groupsByRestriction) {
      shopId_ = _shopId;
      // A null list becomes the cached empty collection. A non-null list is wrapped as a read-only
      // view, not copied.
      groupsByRestriction_ = _groupsByRestriction == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GroupsByRestriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.GroupsByRestriction>(_groupsByRestriction);
    }
    
    public GlobalShop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type (1<<3|0).
          case 8: {
            input.ReadInt32(out shopId_);
            break;
          }
          // Tag 26 is field 3, length-delimited (3<<3|2). The parsed array replaces any list read
          // earlier.
          case 26: {
            groupsByRestriction_ = input.ReadMessageArray<global::Sh.Settings.GroupsByRestriction>(tag, global::Sh.Settings.GroupsByRestriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 3 was absent, the list is still null here and gets the shared empty collection.
      if (groupsByRestriction_ == null) {
        groupsByRestriction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GroupsByRestriction>();
      }
      input.CheckLastTagZero();
    }

    static GlobalShop() {
      // Default shop has id 0 and an empty group list.
      defaultInstance = new GlobalShop(0, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GlobalShop(input, extensionRegistry);
    }
    public static GlobalShop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GlobalShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Stays 0 when field 1 is missing from the stream.
    /// </summary>
    private readonly int shopId_ = 0;
    public int ShopId {
      get { return shopId_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.GroupsByRestriction> groupsByRestriction_;
    public bool GroupsByRestrictionNullOrEmpty {
      // Relies on the constructors never leaving the list null after normal construction.
      get { return groupsByRestriction_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.GroupsByRestriction> GroupsByRestrictionList {
      get { return groupsByRestriction_; }
    }
    
    /// <summary>
    /// ShopId is written even when it is 0, costing 2 bytes. Field 3 follows only when the list is
    /// non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopId);
      if (groupsByRestriction_ != null && groupsByRestriction_.Count > 0) {
        output.WriteMessageArray(3, groupsByRestriction_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: ShopId 5 costs 1 tag byte plus 1 varint byte, 2 in all. A negative id is
    /// sign-extended to a 10-byte varint, 11 bytes in all. Each group adds its tag, length prefix
    /// and body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopId);
      if (groupsByRestriction_ != null) {
        foreach (global::Sh.Settings.GroupsByRestriction element in GroupsByRestrictionList) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GlobalShop other = obj as GlobalShop;
      if (other == null) return false;
      if (shopId_ != other.shopId_) return false;
      // The lists are skipped when they are the same object. Otherwise they must match in count
      // and in each element, in order.
      if (groupsByRestriction_ != other.groupsByRestriction_) {
        if(groupsByRestriction_.Count !=  other.groupsByRestriction_.Count) return false;
        for(int ix=0; ix < groupsByRestriction_.Count; ix++) {
          if (!groupsByRestriction_[ix].Equals(other.groupsByRestriction_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
      // The collection overload of PrintField prints each group after the id.
      PrintField("groupsByRestriction", groupsByRestriction_, writer);
    }  
  }
  #endregion
}

#endregion Designer generated code
