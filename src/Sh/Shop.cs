/*
 * Defines the immutable protocol-buffer lite messages for shop goods: rooms, chests with per-test
 * price variants, diamonds, craft pieces and equipment. Each class is built in one of two ways:
 * from explicit values, where a null optional argument leaves the matching Has flag false, or by
 * reading tagged fields from a coded input stream until the input ends or an end-group tag
 * appears. WriteTo and CalcSerializedSize walk the same fields in the same order under the same
 * presence checks, so the size reported matches what is written. Each class also keeps a static
 * default instance set up in its static constructor, and Equals compares field values.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh {
  namespace Settings {
    #region Messages
    /// <summary>
    /// Immutable room offer with a required room id, an optional grade and stack size that read 1
    /// when unset, an optional restriction message and a description string. Grade and stack size
    /// need separate presence flags because their unset value 1 is also a valid set value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class RoomGood : pb::GeneratedMessageLite<RoomGood> {
      /// <summary>
      /// Built once by the static constructor and returned by both DefaultInstance and
      /// DefaultInstanceForType.
      /// </summary>
      private static readonly RoomGood defaultInstance;
      /// <summary>
      /// Field number under which RoomGood extends ShopGood through Ext; the other goods in this
      /// file use 101, 102, 104 and 105.
      /// </summary>
      public const int ExtFieldNumber = 100;
      public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, RoomGood> Ext;
      private readonly int roomId_;
      /// <summary>
      /// True only when grade came from a non-null constructor argument or from field 2 in the
      /// stream. It decides whether grade is written, sized, compared and printed.
      /// </summary>
      private readonly bool hasGrade;
      /// <summary>
      /// Starts at 1 so that Grade reads 1 when unset; a constructor or stream value overwrites it.
      /// </summary>
      private readonly int grade_ = 1;
      private readonly bool hasStackSize;
      private readonly int stackSize_ = 1;
      /// <summary>
      /// Null means absent; HasPurchaseRestriction tests this reference instead of a separate flag.
      /// </summary>
      private readonly global::Sh.Settings.Restriction purchaseRestriction_;
      private readonly string purchaseRestrictionDescriptionLid_;
      
      /// <summary>
      /// Leaves every field at its initializer: grade and stack size 1 with their flags false, and
      /// both references null.
      /// </summary>
      private RoomGood() {
      }
      
      /// <summary>
      /// A null _grade or _stackSize keeps the field at 1 with its flag false. Passing 1 explicitly
      /// gives the same value but sets the flag, which changes what WriteTo emits and what Equals
      /// reports.
      /// </summary>
      public RoomGood(int _roomId, int? _grade, int? _stackSize, global::Sh.Settings.Restriction _purchaseRestriction, string _purchaseRestrictionDescriptionLid) {
        roomId_ = _roomId;
        if (_grade.HasValue) {
          grade_ = _grade.Value;
          hasGrade = true;
        }
        if (_stackSize.HasValue) {
          stackSize_ = _stackSize.Value;
          hasStackSize = true;
        }
        purchaseRestriction_ = _purchaseRestriction;
        purchaseRestrictionDescriptionLid_ = _purchaseRestrictionDescriptionLid;
      }
      
      /// <summary>
      /// Reads tagged fields until the stream ends or an end-group tag appears. A tag is the field
      /// number shifted left three bits plus the wire type. So 8, 16 and 24 are fields 1 to 3 as
      /// varints, and 34 (4*8+2) and 42 (5*8+2) are fields 4 and 5 as length-delimited data.
      /// </summary>
      public RoomGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            // Tag 0 is never valid on the wire, so parsing stops with an exception.
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 8:
              input.ReadInt32(out roomId_);
              break;
            case 16:
              // The read's result becomes the presence flag, so grade counts as present only when
              // field 2 was actually read.
              hasGrade = input.ReadInt32(out grade_);
              break;
            case 24:
              hasStackSize = input.ReadInt32(out stackSize_);
              break;
            case 34:
              // The nested restriction is parsed starting from its default instance. If field 4
              // appears twice, the later assignment replaces the earlier one.
              purchaseRestriction_ = input.ReadMessage<global::Sh.Settings.Restriction>(global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
              break;
            case 42:
              input.ReadString(out purchaseRestrictionDescriptionLid_);
              break;
            default:
              // An end-group tag means this message was read as a group inside another, so parsing
              // returns here instead of at end of stream.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Any other tag goes to the base class, so fields this class does not know do not
              // stop parsing.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
          }
        }
        input.CheckLastTagZero();
      }
      
      /// <summary>
      /// The default passes grade and stack size as 1, which sets both presence flags true.
      /// CraftPieceGood's default, by contrast, leaves its count flag false.
      /// </summary>
      static RoomGood() {
        defaultInstance = new RoomGood(0, 1, 1, null, null);
        // Reading Shop.Descriptor forces that class's static initialization; the comparison result
        // itself is discarded.
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
      }
      
      /// <summary>
      /// Lets the base type build a new RoomGood from a stream through the parsing constructor.
      /// </summary>
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new RoomGood(input, extensionRegistry);
      }
      
      public static RoomGood DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RoomGood DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int RoomId {
        get { return roomId_; }
      }
      public bool HasGrade {
        get { return hasGrade; }
      }
      public int Grade {
        get { return grade_; }
      }
      public bool HasStackSize {
        get { return hasStackSize; }
      }
      public int StackSize {
        get { return stackSize_; }
      }
      /// <summary>
      /// Presence follows the reference, so a restriction passed to the constructor counts as
      /// present only when it is not null.
      /// </summary>
      public bool HasPurchaseRestriction {
        get { return purchaseRestriction_ != null; }
      }
      public global::Sh.Settings.Restriction PurchaseRestriction {
        get { return purchaseRestriction_; }
      }
      public string PurchaseRestrictionDescriptionLid {
        get { return purchaseRestrictionDescriptionLid_; }
      }
      
      /// <summary>
      /// Writes fields in ascending number order. Room id and description are written every time,
      /// while grade, stack size and restriction depend on their presence checks.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, RoomId);
        if (HasGrade) {
          output.WriteInt32(2, Grade);
        }
        if (HasStackSize) {
          output.WriteInt32(3, StackSize);
        }
        if (HasPurchaseRestriction) {
          output.WriteMessage(4, PurchaseRestriction);
        }
        output.WriteString(5, PurchaseRestrictionDescriptionLid);
      }
      
      /// <summary>
      /// Recomputed on every read; no size is cached.
      /// </summary>
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Mirrors WriteTo field for field. For example, room id 5 with only grade 3 set gives 2
      /// bytes for field 1 (one tag byte, one varint byte) and 2 bytes for field 2, plus whatever
      /// field 5 adds.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, RoomId);
        if (HasGrade) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Grade);
        }
        if (HasStackSize) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, StackSize);
        }
        if (HasPurchaseRestriction) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, PurchaseRestriction);
        }
        size += pb::CodedOutputStream.ComputeStringSize(5, PurchaseRestrictionDescriptionLid);
        return size;
      }
      
      /// <summary>
      /// Returns the same value for every instance, so hashed collections must rely on Equals to
      /// tell instances apart.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Optional ints must match first in presence and then, when present, in value. A null
      /// restriction equals only a null one; otherwise the restriction's own Equals decides. The
      /// description uses string equality.
      /// </summary>
      public override bool Equals(object obj) {
        RoomGood other = obj as RoomGood;
        if (other == null) return false;
        if (RoomId != other.RoomId) return false;
        if (hasGrade != other.hasGrade || (hasGrade && !grade_.Equals(other.grade_))) return false;
        if (hasStackSize != other.hasStackSize || (hasStackSize && !stackSize_.Equals(other.stackSize_))) return false;
        if ((purchaseRestriction_ == null && other.purchaseRestriction_ != null) || (purchaseRestriction_ != null && !purchaseRestriction_.Equals(other.purchaseRestriction_))) return false;
        if (PurchaseRestrictionDescriptionLid != other.PurchaseRestrictionDescriptionLid) return false;
        return true;
      }
      
      /// <summary>
      /// Room id and description print every time; the other fields print according to their
      /// presence.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("roomId", true, RoomId, writer);
        PrintField("grade", HasGrade, Grade, writer);
        PrintField("stackSize", HasStackSize, StackSize, writer);
        PrintField("purchaseRestriction", HasPurchaseRestriction, purchaseRestriction_, writer);
        PrintField("purchaseRestrictionDescriptionLid", true, PurchaseRestrictionDescriptionLid, writer);
      }
    }
    
    /// <summary>
    /// Immutable chest offer: a chest id, an optional view message, two optional booleans, and a
    /// list of per-test prices that is never null after construction.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ChestGood : pb::GeneratedMessageLite<ChestGood> {
      private static readonly ChestGood defaultInstance;
      public const int ExtFieldNumber = 101;
      public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, ChestGood> Ext;
      private readonly int chestId_;
      /// <summary>
      /// Null means absent; HasLooksLike tests this reference.
      /// </summary>
      private readonly global::Sh.Settings.ShopGoodView looksLike_;
      private readonly bool hasOpenImmediately;
      /// <summary>
      /// Starts true, so OpenImmediately reads true when the flag is unset.
      /// </summary>
      private readonly bool openImmediately_ = true;
      private readonly bool hasEnableBuyMoreButton;
      private readonly bool enableBuyMoreButton_;
      /// <summary>
      /// Every constructor leaves this non-null, which AbTestPricesNullOrEmpty and Equals depend on
      /// when they read Count.
      /// </summary>
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ChestGood.Types.PriceForABTest> abTestPrices_;
      
      /// <summary>
      /// Starts the list as the library's empty read-only collection instead of null.
      /// </summary>
      private ChestGood() {
        abTestPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChestGood.Types.PriceForABTest>();
      }
      
      /// <summary>
      /// Null optional booleans keep their defaults with false flags. A non-null list is wrapped in
      /// a ReadOnlyCollection, which reads through to the caller's list, so later changes to that
      /// list show up here.
      /// </summary>
      public ChestGood(int _chestId, global::Sh.Settings.ShopGoodView _looksLike, bool? _openImmediately, bool? _enableBuyMoreButton, global::System.Collections.Generic.IList<global::Sh.Settings.ChestGood.Types.PriceForABTest> _abTestPrices) {
        chestId_ = _chestId;
        looksLike_ = _looksLike;
        if (_openImmediately.HasValue) {
          openImmediately_ = _openImmediately.Value;
          hasOpenImmediately = true;
        }
        if (_enableBuyMoreButton.HasValue) {
          enableBuyMoreButton_ = _enableBuyMoreButton.Value;
          hasEnableBuyMoreButton = true;
        }
        abTestPrices_ = _abTestPrices == null
            ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChestGood.Types.PriceForABTest>()
            : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ChestGood.Types.PriceForABTest>(_abTestPrices);
      }
      
      /// <summary>
      /// Same loop as RoomGood's. Tags 8, 24 and 32 are fields 1, 3 and 4 as varints; 18 and 42 are
      /// fields 2 and 5 as length-delimited data.
      /// </summary>
      public ChestGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 8:
              input.ReadInt32(out chestId_);
              break;
            case 18:
              // The view message is parsed starting from its default instance; a second field 2
              // replaces the first.
              looksLike_ = input.ReadMessage<global::Sh.Settings.ShopGoodView>(global::Sh.Settings.ShopGoodView.DefaultInstance, extensionRegistry);
              break;
            case 24:
              // Presence comes from the read result, so the flag is set only when field 3 was
              // read.
              hasOpenImmediately = input.ReadBool(out openImmediately_);
              break;
            case 32:
              hasEnableBuyMoreButton = input.ReadBool(out enableBuyMoreButton_);
              break;
            case 42:
              // Field 5 is read as an array of price messages, and the tag just read is passed
              // along.
              abTestPrices_ = input.ReadMessageArray<global::Sh.Settings.ChestGood.Types.PriceForABTest>(tag, global::Sh.Settings.ChestGood.Types.PriceForABTest.DefaultInstance, extensionRegistry);
              break;
            default:
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
          }
        }
        // If field 5 never appeared, the list is still null here. It falls back to an empty
        // collection so later Count reads work.
        if (abTestPrices_ == null) {
          abTestPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChestGood.Types.PriceForABTest>();
        }
        input.CheckLastTagZero();
      }
      
      static ChestGood() {
        // The default passes both optional booleans explicitly as true and false, so its presence
        // flags are set and WriteTo emits fields 3 and 4.
        defaultInstance = new ChestGood(0, null, true, false, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ChestGood(input, extensionRegistry);
      }
      
      public static ChestGood DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ChestGood DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int ChestId {
        get { return chestId_; }
      }
      public bool HasLooksLike {
        get { return looksLike_ != null; }
      }
      public global::Sh.Settings.ShopGoodView LooksLike {
        get { return looksLike_; }
      }
      public bool HasOpenImmediately {
        get { return hasOpenImmediately; }
      }
      public bool OpenImmediately {
        get { return openImmediately_; }
      }
      public bool HasEnableBuyMoreButton {
        get { return hasEnableBuyMoreButton; }
      }
      public bool EnableBuyMoreButton {
        get { return enableBuyMoreButton_; }
      }
      /// <summary>
      /// Only tests Count; this relies on the constructors never leaving the list null.
      /// </summary>
      public bool AbTestPricesNullOrEmpty {
        get { return abTestPrices_.Count == 0; }
      }
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ChestGood.Types.PriceForABTest> AbTestPricesList {
        get { return abTestPrices_; }
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// A price variant that pairs an int client value with a Resources price. It has no
        /// presence flags; a null price is simply not written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class PriceForABTest : pb::GeneratedMessageLite<PriceForABTest> {
          private static readonly PriceForABTest defaultInstance;
          private readonly int clientValue_;
          private readonly global::Sh.Settings.Resources price_;
          
          private PriceForABTest() {
          }
          
          /// <summary>
          /// Stores both values as given; a null price counts as absent.
          /// </summary>
          public PriceForABTest(int _clientValue, global::Sh.Settings.Resources _price) {
            clientValue_ = _clientValue;
            price_ = _price;
          }
          
          /// <summary>
          /// Tag 8 is field 1 as a varint, and 18 is field 2 as length-delimited data holding the
          /// Resources message.
          /// </summary>
          public PriceForABTest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
              switch (tag) {
                case 0:
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                case 8:
                  input.ReadInt32(out clientValue_);
                  break;
                case 18:
                  price_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                  break;
                default:
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                  ParseUnknownField(input, extensionRegistry, tag);
                  break;
              }
            }
            input.CheckLastTagZero();
          }
          
          static PriceForABTest() {
            // The default has client value 0 and no price.
            defaultInstance = new PriceForABTest(0, null);
            object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
          }
          
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new PriceForABTest(input, extensionRegistry);
          }
          
          public static PriceForABTest DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override PriceForABTest DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          public int ClientValue {
            get { return clientValue_; }
          }
          public global::Sh.Settings.Resources Price {
            get { return price_; }
          }
          
          /// <summary>
          /// Client value is always written; the price only when it is set.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, ClientValue);
            if (price_ != null) {
              output.WriteMessage(2, Price);
            }
          }
          
          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }
          
          /// <summary>
          /// Client value 7 with no price gives 2 bytes: one tag byte and one varint byte.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, ClientValue);
            if (price_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, Price);
            }
            return size;
          }
          
          public override int GetHashCode() {
            return 0;
          }
          
          /// <summary>
          /// Compares client values, then prices; a null price equals only a null one, and
          /// otherwise the price's own Equals decides.
          /// </summary>
          public override bool Equals(object obj) {
            PriceForABTest other = obj as PriceForABTest;
            if (other == null) return false;
            if (ClientValue != other.ClientValue) return false;
            if ((price_ == null && other.price_ != null) || (price_ != null && !price_.Equals(other.price_))) return false;
            return true;
          }
          
          /// <summary>
          /// Both fields are passed to PrintField as present.
          /// </summary>
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("clientValue", true, ClientValue, writer);
            PrintField("price", true, price_, writer);
          }
        }
        
      }
      #endregion
      
      /// <summary>
      /// Presence checks match CalcSerializedSize. The price list is written only when it has
      /// entries.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, ChestId);
        if (HasLooksLike) {
          output.WriteMessage(2, LooksLike);
        }
        if (HasOpenImmediately) {
          output.WriteBool(3, OpenImmediately);
        }
        if (HasEnableBuyMoreButton) {
          output.WriteBool(4, EnableBuyMoreButton);
        }
        if (abTestPrices_ != null && abTestPrices_.Count > 0) {
          output.WriteMessageArray<global::Sh.Settings.ChestGood.Types.PriceForABTest>(5, abTestPrices_);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Adds one message size per price entry, so an empty list adds nothing, matching WriteTo
      /// skipping it. For example, chest 3 with no view, no flags and no prices gives 2 bytes.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, ChestId);
        if (HasLooksLike) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, LooksLike);
        }
        if (HasOpenImmediately) {
          size += pb::CodedOutputStream.ComputeBoolSize(3, OpenImmediately);
        }
        if (HasEnableBuyMoreButton) {
          size += pb::CodedOutputStream.ComputeBoolSize(4, EnableBuyMoreButton);
        }
        if (abTestPrices_ != null) {
          foreach (global::Sh.Settings.ChestGood.Types.PriceForABTest price in abTestPrices_) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, price);
          }
        }
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// The list check is skipped when both references are the same object. Otherwise counts must
      /// match and then each entry is compared in order, so the same prices in a different order
      /// make the chests unequal.
      /// </summary>
      public override bool Equals(object obj) {
        ChestGood other = obj as ChestGood;
        if (other == null) return false;
        if (ChestId != other.ChestId) return false;
        if ((looksLike_ == null && other.looksLike_ != null) || (looksLike_ != null && !looksLike_.Equals(other.looksLike_))) return false;
        if (hasOpenImmediately != other.hasOpenImmediately || (hasOpenImmediately && !openImmediately_.Equals(other.openImmediately_))) return false;
        if (hasEnableBuyMoreButton != other.hasEnableBuyMoreButton || (hasEnableBuyMoreButton && !enableBuyMoreButton_.Equals(other.enableBuyMoreButton_))) return false;
        if (!ReferenceEquals(abTestPrices_, other.abTestPrices_)) {
          if (abTestPrices_.Count != other.abTestPrices_.Count) return false;
          for (int i = 0; i < abTestPrices_.Count; i++) {
            if (!abTestPrices_[i].Equals(other.abTestPrices_[i])) return false;
          }
        }
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("chestId", true, ChestId, writer);
        PrintField("looksLike", HasLooksLike, looksLike_, writer);
        PrintField("openImmediately", HasOpenImmediately, OpenImmediately, writer);
        PrintField("enableBuyMoreButton", HasEnableBuyMoreButton, EnableBuyMoreButton, writer);
        // The list form of PrintField is used for the repeated price entries.
        PrintField<global::Sh.Settings.ChestGood.Types.PriceForABTest>("abTestPrices", abTestPrices_, writer);
      }
    }
    
    /// <summary>
    /// Immutable diamond offer holding only an id, written as field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiamondGood : pb::GeneratedMessageLite<DiamondGood> {
      private static readonly DiamondGood defaultInstance;
      public const int ExtFieldNumber = 102;
      public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, DiamondGood> Ext;
      private readonly int diamondId_;
      
      private DiamondGood() {
      }
      
      /// <summary>
      /// There is no presence flag, so id 0 is stored and written like any other value.
      /// </summary>
      public DiamondGood(int _diamondId) {
        diamondId_ = _diamondId;
      }
      
      /// <summary>
      /// Only tag 8 (field 1, varint) is known; every other tag goes to ParseUnknownField, except
      /// end-group and 0.
      /// </summary>
      public DiamondGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 8:
              input.ReadInt32(out diamondId_);
              break;
            default:
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
          }
        }
        input.CheckLastTagZero();
      }
      
      static DiamondGood() {
        // The default's id is 0.
        defaultInstance = new DiamondGood(0);
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new DiamondGood(input, extensionRegistry);
      }
      
      public static DiamondGood DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override DiamondGood DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int DiamondId {
        get { return diamondId_; }
      }
      
      /// <summary>
      /// Field 1 is written on every call.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, DiamondId);
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Diamond id 300 needs a two-byte varint, so with the one-byte tag the size is 3.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, DiamondId);
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Two diamonds are equal exactly when their ids match.
      /// </summary>
      public override bool Equals(object obj) {
        DiamondGood other = obj as DiamondGood;
        if (other == null) return false;
        if (DiamondId != other.DiamondId) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("diamondId", true, DiamondId, writer);
      }
    }
    
    /// <summary>
    /// Craft piece offer with a required piece id and an optional count that reads 1 when unset.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CraftPieceGood : pb::GeneratedMessageLite<CraftPieceGood> {
      private static readonly CraftPieceGood defaultInstance;
      public const int ExtFieldNumber = 104;
      public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, CraftPieceGood> Ext;
      private readonly int pieceId_;
      private readonly bool hasCount;
      /// <summary>
      /// The initial 1 is what Count returns when no count was given.
      /// </summary>
      private readonly int count_ = 1;
      
      private CraftPieceGood() {
      }
      
      /// <summary>
      /// Passing null leaves hasCount false. Passing 1 sets the flag, and the count is then written
      /// even though its value equals the unset one.
      /// </summary>
      public CraftPieceGood(int _pieceId, int? _count) {
        pieceId_ = _pieceId;
        if (_count.HasValue) {
          count_ = _count.Value;
          hasCount = true;
        }
      }
      
      /// <summary>
      /// Tag 8 is field 1 and 16 is field 2, both varints.
      /// </summary>
      public CraftPieceGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 8:
              input.ReadInt32(out pieceId_);
              break;
            case 16:
              // Presence comes from the read result, as with RoomGood's grade.
              hasCount = input.ReadInt32(out count_);
              break;
            default:
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
          }
        }
        input.CheckLastTagZero();
      }
      
      static CraftPieceGood() {
        // Passing null leaves HasCount false, so the default instance writes no count.
        defaultInstance = new CraftPieceGood(0, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new CraftPieceGood(input, extensionRegistry);
      }
      
      public static CraftPieceGood DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CraftPieceGood DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int PieceId {
        get { return pieceId_; }
      }
      public bool HasCount {
        get { return hasCount; }
      }
      public int Count {
        get { return count_; }
      }
      
      /// <summary>
      /// Piece id is written every time; the count only when HasCount is true.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, PieceId);
        if (HasCount) {
          output.WriteInt32(2, Count);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Piece id 2 with count 10 gives 4 bytes: two tag bytes and two one-byte varints.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, PieceId);
        if (HasCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
        }
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        CraftPieceGood other = obj as CraftPieceGood;
        if (other == null) return false;
        if (PieceId != other.PieceId) return false;
        // Counts are compared only when both pieces have one; a piece with count 1 set is unequal
        // to one without a count.
        if (hasCount != other.hasCount || (hasCount && !Count.Equals(other.Count))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("pieceId", true, PieceId, writer);
        // Count prints only when HasCount is true.
        PrintField("count", HasCount, Count, writer);
      }
    }
    
    /// <summary>
    /// Immutable wrapper around one optional EquipmentEntry message at field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class EquipmentGood : pb::GeneratedMessageLite<EquipmentGood> {
      private static readonly EquipmentGood defaultInstance;
      public const int ExtFieldNumber = 105;
      public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, EquipmentGood> Ext;
      private readonly global::Sh.Settings.EquipmentEntry equipmentEntry_;
      
      private EquipmentGood() {
      }
      
      /// <summary>
      /// A null entry is stored as absent.
      /// </summary>
      public EquipmentGood(global::Sh.Settings.EquipmentEntry _equipmentEntry) {
        equipmentEntry_ = _equipmentEntry;
      }
      
      public EquipmentGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            // Tag 10 is field 1 as length-delimited data holding the nested entry; a repeat
            // replaces the earlier entry.
            case 10:
              equipmentEntry_ = input.ReadMessage<global::Sh.Settings.EquipmentEntry>(global::Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
              break;
            default:
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
          }
        }
        input.CheckLastTagZero();
      }
      
      static EquipmentGood() {
        // The default holds no entry, so it writes nothing and its size is 0.
        defaultInstance = new EquipmentGood(null);
        object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
      }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new EquipmentGood(input, extensionRegistry);
      }
      
      public static EquipmentGood DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EquipmentGood DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public global::Sh.Settings.EquipmentEntry EquipmentEntry {
        get { return equipmentEntry_; }
      }
      
      /// <summary>
      /// Nothing is written when the entry is null, so such a message has zero length on the wire.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (equipmentEntry_ != null) {
          output.WriteMessage(1, EquipmentEntry);
        }
      }
      
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      private int CalcSerializedSize() {
        int size = 0;
        if (equipmentEntry_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, EquipmentEntry);
        }
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// A null entry equals only a null one; otherwise the entry's own Equals decides.
      /// </summary>
      public override bool Equals(object obj) {
        EquipmentGood other = obj as EquipmentGood;
        if (other == null) return false;
        if ((equipmentEntry_ == null && other.equipmentEntry_ != null) || (equipmentEntry_ != null && !equipmentEntry_.Equals(other.equipmentEntry_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        // The entry is passed to PrintField as present.
        PrintField("equipmentEntry", true, equipmentEntry_, writer);
      }
    }
    
    #endregion
    
  }
}
