/*
 * Defines immutable protobuf-lite settings messages for coop points and their wire encoding. It
 * also defines the holder that binds five typed payload messages to CoopPointContent as extensions
 * with field numbers 100 to 104. Each message parses itself in a constructor that loops over tags,
 * writes itself field by field in number order, and exposes its fields only through read-only
 * properties, so an instance does not change after construction. CoopBattlePointContent carries a
 * list of RewardPerThroneRoomGrade entries, each holding Reward messages and up to two
 * ChancedChestId entries. Every message class here touches the holder's Descriptor so that the Ext
 * fields are assigned before they are used, and RegisterAllExtensions fills the registry passed to
 * the parsing constructors.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings.Proto
{

  /// <summary>
  /// Holder for the extension definitions. Its static constructor runs once, the first time any
  /// static member is touched (Descriptor or RegisterAllExtensions), and that run is what assigns
  /// every Ext field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CoopPointContent {
    /// <summary>
    /// Stays null and its value is never used; the message classes read it only so that the runtime
    /// runs this class's static constructor first.
    /// </summary>
    internal static readonly object Descriptor;

    static CoopPointContent() {
      Descriptor = null;
      // Each definition ties a payload type to CoopPointContent as its container: the extension
      // name, the container's default instance, the payload's default instance as prototype, the
      // field number and the Message field type. CoopBattlePointContent gets 100, and the others
      // follow with 101 to 104, so each number must stay unique among CoopPointContent's
      // extensions and clear of its fields 1 to 5.
      CoopBattlePointContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopBattlePointContent>(
          "Sh.Settings.CoopBattlePointContent.ext",
          global::Sh.Settings.CoopPointContent.DefaultInstance,
          null,
          global::Sh.Settings.CoopBattlePointContent.DefaultInstance,
          null,
          100,
          pbd::FieldType.Message);
      CoopShopPointContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopShopPointContent>(
          "Sh.Settings.CoopShopPointContent.ext",
          global::Sh.Settings.CoopPointContent.DefaultInstance,
          null,
          global::Sh.Settings.CoopShopPointContent.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      CoopExchangeSoulsPointContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopExchangeSoulsPointContent>(
          "Sh.Settings.CoopExchangeSoulsPointContent.ext",
          global::Sh.Settings.CoopPointContent.DefaultInstance,
          null,
          global::Sh.Settings.CoopExchangeSoulsPointContent.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      CoopSelfCopyBattlePointContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopSelfCopyBattlePointContent>(
          "Sh.Settings.CoopSelfCopyBattlePointContent.ext",
          global::Sh.Settings.CoopPointContent.DefaultInstance,
          null,
          global::Sh.Settings.CoopSelfCopyBattlePointContent.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      CoopRandomEventPointContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopRandomEventPointContent>(
          "Sh.Settings.CoopRandomEventPointContent.ext",
          global::Sh.Settings.CoopPointContent.DefaultInstance,
          null,
          global::Sh.Settings.CoopRandomEventPointContent.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
    }
    /// <summary>
    /// Calling this static method triggers the static constructor first, so the five Ext values it
    /// adds are already assigned. The filled registry is what callers hand to the parsing
    /// constructors, which pass it on to ParseUnknownField for tags such as fields 100 to 104.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.CoopBattlePointContent.Ext);
      registry.Add(global::Sh.Settings.CoopShopPointContent.Ext);
      registry.Add(global::Sh.Settings.CoopExchangeSoulsPointContent.Ext);
      registry.Add(global::Sh.Settings.CoopSelfCopyBattlePointContent.Ext);
      registry.Add(global::Sh.Settings.CoopRandomEventPointContent.Ext);
    }
  }

}

namespace Sh.Settings
{

  #region Messages
  /// <summary>
  /// Common record for one coop point: numeric id, point type, description, title and icon. As an
  /// extendable message it can also carry one or more of the typed payloads registered above.
  /// Fields are readonly and set only by the constructors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointContent : pb::ExtendableMessageLite<CoopPointContent> {
    /// <summary>
    /// Id 0, type COOP_BATTLE and three null strings; this instance is the container prototype
    /// handed to every extension definition.
    /// </summary>
    private static readonly CoopPointContent defaultInstance = new CoopPointContent(0, global::Sh.Settings.CoopPointType.COOP_BATTLE, null, null, null);

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    /// <summary>
    /// Initialised to COOP_BATTLE, so a parsed message without field 2 keeps this value, because
    /// the parsing constructor assigns it only when tag 16 appears.
    /// </summary>
    private readonly global::Sh.Settings.CoopPointType type_ = global::Sh.Settings.CoopPointType.COOP_BATTLE;
    public global::Sh.Settings.CoopPointType Type {
      get { return type_; }
    }

    private readonly string description_;
    public string Description {
      get { return description_; }
    }

    private readonly string title_;
    public string Title {
      get { return title_; }
    }

    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }

    private CoopPointContent() { }
    /// <summary>
    /// Parameters come in the order id, type, icon, description, title, which differs from the wire
    /// numbering (description 3, title 4, icon 5). Positional callers must follow the parameter
    /// order, not the field numbers.
    /// </summary>
    public CoopPointContent(int _id, global::Sh.Settings.CoopPointType _type, string _icon, string _description, string _title) {
      id_ = _id;
      type_ = _type;
      description_ = _description;
      title_ = _title;
      icon_ = _icon;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointContent(input, extensionRegistry);
    }

    /// <summary>
    /// Reads tags until ReadTag reports no more input. A tag is the field number shifted left three
    /// bits plus the wire type, so 8 is field 1 varint, 16 is field 2 varint, and 26, 34 and 42 are
    /// fields 3, 4 and 5 length-delimited. A field that appears twice keeps the later value.
    /// </summary>
    public CoopPointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 cannot carry a valid field number, so it is rejected as corrupt input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was embedded as a group, so parsing stops
            // here rather than reading into the enclosing data.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Every other tag, including those for extension numbers 100 to 104, goes to
            // ParseUnknownField together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum<global::Sh.Settings.CoopPointType>(ref type_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
          case 34: {
            input.ReadString(out title_);
            break;
          }
          case 42: {
            input.ReadString(out icon_);
            break;
          }
        }
      }

      input.CheckLastTagZero();

    }

    /// <summary>
    /// Reading the holder's Descriptor forces its static constructor to run, so the Ext fields
    /// exist before this type is used; the comparison result is discarded.
    /// </summary>
    static CoopPointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }
    public static CoopPointContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopPointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Create ParsedLite
    /// <summary>
    /// Adds the encoded size of all five fields, whether or not they hold default values, plus
    /// ExtensionsSerializedSize. For id 5, ComputeInt32Size gives 1 tag byte plus 1 varint byte,
    /// which is 2. A negative id is sign-extended to a 10-byte varint, so id -1 gives 11. A
    /// two-character ASCII description costs 1 tag + 1 length + 2 = 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
          size += pb::CodedOutputStream.ComputeStringSize(3, description_);
          size += pb::CodedOutputStream.ComputeStringSize(4, title_);
          size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
          size += ExtensionsSerializedSize;
      return size;
    }
    #endregion

    /// <summary>
    /// Writes fields 1 to 5 in number order, the same set CalcSerializedSize counts. WriteUntil
    /// with 536870912, one above the largest field number protobuf allows, then covers every set
    /// extension.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is created before the regular fields and used after them, so
      // extensions always follow field 5 in the output.
      ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteString(3, description_);
      output.WriteString(4, title_);
      output.WriteString(5, icon_);
      extensionWriter.WriteUntil(536870912, output);
    }

    /// <summary>
    /// Recomputed from the fields on every read.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #region Create ParsedLite
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Compares id and type, then the three strings with C# string equality, which compares by
    /// value and treats two nulls as equal. Only when all of those match is the base class
    /// comparison consulted.
    /// </summary>
    public override bool Equals(object obj) {
      CoopPointContent other = obj as CoopPointContent;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      if (description_ != other.description_) return false;
      if (title_ != other.title_) return false;
      if (icon_ != other.icon_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    #endregion

    #region Create Writer
    /// <summary>
    /// Prints the five fields in wire order with presence passed as true, then lets the base class
    /// append its own output.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("description", true, description_, writer);
      PrintField("title", true, title_, writer);
      PrintField("icon", true, icon_, writer);
      base.PrintTo(writer);
    }
    #endregion
  }
  #endregion
  /// <summary>
  /// Payload registered as extension 100 of CoopPointContent, holding a list of
  /// RewardPerThroneRoomGrade entries kept in wire order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopBattlePointContent : pb::GeneratedMessageLite<CoopBattlePointContent> {
    /// <summary>
    /// Passes a null list, which the constructor replaces with the cached read-only collection.
    /// </summary>
    private static readonly CoopBattlePointContent defaultInstance = new CoopBattlePointContent((scg::IList<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>) null);

    /// <summary>
    /// Must match the number 100 given to Ext in the holder's static constructor.
    /// </summary>
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Not set in this class. The holder's static constructor assigns it, and it stays null until
    /// that constructor has run.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.CoopPointContent, global::Sh.Settings.CoopBattlePointContent> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>();
    /// <summary>
    /// Reads only Count because both constructors replace a null list before storing it.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade> RewardsList {
      get { return rewards_; }
    }

    public CoopBattlePointContent(scg::IList<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade> _rewards) {
      // ReadOnlyCollection wraps the given list rather than copying it. A null argument is
      // replaced with the collection from ReadOnlyCollectionsCache.Get.
      if (_rewards != null) rewards_ = new pbc::ReadOnlyCollection<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>(_rewards); else rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopBattlePointContent(input, extensionRegistry);
    }

    /// <summary>
    /// Only tag 26 (field 3, length-delimited) is recognised. ReadMessageArray receives that tag
    /// and the element prototype, and the collection it returns replaces rewards_.
    /// </summary>
    public CoopBattlePointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 26: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>(tag, global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Keeps rewards_ non-null so RewardsList and the size and write methods can read Count
      // directly.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>();
      }
      input.CheckLastTagZero();

    }

    static CoopBattlePointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }

    public static CoopBattlePointContent DefaultInstance {
      get { return defaultInstance; }
    }

    public override CoopBattlePointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Create ParsedLite
    /// <summary>
    /// Each entry counts as its own field-3 record: tag byte, length varint and the entry's bytes.
    /// An empty list adds nothing, so a message without rewards has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
        if (rewards_.Count > 0)  foreach (global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade element in rewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      return size;
    }
    #endregion

    /// <summary>
    /// Writes nothing for an empty list, matching the zero size computed above.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.CoopBattlePointContent.Types.RewardPerThroneRoomGrade>(3, rewards_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #region Create ParsedLite
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Lists match only with equal counts and pairwise-equal entries at the same positions, so the
    /// same entries in a different order make the messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CoopBattlePointContent other = obj as CoopBattlePointContent;
      if (other == null) return false;
      if (rewards_.Count != other.rewards_.Count) return false;
      for (int ix=0; ix < rewards_.Count; ix++) {
        if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
      return true;
    }

    #endregion

    #region Create Writer
    /// <summary>
    /// All entries are printed under the single name rewards.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
    }
    #endregion

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs a chest id with a float chance. RewardPerThroneRoomGrade uses it for its two
      /// optional chest fields, and no range is enforced on chance here.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ChancedChestId : pb::GeneratedMessageLite<ChancedChestId> {
        private static readonly ChancedChestId defaultInstance = new ChancedChestId(0, 0F);

        private readonly int chestId_;
        public int ChestId {
          get { return chestId_; }
        }

        private readonly float chance_;
        public float Chance {
          get { return chance_; }
        }

        private ChancedChestId() { }
        public ChancedChestId(int _chestId, float _chance) {
          chestId_ = _chestId;
          chance_ = _chance;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ChancedChestId(input, extensionRegistry);
        }

        /// <summary>
        /// Tag 8 is field 1 varint. Tag 21 is field 2 with wire type 5 (2&lt;&lt;3|5), a fixed
        /// 32-bit value, which is how a float is encoded.
        /// </summary>
        public ChancedChestId(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out chestId_);
                break;
              }
              case 21: {
                input.ReadFloat(out chance_);
                break;
              }
            }
          }

          input.CheckLastTagZero();

        }

        static ChancedChestId() {
          object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
        }
        public static ChancedChestId DefaultInstance {
          get { return defaultInstance; }
        }

        public override ChancedChestId DefaultInstanceForType {
          get { return DefaultInstance; }
        }

      #region Create ParsedLite
        /// <summary>
        /// Field 2 always costs 5 bytes, a tag byte plus four float bytes. Field 1 costs a tag byte
        /// plus its varint, so chestId 300 gives 3 and the total is 8.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
              size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);
              size += pb::CodedOutputStream.ComputeFloatSize(2, chance_);
          return size;
        }
        #endregion

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, chestId_);
          output.WriteFloat(2, chance_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        #region Create ParsedLite
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          ChancedChestId other = obj as ChancedChestId;
          if (other == null) return false;
          if (chestId_ != other.chestId_) return false;
          // Float comparison: a NaN chance makes an instance unequal even to itself, while 0 and
          // -0 compare equal.
          if (chance_ != other.chance_) return false;
          return true;
        }

        #endregion

        #region Create Writer
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("chestId", true, chestId_, writer);
          PrintField("chance", true, chance_, writer);
        }
        #endregion
      }
      /// <summary>
      /// Reward settings for one throne value: a list of guaranteed rewards plus two optional
      /// chance-based chests, where an absent chest is null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RewardPerThroneRoomGrade : pb::GeneratedMessageLite<RewardPerThroneRoomGrade> {
        private static readonly RewardPerThroneRoomGrade defaultInstance = new RewardPerThroneRoomGrade(0, null, null, null);

        private readonly int throne_;
        public int Throne {
          get { return throne_; }
        }

        /// <summary>
        /// Not left null by either constructor, both of which fall back to
        /// ReadOnlyCollectionsCache.Get.
        /// </summary>
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> guaranteedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
        public bool GuaranteedRewardsNullOrEmpty {
          get { return guaranteedRewards_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> GuaranteedRewardsList {
          get { return guaranteedRewards_; }
        }

        private readonly global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId additionalChest_;
        /// <summary>
        /// Presence is null-ness: field 3 counts as set only when a ChancedChestId was passed in or
        /// parsed.
        /// </summary>
        public bool HasAdditionalChest {
          get { return additionalChest_ != null; }
        }
        public global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId AdditionalChest {
          get { return additionalChest_; }
        }

        private readonly global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId chestForTorch_;
        public bool HasChestForTorch {
          get { return chestForTorch_ != null; }
        }
        public global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId ChestForTorch {
          get { return chestForTorch_; }
        }

        private RewardPerThroneRoomGrade() { }
        /// <summary>
        /// Either chest argument may be null to leave that optional field unset.
        /// </summary>
        public RewardPerThroneRoomGrade(int _throne, scg::IList<global::Sh.Settings.Reward> _guaranteedRewards, global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId _additionalChest, global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId _chestForTorch) {
          throne_ = _throne;
          if (_guaranteedRewards != null) guaranteedRewards_ = new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_guaranteedRewards); else guaranteedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          additionalChest_ = _additionalChest;
          chestForTorch_ = _chestForTorch;
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RewardPerThroneRoomGrade(input, extensionRegistry);
        }

        /// <summary>
        /// Tags 8, 18, 26 and 34 map to fields 1 to 4. Tag 18 is field 2 length-delimited
        /// (2&lt;&lt;3|2), and 26 and 34 carry the chests as embedded messages. A repeated chest
        /// tag assigns a new value over the earlier one.
        /// </summary>
        public RewardPerThroneRoomGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Field 2 holds Reward messages, and the returned collection replaces the list
                // read so far.
                guaranteedRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                additionalChest_ = input.ReadMessage<global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId>(global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                chestForTorch_ = input.ReadMessage<global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId>(global::Sh.Settings.CoopBattlePointContent.Types.ChancedChestId.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          if (guaranteedRewards_ == null) {
            guaranteedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          }
          input.CheckLastTagZero();

        }

        static RewardPerThroneRoomGrade() {
          object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
        }
        public static RewardPerThroneRoomGrade DefaultInstance {
          get { return defaultInstance; }
        }

        public override RewardPerThroneRoomGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }

      #region Create ParsedLite
        /// <summary>
        /// Throne is always counted, the list adds one field-2 record per Reward, and each chest
        /// adds a field only when it is non-null. For throne 3 with no rewards and no chests the
        /// size is 2.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
              size += pb::CodedOutputStream.ComputeInt32Size(1, throne_);
        if (guaranteedRewards_.Count > 0)  foreach (global::Sh.Settings.Reward element in guaranteedRewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
              if (additionalChest_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, additionalChest_);
              }
              if (chestForTorch_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(4, chestForTorch_);
              }
          return size;
        }
        #endregion

        /// <summary>
        /// Same order and same conditions as CalcSerializedSize, so the written bytes match
        /// SerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, throne_);
          if (guaranteedRewards_.Count > 0) {
            output.WriteMessageArray<global::Sh.Settings.Reward>(2, guaranteedRewards_);
          }
          if (additionalChest_ != null) {
            output.WriteMessage(3, additionalChest_);
          }
          if (chestForTorch_ != null) {
            output.WriteMessage(4, chestForTorch_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        #region Create ParsedLite
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        /// <summary>
        /// A null chest matches only a null chest. A non-null chest defers to
        /// ChancedChestId.Equals, which returns false for a null argument.
        /// </summary>
        public override bool Equals(object obj) {
          RewardPerThroneRoomGrade other = obj as RewardPerThroneRoomGrade;
          if (other == null) return false;
          if (throne_ != other.throne_) return false;
          if (guaranteedRewards_.Count != other.guaranteedRewards_.Count) return false;
          for (int ix=0; ix < guaranteedRewards_.Count; ix++) {
            if (!guaranteedRewards_[ix].Equals(other.guaranteedRewards_[ix])) return false;
          }
          if (additionalChest_ == null && other.additionalChest_ != null) return false;
          if (additionalChest_ != null && !additionalChest_.Equals(other.additionalChest_)) return false;
          if (chestForTorch_ == null && other.chestForTorch_ != null) return false;
          if (chestForTorch_ != null && !chestForTorch_.Equals(other.chestForTorch_)) return false;
          return true;
        }

        #endregion

        #region Create Writer
        /// <summary>
        /// The chest fields pass their null check as the presence flag, so unset chests are
        /// reported as absent, while throne is always reported.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throne", true, throne_, writer);
          PrintField("guaranteedRewards", guaranteedRewards_, writer);
          PrintField("additionalChest", additionalChest_ != null, additionalChest_, writer);
          PrintField("chestForTorch", chestForTorch_ != null, chestForTorch_, writer);
        }
        #endregion
      }
    }
    #endregion
  }

}
