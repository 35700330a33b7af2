/*
 * Defines four immutable shop messages that read themselves from, and write themselves to, the
 * protocol buffer wire format. ShopGoodView carries a view type and can hold extensions;
 * AnimalGoodView carries an animal id and attaches to ShopGoodView at field 100;
 * AnimalShopGoodView carries three strings; GemstoneChestGoodData carries an id and two strings.
 * Each is built either from explicit values or by a stream constructor that loops over tags until
 * the input ends and routes unknown tags to ParseUnknownField. WriteTo and CalcSerializedSize
 * visit the same fields in field-number order, and each static constructor builds a
 * DefaultInstance from zero or null values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Besides its own type field, this message can carry extension fields, which messages such as
  /// AnimalGoodView attach to by field number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShopGoodView : pb::ExtendableMessageLite<ShopGoodView> {
    private static readonly ShopGoodView defaultInstance;
    
    /// <summary>
    /// The parameterless constructor leaves type_ at its initializer value, UNKNOWN_VIEW.
    /// </summary>
    private ShopGoodView() {
    }

    
    /// <summary>
    /// The field starts as UNKNOWN_VIEW, enum value 0, so a stream without field 1 leaves the type
    /// unknown.
    /// </summary>
    private readonly global::Sh.Settings.ShopGoodView.Types.Type type_ = global::Sh.Settings.ShopGoodView.Types.Type.UNKNOWN_VIEW;

    
    public ShopGoodView(global::Sh.Settings.ShopGoodView.Types.Type _type) {
      type_ = _type;
    }

    
    public ShopGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 with varint wire type 0 (1*8+0). Every other nonzero tag is handed to
      // ParseUnknownField together with the extension registry.
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 is not a legal tag, so parsing fails here.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends this message early when it is being read as a group.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
      return;
        }
            ParseUnknownField(input, extensionRegistry, tag)     ;break;
        }
        case 8: {
          input.ReadEnum(ref type_);
          break;
        }
      }
      }
      
      input.CheckLastTagZero();
    }

    static ShopGoodView() {
      // The default instance uses UNKNOWN_VIEW, the same value that type_ starts with.
      defaultInstance = new ShopGoodView(global::Sh.Settings.ShopGoodView.Types.Type.UNKNOWN_VIEW);
      // Reading Shop.Descriptor forces that type to initialize; the comparison itself is ignored.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    /// <summary>
    /// Builds a fresh instance from a stream by way of the parsing constructor; it is called on an
    /// existing instance such as DefaultInstance.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.ShopGoodView(input, extensionRegistry);
    }
    
    public static ShopGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ShopGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        /// <summary>
        /// UNKNOWN_VIEW is 0, the value type_ holds until field 1 is read.
        /// </summary>
        UNKNOWN_VIEW = 0,
        ANIMAL_VIEW = 1,
        GEMSTONE_VIEW = 2,
      }

    }
    #endregion
    
    public global::Sh.Settings.ShopGoodView.Types.Type Type {
      get { return type_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The writer produced here emits this message's extension fields.
      pb::ExtendableMessageLite<global::Sh.Settings.ShopGoodView>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      // 536870912 is 2^29, one above the largest legal field number 536870911, so every remaining
      // extension is written after field 1.
      extensionWriter.WriteUntil(536870912, output);
    }
    private int CalcSerializedSize() {
      int size = 0;
        // The type is always counted. For ANIMAL_VIEW this adds 2 bytes: one for tag 8 and one for
        // the varint 1.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      // The size of the extension fields is added on top of the type field.
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.ShopGoodView other = obj as global::Sh.Settings.ShopGoodView;
      if (other == null) {
        return false;
      }
      // Types are compared first; only when they match does the base comparison decide the result.
      if (type_ != other.type_) {
        return false;
      }
      if (!base.Equals(other)) { return false; }

      return true;
    }

    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      // The base class output follows the type field.
      base.PrintTo(writer);
    }
  }

  /// <summary>
  /// Extension payload that attaches to ShopGoodView at field number 100 and holds a single animal
  /// id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalGoodView : pb::GeneratedMessageLite<AnimalGoodView> {
    private static readonly AnimalGoodView defaultInstance;
    
    /// <summary>
    /// This is the extension field number under ShopGoodView. As a message field its wire tag is
    /// 100*8+2 = 802.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGoodView, global::Sh.Settings.AnimalGoodView> Ext;

    
    private AnimalGoodView() {
    }

    
    /// <summary>
    /// Stays 0 when field 1 is absent from the input.
    /// </summary>
    private readonly int animalId_;

    
    public AnimalGoodView(int _animalId) {
      animalId_ = _animalId;
    }

    
    public AnimalGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            ParseUnknownField(input, extensionRegistry, tag)     ;break;
        }
        case 8: {
          // Tag 8 is field 1 with varint encoding.
          input.ReadInt32(out animalId_);
          break;
        }
      }
      }
      
      input.CheckLastTagZero();
    }

    static AnimalGoodView() {
      defaultInstance = new AnimalGoodView(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.AnimalGoodView(input, extensionRegistry);
    }
    
    public static AnimalGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AnimalGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int AnimalId {
      get { return animalId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, AnimalId);
    }
    private int CalcSerializedSize() {
      int size = 0;
        // For id 5 this adds 2 bytes, tag 8 and the varint 5. A negative id adds 11 bytes, because
        // negative int32 values are sign-extended to a ten-byte varint.
        size += pb::CodedOutputStream.ComputeInt32Size(1, AnimalId);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.AnimalGoodView other = obj as global::Sh.Settings.AnimalGoodView;
      if (other == null) {
        return false;
      }
      // Equality rests on the single id.
      if (animalId_ != other.animalId_) {
        return false;
      }
      return true;
    }

    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("animalId", true, animalId_, writer);
    }
  }

  /// <summary>
  /// Three string fields with tags 10, 18 and 26, which are fields 1 to 3, each length-delimited.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalShopGoodView : pb::GeneratedMessageLite<AnimalShopGoodView> {
    private static readonly AnimalShopGoodView defaultInstance;
    
    private AnimalShopGoodView() {
    }

    
    /// <summary>
    /// After stream parsing, a string whose field is missing from the input stays null.
    /// </summary>
    private readonly string purchaseHeaderLid_;

    
    private readonly string purchaseDescriptionLid_;

    
    private readonly string purchaseButtonLid_;

    
    /// <summary>
    /// The strings are stored as given, null included.
    /// </summary>
    public AnimalShopGoodView(string _purchaseHeaderLid, string _purchaseDescriptionLid, string _purchaseButtonLid) {
      purchaseHeaderLid_ = _purchaseHeaderLid;
      purchaseDescriptionLid_ = _purchaseDescriptionLid;
      purchaseButtonLid_ = _purchaseButtonLid;
    }

    
    public AnimalShopGoodView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            ParseUnknownField(input, extensionRegistry, tag)     ;break;
        }
        case 10: {
          input.ReadString(out purchaseHeaderLid_);
          break;
        }
        case 18: {
          input.ReadString(out purchaseDescriptionLid_);
          break;
        }
        case 26: {
          input.ReadString(out purchaseButtonLid_);
          break;
        }
      }
      }
      
      input.CheckLastTagZero();
    }

    static AnimalShopGoodView() {
      // The default instance has all three strings null.
      defaultInstance = new AnimalShopGoodView(null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.AnimalShopGoodView(input, extensionRegistry);
    }
    
    public static AnimalShopGoodView DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AnimalShopGoodView DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string PurchaseHeaderLid {
      get { return purchaseHeaderLid_; }
    }

    public string PurchaseDescriptionLid {
      get { return purchaseDescriptionLid_; }
    }

    public string PurchaseButtonLid {
      get { return purchaseButtonLid_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // All three strings are written without a null check here.
      output.WriteString(1, PurchaseHeaderLid);
      output.WriteString(2, PurchaseDescriptionLid);
      output.WriteString(3, PurchaseButtonLid);
    }
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeStringSize(1, PurchaseHeaderLid);
        size += pb::CodedOutputStream.ComputeStringSize(2, PurchaseDescriptionLid);
        size += pb::CodedOutputStream.ComputeStringSize(3, PurchaseButtonLid);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.AnimalShopGoodView other = obj as global::Sh.Settings.AnimalShopGoodView;
      if (other == null) {
        return false;
      }
      // String == compares content, and two null strings compare equal.
      if (purchaseHeaderLid_ != other.purchaseHeaderLid_) {
        return false;
      }
      if (purchaseDescriptionLid_ != other.purchaseDescriptionLid_) {
        return false;
      }
      if (purchaseButtonLid_ != other.purchaseButtonLid_) {
        return false;
      }
      return true;
    }

    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("purchaseHeaderLid", true, purchaseHeaderLid_, writer);
      PrintField("purchaseDescriptionLid", true, purchaseDescriptionLid_, writer);
      PrintField("purchaseButtonLid", true, purchaseButtonLid_, writer);
    }
  }

  /// <summary>
  /// Holds a shop good id and two strings: field 1 is a varint, and fields 2 and 3 are
  /// length-delimited.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GemstoneChestGoodData : pb::GeneratedMessageLite<GemstoneChestGoodData> {
    private static readonly GemstoneChestGoodData defaultInstance;
    
    private GemstoneChestGoodData() {
    }

    
    /// <summary>
    /// Stays 0, as the strings stay null, when its field is missing from the input.
    /// </summary>
    private readonly int shopGoodId_;

    
    private readonly string countLid_;

    
    private readonly string color_;

    
    /// <summary>
    /// The values are stored as given, null strings included.
    /// </summary>
    public GemstoneChestGoodData(int _shopGoodId, string _countLid, string _color) {
      shopGoodId_ = _shopGoodId;
      countLid_ = _countLid;
      color_ = _color;
    }

    
    public GemstoneChestGoodData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            ParseUnknownField(input, extensionRegistry, tag)     ;break;
        }
        // 8 = 1*8+0, field 1 as a varint. 18 and 26 are fields 2 and 3 with wire type 2.
        case 8: {
          input.ReadInt32(out shopGoodId_);
          break;
        }
        case 18: {
          input.ReadString(out countLid_);
          break;
        }
        case 26: {
          input.ReadString(out color_);
          break;
        }
      }
      }
      
      // Confirms that the loop ended on a zero tag, which is what reaching the end of the input
      // leaves behind.
      input.CheckLastTagZero();
    }

    static GemstoneChestGoodData() {
      defaultInstance = new GemstoneChestGoodData(0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.GemstoneChestGoodData(input, extensionRegistry);
    }
    
    public static GemstoneChestGoodData DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GemstoneChestGoodData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ShopGoodId {
      get { return shopGoodId_; }
    }

    public string CountLid {
      get { return countLid_; }
    }

    public string Color {
      get { return color_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopGoodId);
      output.WriteString(2, CountLid);
      output.WriteString(3, Color);
    }
    /// <summary>
    /// For id 3 this adds 2 bytes. A four-character ASCII string adds 6 bytes: one tag byte, one
    /// length byte and four data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, ShopGoodId);
        size += pb::CodedOutputStream.ComputeStringSize(2, CountLid);
        size += pb::CodedOutputStream.ComputeStringSize(3, Color);
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.GemstoneChestGoodData other = obj as global::Sh.Settings.GemstoneChestGoodData;
      if (other == null) {
        return false;
      }
      // Fields are compared in field order, and the first mismatch returns false.
      if (shopGoodId_ != other.shopGoodId_) {
        return false;
      }
      if (countLid_ != other.countLid_) {
        return false;
      }
      if (color_ != other.color_) {
        return false;
      }
      return true;
    }

    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Every field is printed, whether it was set or not.
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("countLid", true, countLid_, writer);
      PrintField("color", true, color_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
