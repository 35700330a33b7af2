/*
 * Defines three protobuf messages with readonly fields that a FestivalContent can carry as
 * extension fields 104, 105 and 106: one holds a shop id, one holds a commander path id, and one
 * describes a currency shop through nested messages. Each message is built either from constructor
 * arguments or by a parsing constructor. That constructor loops over tags from an
 * ICodedInputStream, fills fields by tag and passes other tags to ParseUnknownField. WriteTo emits
 * the fields in ascending field order, and SerializedSize recomputes the byte length on each
 * access. The currency shop message holds a GuiDependency and a list of ResourcesPack entries,
 * each holding a list of CostAndRewardPerThrone entries, so parsing, sizing and equality recurse
 * down that tree. Each class's static constructor reads Proto.Festival.Descriptor so that class is
 * initialized before the message is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages


  /// <summary>
  /// Message carrying a single shop id. Its only field is readonly and there are no setters, so the
  /// value is fixed once a constructor returns.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShopFestivalContent : pb::GeneratedMessageLite<ShopFestivalContent> {
    /// <summary>
    /// Shared instance with shopId 0, returned by both DefaultInstance and DefaultInstanceForType;
    /// one object can be handed to all callers because none of them can change it.
    /// </summary>
    private static readonly ShopFestivalContent defaultInstance = new ShopFestivalContent(0);    

    /// <summary>
    /// Field number under which this message is stored as an extension of FestivalContent; it pairs
    /// with Ext below.
    /// </summary>
    public const int ExtFieldNumber = 104;
    
    /// <summary>
    /// Typed extension handle linking FestivalContent to this message. It has no initializer in
    /// this class, so it stays null until something assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ShopFestivalContent> Ext;
      
    private readonly int shopId_;
    
    private ShopFestivalContent() { }
    
    public ShopFestivalContent(int _shopId) {
      shopId_ = _shopId;
    }
    
    /// <summary>
    /// Parses one message. Each tag packs field number and wire type as (field &lt;&lt; 3) |
    /// wireType, so 8 is field 1 with wire type 0 (varint). A tag of 0 is rejected, and an
    /// end-group tag stops parsing early so the message can sit inside a group. Any other tag goes
    /// to ParseUnknownField instead of failing, so data carrying extra fields can still be read. If
    /// field 1 never appears, shopId_ keeps 0.
    /// </summary>
    public ShopFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // Case order has no effect in a C# switch; this default only receives tags other than 0
          // and 8.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Passing a readonly field by out is allowed only inside a constructor, which is why
            // parsing lives in a constructor and not in a method. A repeated field 1 overwrites
            // the earlier value, so the last one read wins.
            input.ReadInt32(out shopId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Festival.Descriptor forces that class's static initialization before this type is
    /// first used; the comparison result itself is thrown away.
    /// </summary>
    static ShopFestivalContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    /// <summary>
    /// Lets an existing instance, such as DefaultInstance, produce parsed instances of its own type
    /// without the caller naming the concrete class.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShopFestivalContent(input, extensionRegistry);
    }

    public static ShopFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override ShopFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Extension registration
    
    #endregion
    
    
    #region Accessors
    
    public int ShopId {
      get { return shopId_; }
    }
    #endregion
    /// <summary>
    /// Field 1 is written even when shopId_ is 0, so the default instance still serializes to two
    /// bytes: tag 8 and value 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopId_);
    }

    /// <summary>
    /// Recomputed on every access with no cached result, so a caller that needs the size several
    /// times should keep it.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: shopId_ 300 needs a one-byte tag plus a two-byte varint, giving 3. A negative id
    /// costs 11 bytes, because int32 negatives are sign-extended to ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);

      return size;
    }

    /// <summary>
    /// Returns 0 for every instance. This meets the rule that messages equal under Equals share a
    /// hash code, whatever their field values.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equality is by value. Null or another type gives false; otherwise the single id decides.
    /// </summary>
    public override bool Equals(object obj) {
				ShopFestivalContent other = obj as ShopFestivalContent;
				if (other == null) return false;
      if (shopId_ != other.shopId_) return false;
      return true;
    }
    
    /// <summary>
    /// Passes true as the presence flag, so the field is treated as present; ResourcesPack.PrintTo
    /// instead passes its hasIsAdvertisement flag for its optional field.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, shopId_, writer);
    }
  }
  
  /// <summary>
  /// Same shape and rules as ShopFestivalContent, but it carries a commander path id and is stored
  /// as extension field 105 of FestivalContent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathFestivalContent : pb::GeneratedMessageLite<CommanderPathFestivalContent> {
    private static readonly CommanderPathFestivalContent defaultInstance = new CommanderPathFestivalContent(0);    

    public const int ExtFieldNumber = 105;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CommanderPathFestivalContent> Ext;
      
    private readonly int commanderPathId_;
    
    private CommanderPathFestivalContent() { }
    
    public CommanderPathFestivalContent(int _commanderPathId) {
      commanderPathId_ = _commanderPathId;
    }
    
    /// <summary>
    /// Same tag loop as ShopFestivalContent: tag 8 is field 1 as a varint, 0 throws, an end-group
    /// tag returns early, and anything else is skipped through ParseUnknownField. commanderPathId_
    /// stays 0 when field 1 is absent.
    /// </summary>
    public CommanderPathFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out commanderPathId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CommanderPathFestivalContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathFestivalContent(input, extensionRegistry);
    }

    public static CommanderPathFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CommanderPathFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Extension registration
    #endregion
    
    #region Accessors
    
    public int CommanderPathId {
      get { return commanderPathId_; }
    }
    #endregion
    /// <summary>
    /// Writes field 1 unconditionally, matching CalcSerializedSize, which also always counts it;
    /// keeping the two in step matters because length-prefixed embedding relies on the computed
    /// size.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, commanderPathId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, commanderPathId_);

      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Two instances are equal only when their commander path ids match; GetHashCode above returns
    /// 0 for all of them, which is consistent with that.
    /// </summary>
    public override bool Equals(object obj) {
				CommanderPathFestivalContent other = obj as CommanderPathFestivalContent;
				if (other == null) return false;
      if (commanderPathId_ != other.commanderPathId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("commanderPathId", true, commanderPathId_, writer);
    }
  }
  
  /// <summary>
  /// Describes a currency shop: an id, an optional GuiDependency, a ResourceType, a purchase string
  /// and an ordered list of ResourcesPack entries. It is stored as extension field 106 of
  /// FestivalContent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrencyShopFestivalContent : pb::GeneratedMessageLite<CurrencyShopFestivalContent> {
    /// <summary>
    /// The default instance passes null for guiDependency, purchaseLid and the pack list. The
    /// constructor turns the null list into the cached empty collection, but guiDependency and
    /// purchaseLid stay null.
    /// </summary>
    private static readonly CurrencyShopFestivalContent defaultInstance = new CurrencyShopFestivalContent(0, null, global::Sh.Settings.ResourceType.MANA, null, null);    

    public const int ExtFieldNumber = 106;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CurrencyShopFestivalContent> Ext;
      
    private readonly int id_;
    private readonly global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiDependency guiDependency_;
    /// <summary>
    /// Held as a ReadOnlyCollection so callers cannot add or remove packs. The public constructor
    /// wraps the caller's list without copying it, so later changes to that list show through here.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack> resourcesPack_;
    private readonly string purchaseLid_;
    /// <summary>
    /// Initializers run before any constructor body, so MANA is the value whenever the parsing
    /// constructor finds no field 3; the public constructor overwrites it.
    /// </summary>
    private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    
    /// <summary>
    /// Even this constructor sets the empty collection, so Count can be read without a null check.
    /// </summary>
    private CurrencyShopFestivalContent() {
      resourcesPack_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack>();
    }
    
    public CurrencyShopFestivalContent(int _id, global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiDependency _guiDependency, global::Sh.Settings.ResourceType _resourceType, string _purchaseLid, scg::IList<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack> _resourcesPack) {
      id_ = _id;
      guiDependency_ = _guiDependency;
      resourceType_ = _resourceType;
      // A null list maps to the shared empty collection from ReadOnlyCollectionsCache.
      // ResourcesPackNullOrEmpty and Equals read Count directly and depend on that.
      resourcesPack_ = _resourcesPack == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack>() : new sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack>(_resourcesPack);
      purchaseLid_ = _purchaseLid;
    }
    
    /// <summary>
    /// Tags decode as (field &lt;&lt; 3) | wireType: 8 is field 1 as a varint, 18 is field 2 as a
    /// length-delimited message, 24 is field 3 as a varint enum, 34 is field 4 as a
    /// length-delimited pack (4 &lt;&lt; 3 | 2 = 34), and 42 is field 5 as a length-delimited
    /// string.
    /// </summary>
    public CurrencyShopFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 18: {
            // A second field 2 replaces the earlier GuiDependency instead of merging into it.
            guiDependency_ = input.ReadMessage(global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiDependency.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadEnum(ref resourceType_);
            break;
          }
          case 34: {
            // ReadMessageArray receives the tag it starts from, and its result replaces whatever
            // resourcesPack_ held before.
            resourcesPack_ = input.ReadMessageArray(tag, global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            input.ReadString(out purchaseLid_);
            break;
          }
        }
      }
      // Reached only when the loop ends without hitting an end-group tag. If field 4 never
      // appeared, it substitutes the shared empty collection so later Count reads work.
      if (resourcesPack_ == null) {
        resourcesPack_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack>();
      }
      input.CheckLastTagZero();
    }
    
    static CurrencyShopFestivalContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CurrencyShopFestivalContent(input, extensionRegistry);
    }

    public static CurrencyShopFestivalContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CurrencyShopFestivalContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Extension registration
    #endregion
    
    
    #region Nested types
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static class Types {
      /// <summary>
      /// Wraps a single GuiType value as field 1; the currency shop message holds it as its field
      /// 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class GuiDependency : pb::GeneratedMessageLite<GuiDependency> {
        private static readonly GuiDependency defaultInstance = new GuiDependency(global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiType.LOTTERY);    

        /// <summary>
        /// GuiType has no member with value 0, so this initializer supplies LOTTERY when parsing
        /// finds no field 1, instead of leaving an unnamed 0.
        /// </summary>
        private readonly GuiType guiType_ = global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiType.LOTTERY;

        private GuiDependency() { }
        
        public GuiDependency(global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiType _guiType) {
          guiType_ = _guiType;
        }
        
        public GuiDependency(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 8 is field 1 as a varint, read into the enum by ref.
                input.ReadEnum(ref guiType_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        static GuiDependency() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new GuiDependency(input, extensionRegistry);
        }

        public static GuiDependency DefaultInstance {
          get { return defaultInstance; }
        }

        public override GuiDependency DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        #region Extension registration
        #endregion
        
        #region Accessors
        
        public global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiType GuiType {
          get { return guiType_; }
        }
        #endregion
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // The enum is passed both as its int wire value and as the enum itself.
          output.WriteEnum(1, (int) guiType_, guiType_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // Sizing reads the GuiType property while WriteTo reads the field; both yield guiType_,
          // so the numbers agree. LOTTERY (1) costs two bytes: tag 8 and value 1.
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) GuiType);

          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        public override bool Equals(object obj) {
				GuiDependency other = obj as GuiDependency;
				if (other == null) return false;
          if (guiType_ != other.guiType_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("guiType", true, guiType_, writer);
        }
      }
			#region Enums
			/// <summary>
			/// Values start at 1. WriteTo and CalcSerializedSize cast to int, so these numbers are
			/// exactly what goes on the wire.
			/// </summary>
			public enum GuiType {
        LOTTERY = 1,
        COMMANDER_PATH = 2,
      }
      
			#endregion
      
      /// <summary>
      /// Pairs a throne number with a Resources price and an int value; ResourcesPack holds a list
      /// of these as its repeated field 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CostAndRewardPerThrone : pb::GeneratedMessageLite<CostAndRewardPerThrone> {
        private static readonly CostAndRewardPerThrone defaultInstance = new CostAndRewardPerThrone(0, null, 0);    

        private readonly int throne_;
        /// <summary>
        /// May be null, as in the default instance. A null price is left out of both WriteTo and
        /// CalcSerializedSize, which keeps the two in step.
        /// </summary>
        private readonly global::Sh.Settings.Resources price_;
        private readonly int value_;

        private CostAndRewardPerThrone() { }
        
        public CostAndRewardPerThrone(int _throne, global::Sh.Settings.Resources _price, int _value) {
          throne_ = _throne;
          price_ = _price;
          value_ = _value;
        }
        
        /// <summary>
        /// Tags 8, 18 and 24 map to fields 1, 2 and 3. When a field is absent, price_ stays null
        /// and throne_ and value_ stay 0.
        /// </summary>
        public CostAndRewardPerThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out throne_);
                break;
              }
              case 18: {
                price_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                input.ReadInt32(out value_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        static CostAndRewardPerThrone() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CostAndRewardPerThrone(input, extensionRegistry);
        }

        public static CostAndRewardPerThrone DefaultInstance {
          get { return defaultInstance; }
        }

        public override CostAndRewardPerThrone DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        #region Extension registration
        #endregion
        
        #region Accessors
        
        public int Throne {
          get { return throne_; }
        }

        public global::Sh.Settings.Resources Price {
          get { return price_; }
        }

        public int Value {
          get { return value_; }
        }
        #endregion
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (price_ != null) {
            output.WriteMessage(2, price_);
          }
          // Field 3 follows the optional field 2, so the fields stay in ascending order whether or
          // not a price is present.
          output.WriteInt32(3, value_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
          if (price_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, price_);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(3, value_);

          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        public override bool Equals(object obj) {
				CostAndRewardPerThrone other = obj as CostAndRewardPerThrone;
				if (other == null) return false;
          if (throne_ != other.throne_) return false;
          // Null-aware: two null prices match, a null price against a non-null one does not, and
          // otherwise Resources.Equals decides.
          if (price_ == null && other.price_ != null || price_ != null && !price_.Equals(other.price_)) return false;
          if (value_ != other.value_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          // The price is printed with presence true even when it is null.
          PrintField("price", true, price_, writer);
          PrintField("value", true, value_, writer);
        }
      }
      /// <summary>
      /// One pack: an id, a background rarity, an ordered list of per-throne cost and reward
      /// entries, and an advertisement flag whose presence is tracked separately.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourcesPack : pb::GeneratedMessageLite<ResourcesPack> {
        private static readonly ResourcesPack defaultInstance = new ResourcesPack(0, global::Sh.Settings.Rarity.COMMON, null, false);    

        private readonly int id_;
        /// <summary>
        /// There is no initializer, so a parse without field 2 leaves Rarity's zero value, whereas
        /// DefaultInstance sets COMMON explicitly.
        /// </summary>
        private readonly global::Sh.Settings.Rarity backgroundRare_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone> costAndReward_;
        /// <summary>
        /// Presence flag for isAdvertisement_, so an explicit false can be told apart from an unset
        /// value even though both read as false through IsAdvertisement.
        /// </summary>
        private readonly bool hasIsAdvertisement;
        private readonly bool isAdvertisement_;

        private ResourcesPack() {
          costAndReward_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone>();
        }
        
        /// <summary>
        /// Passing null for _isAdvertisement leaves the flag unset, while passing false sets it.
        /// Two packs built that way compare unequal, and only the second writes field 4.
        /// </summary>
        public ResourcesPack(int _id, global::Sh.Settings.Rarity _backgroundRare, scg::IList<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone> _costAndReward, bool? _isAdvertisement) {
          id_ = _id;
          backgroundRare_ = _backgroundRare;
          costAndReward_ = _costAndReward == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone>(_costAndReward);
          if (_isAdvertisement != null) {
            isAdvertisement_ = _isAdvertisement.Value;
            hasIsAdvertisement = true;
          }
        }
        
        public ResourcesPack(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tag 16 is field 2 as a varint: the rarity enum.
              case 16: {
                input.ReadEnum(ref backgroundRare_);
                break;
              }
              case 26: {
                costAndReward_ = input.ReadMessageArray(tag, global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone.DefaultInstance, extensionRegistry);
                break;
              }
              case 32: {
                // Presence comes from ReadBool's return value, so the flag is set only when a
                // value was actually read.
                hasIsAdvertisement = input.ReadBool(out isAdvertisement_);
                break;
              }
            }
          }
          if (costAndReward_ == null) {
            costAndReward_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone>();
          }
          input.CheckLastTagZero();
        }
        
        static ResourcesPack() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourcesPack(input, extensionRegistry);
        }

        public static ResourcesPack DefaultInstance {
          get { return defaultInstance; }
        }

        public override ResourcesPack DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        #region Extension registration
        #endregion
        
        #region Accessors
        
        public int Id {
          get { return id_; }
        }

        public global::Sh.Settings.Rarity BackgroundRare {
          get { return backgroundRare_; }
        }

        public bool CostAndRewardNullOrEmpty {
					// Reads Count directly and relies on costAndReward_ holding the cached empty
					// collection rather than null.
					get { return costAndReward_.Count == 0; } 
				}
				public sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone> CostAndRewardList {
          get { return costAndReward_; }
        }

        public bool HasIsAdvertisement {
          get { return hasIsAdvertisement; }
        }
        
        public bool IsAdvertisement {
          get { return isAdvertisement_; }
        }
        #endregion
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, id_);
          output.WriteEnum(2, (int) backgroundRare_, backgroundRare_);
          // An empty list writes nothing. When that data is parsed again, the post-loop check puts
          // the cached empty collection back.
          if (costAndReward_ != null && costAndReward_.Count > 0) {
            output.WriteMessageArray(3, costAndReward_);
          }
          if (hasIsAdvertisement) {
            output.WriteBool(4, isAdvertisement_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) BackgroundRare);
          // Each element adds its own tag, length prefix and body; an empty list adds 0.
          if (costAndReward_ != null) {
            foreach(global::Sh.Settings.CurrencyShopFestivalContent.Types.CostAndRewardPerThrone element in costAndReward_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          if (hasIsAdvertisement) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, isAdvertisement_);
          }

          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        public override bool Equals(object obj) {
				ResourcesPack other = obj as ResourcesPack;
				if (other == null) return false;
          if (id_ != other.id_) return false;
          if (backgroundRare_ != other.backgroundRare_) return false;
          // Comparing references first lets two packs that share one collection, such as the
          // cached empty one, skip the loop. Otherwise counts, then elements in order, must match,
          // so the same entries in a different order compare unequal.
          if (costAndReward_ != other.costAndReward_) {
            if (costAndReward_.Count != other.costAndReward_.Count) return false;
            for (int i = 0; i < costAndReward_.Count; ++i) {
              if (!costAndReward_[i].Equals(other.costAndReward_[i])) return false;
            }
          }
          // Unequal when only one side has the flag. When both have it, the values decide; when
          // neither has it, the stored values are ignored.
          if (hasIsAdvertisement != other.hasIsAdvertisement || hasIsAdvertisement && !isAdvertisement_.Equals(other.isAdvertisement_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("id", true, id_, writer);
          PrintField("backgroundRare", true, backgroundRare_, writer);
          PrintField("costAndReward", costAndReward_, writer);
          // Passes hasIsAdvertisement as the presence flag, so an unset flag is reported as absent
          // and not as false.
          PrintField("isAdvertisement", hasIsAdvertisement, isAdvertisement_, writer);
        }
      }
		}
    #endregion
    
    #region Accessors
    
    public int Id {
      get { return id_; }
    }

    public global::Sh.Settings.CurrencyShopFestivalContent.Types.GuiDependency GuiDependency {
      get { return guiDependency_; }
    }

    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }

    /// <summary>
    /// Reads Count directly and depends on resourcesPack_ holding the cached empty collection
    /// rather than null.
    /// </summary>
    public bool ResourcesPackNullOrEmpty {
			get { return resourcesPack_.Count == 0; } 
		}
		public sco::ReadOnlyCollection<global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack> ResourcesPackList {
      get { return resourcesPack_; }
    }

    public string PurchaseLid {
      get { return purchaseLid_; }
    }
    #endregion
    /// <summary>
    /// Fields go out in ascending order from 1 to 5. Id, resource type and the purchase string are
    /// written even at their default values, while a null GuiDependency and an empty pack list are
    /// skipped.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (guiDependency_ != null) {
        output.WriteMessage(2, guiDependency_);
      }
      output.WriteEnum(3, (int) resourceType_, resourceType_);
      if (resourcesPack_ != null && resourcesPack_.Count > 0) {
        output.WriteMessageArray(4, resourcesPack_);
      }
      output.WriteString(5, purchaseLid_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (guiDependency_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, guiDependency_);
      }
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) ResourceType);
      if (resourcesPack_ != null) {
        foreach(global::Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack element in resourcesPack_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      // Counted unconditionally, just as WriteTo writes it, so both sides treat field 5 the same
      // way.
      size += pb::CodedOutputStream.ComputeStringSize(5, purchaseLid_);

      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
				CurrencyShopFestivalContent other = obj as CurrencyShopFestivalContent;
				if (other == null) return false;
      if (id_ != other.id_) return false;
      // Same null-aware pattern as for price: both null match, and otherwise GuiDependency.Equals
      // compares the wrapped GuiType.
      if (guiDependency_ == null && other.guiDependency_ != null || guiDependency_ != null && !guiDependency_.Equals(other.guiDependency_)) return false;
      if (resourceType_ != other.resourceType_) return false;
      if (resourcesPack_ != other.resourcesPack_) {
        if (resourcesPack_.Count != other.resourcesPack_.Count) return false;
        for (int i = 0; i < resourcesPack_.Count; ++i) {
          if (!resourcesPack_[i].Equals(other.resourcesPack_[i])) return false;
        }
      }
      // The string != operator compares content, so two separately parsed strings with the same
      // text match.
      if (purchaseLid_ != other.purchaseLid_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("guiDependency", true, guiDependency_, writer);
      PrintField("resourceType", true, resourceType_, writer);
      // This list overload of PrintField takes no presence flag, unlike the single-field calls
      // around it.
      PrintField("resourcesPack", resourcesPack_, writer);
      PrintField("purchaseLid", true, purchaseLid_, writer);
    }
  }
  
  #endregion
}
#pragma warning restore 1591, 0612, 3021
#endregion
