/*
 * Defines seven read-only protocol buffer message types for reward payloads, plus a nested
 * WeightedCount entry type. Each of the seven has an Ext extension slot on Sh.Settings.Reward,
 * under field numbers 113 to 119. Incoming bytes go through the stream constructor, which Create
 * calls: a tag loop fills the readonly fields and hands unknown tags to ParseUnknownField.
 * Outgoing, WriteTo emits fields in ascending number order, and SerializedSize recounts the bytes
 * from the same conditions on every read. Each static constructor touches Proto.Reward.Descriptor
 * before the type is first used. Values are set only in constructors and are exposed through
 * getters.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Pairs a GemstoneEntry message (field 1) with an int count (field 2). The count has no presence
  /// flag, so it is always written, zero included.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GemstoneReward : pb::GeneratedMessageLite<GemstoneReward> {
    /// <summary>
    /// Shared default value, with a null gemstone and count 0. Static field initialisers run before
    /// the static constructor body, so this instance exists before Proto.Reward.Descriptor is
    /// touched.
    /// </summary>
    private static readonly GemstoneReward defaultInstance = new GemstoneReward(null, 0);
    /// <summary>
    /// Field number under which this message sits inside a Sh.Settings.Reward when used as an
    /// extension.
    /// </summary>
    public const int ExtFieldNumber = 113;
    /// <summary>
    /// Extension descriptor linking this type to Sh.Settings.Reward; this class declares it but
    /// never assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, GemstoneReward> Ext;
    /// <summary>
    /// Touching Proto.Reward.Descriptor forces the Reward type's static initialisation before this
    /// message is used, which is where the Ext field is expected to be filled in.
    /// </summary>
    static GemstoneReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    /// <summary>
    /// Stays null when field 1 is absent, so WriteTo, CalcSerializedSize and Equals each test it
    /// for null before use.
    /// </summary>
    private readonly global::Sh.Settings.GemstoneEntry gemstone_;
    private readonly int count_;

    private GemstoneReward() { }

    public GemstoneReward(global::Sh.Settings.GemstoneEntry _gemstone, int _count) {
      gemstone_ = _gemstone;
      count_ = _count;
    }

    /// <summary>
    /// Reads fields until the stream reports no more tags or an end-group tag closes an enclosing
    /// group. Each tag packs (field number &lt;&lt; 3) | wire type, so 10 is field 1
    /// length-delimited and 16 is field 2 varint.
    /// </summary>
    public GemstoneReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid on the wire, so parsing stops with an exception instead of
          // treating it as a field.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            gemstone_ = input.ReadMessage<global::Sh.Settings.GemstoneEntry>(global::Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
            break;
          case 16:
            input.ReadInt32(out count_);
            break;
          default:
            // An end-group tag means this message was nested as a group: stop here and leave the
            // rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, including field numbers this type does not know, goes to
            // ParseUnknownField so its bytes are consumed and the loop can read the next tag.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Lets a prototype instance, such as a DefaultInstance passed to ReadMessage, build a new
    /// message parsed from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneReward(input, extensionRegistry);
    }

    public override GemstoneReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static GemstoneReward DefaultInstance {
      get { return defaultInstance; }
    }

    public global::Sh.Settings.GemstoneEntry Gemstone {
      get { return gemstone_; }
    }

    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// A null gemstone is omitted, but the count is always written; the order and conditions must
    /// match CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (gemstone_ != null) {
        output.WriteMessage(1, gemstone_);
      }
      output.WriteInt32(2, count_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits, because an enclosing message writes this size as
    /// the length prefix. Example: null gemstone and count 5 give 1 tag byte plus 1 varint byte, so
    /// 2; a negative count such as -1 takes a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (gemstone_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, gemstone_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal when both gemstones are null or equal by GemstoneEntry.Equals, and the counts match.
    /// </summary>
    public override bool Equals(object obj) {
      GemstoneReward other = obj as GemstoneReward;
      if (other == null) return false;
      if ((gemstone_ == null && other.gemstone_ != null) || (gemstone_ != null && !gemstone_.Equals(other.gemstone_))) return false;
      if (count_ != other.count_) return false;
      return true;
    }

    /// <summary>
    /// The true flag marks each field as present, so both are printed even at their default values.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstone", true, gemstone_, writer);
      PrintField("count", true, count_, writer);
    }
  }
  
  /// <summary>
  /// Wraps one CustomizeCastleItem message in field 1; a null item stands for absence and is also
  /// the default instance's state.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CastleCustomizeReward : pb::GeneratedMessageLite<CastleCustomizeReward> {
    /// <summary>
    /// Default instance with a null item, so it serialises to zero bytes.
    /// </summary>
    private static readonly CastleCustomizeReward defaultInstance = new CastleCustomizeReward((CustomizeCastleItem) null);
    public const int ExtFieldNumber = 114;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, CastleCustomizeReward> Ext;
    static CastleCustomizeReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    private readonly CustomizeCastleItem item_;

    private CastleCustomizeReward() { }

    public CastleCustomizeReward(CustomizeCastleItem _item) {
      item_ = _item;
    }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited), holding the embedded item message.
    /// </summary>
    public CastleCustomizeReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            item_ = input.ReadMessage<CustomizeCastleItem>(CustomizeCastleItem.DefaultInstance, extensionRegistry);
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CastleCustomizeReward(input, extensionRegistry);
    }

    public override CastleCustomizeReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static CastleCustomizeReward DefaultInstance {
      get { return defaultInstance; }
    }

    public CustomizeCastleItem Item {
      get { return item_; }
    }
    
    /// <summary>
    /// Writes nothing when item_ is null, so an empty message parses back to a null item.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (item_ != null) {
        output.WriteMessage(1, item_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Zero for a null item; otherwise ComputeMessageSize counts the tag, the length prefix and the
    /// item's own bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (item_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, item_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Two instances with null items are equal; otherwise equality defers to
    /// CustomizeCastleItem.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CastleCustomizeReward other = obj as CastleCustomizeReward;
      if (other == null) return false;
      if ((item_ == null && other.item_ != null) || (item_ != null && !item_.Equals(other.item_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("item", true, item_, writer);
    }
  }
  
  /// <summary>
  /// Names a spell by id (field 1, always written) with an optional count (field 2). A presence
  /// flag lets an explicit count be told apart from the fallback of 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpellReward : pb::GeneratedMessageLite<SpellReward> {
    /// <summary>
    /// Passing 1 as a value sets HasCount, so the default instance writes field 2. A message parsed
    /// without field 2 has HasCount false, so the two are not Equal even though both read Count as
    /// 1.
    /// </summary>
    private static readonly SpellReward defaultInstance = new SpellReward(0, 1);
    public const int ExtFieldNumber = 115;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, SpellReward> Ext;
    static SpellReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    private readonly int spellId_;
    /// <summary>
    /// True only when a count was given to the constructor or read from the stream. It gates
    /// writing, sizing, comparing and printing field 2.
    /// </summary>
    private readonly bool hasCount;
    /// <summary>
    /// The initialiser runs before every constructor body, the stream constructor included, so
    /// Count reads 1 whenever field 2 is absent.
    /// </summary>
    private readonly int count_ = 1;

    private SpellReward() { }

    /// <summary>
    /// A null count keeps Count at 1 with HasCount false, while any value, 1 included, sets
    /// HasCount. Example: (7, null) writes only field 1, but (7, 1) writes field 2 as well.
    /// </summary>
    public SpellReward(int _spellId, int? _count) {
      spellId_ = _spellId;
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint.
    /// </summary>
    public SpellReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out spellId_);
            break;
          case 16:
            // ReadInt32's boolean result becomes the presence flag, so HasCount follows whether
            // the read reported a value.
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpellReward(input, extensionRegistry);
    }

    public override SpellReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static SpellReward DefaultInstance {
      get { return defaultInstance; }
    }

    public int SpellId {
      get { return spellId_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // spellId_ has no presence flag and is written even when 0.
      output.WriteInt32(1, spellId_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: spell id 3 with no count is 1 tag byte plus 1 varint byte, so 2; adding count 300
    /// adds 1 tag byte and a 2-byte varint, for 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, spellId_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Counts are compared only when both sides have one, so two messages without a count are equal
    /// on spell id alone.
    /// </summary>
    public override bool Equals(object obj) {
      SpellReward other = obj as SpellReward;
      if (other == null) return false;
      if (spellId_ != other.spellId_) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("spellId", true, spellId_, writer);
      // Count is printed only when HasCount is set.
      PrintField("count", hasCount, count_, writer);
    }
  }
  
  /// <summary>
  /// Carries a single int, questPoints, in field 1. It has no presence flag, so 0 is written like
  /// any other value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DailyQuestPointsReward : pb::GeneratedMessageLite<DailyQuestPointsReward> {
    private static readonly DailyQuestPointsReward defaultInstance = new DailyQuestPointsReward(0);
    public const int ExtFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, DailyQuestPointsReward> Ext;
    static DailyQuestPointsReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    private readonly int questPoints_;

    private DailyQuestPointsReward() { }

    public DailyQuestPointsReward(int _questPoints) {
      questPoints_ = _questPoints;
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint; if it appears more than once, the last value read is kept.
    /// </summary>
    public DailyQuestPointsReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out questPoints_);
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DailyQuestPointsReward(input, extensionRegistry);
    }

    public override DailyQuestPointsReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static DailyQuestPointsReward DefaultInstance {
      get { return defaultInstance; }
    }

    public int QuestPoints {
      get { return questPoints_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, questPoints_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: 50 points take 1 tag byte and 1 varint byte, 2 in all; 200 needs a 2-byte varint,
    /// so 3 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, questPoints_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      DailyQuestPointsReward other = obj as DailyQuestPointsReward;
      if (other == null) return false;
      if (questPoints_ != other.questPoints_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("questPoints", true, questPoints_, writer);
    }
  }
  
  /// <summary>
  /// Refers to a clan gift by its int id in field 1, which is always written, 0 included.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanGiftReward : pb::GeneratedMessageLite<ClanGiftReward> {
    private static readonly ClanGiftReward defaultInstance = new ClanGiftReward(0);
    public const int ExtFieldNumber = 117;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, ClanGiftReward> Ext;
    static ClanGiftReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    private readonly int clanGiftId_;

    private ClanGiftReward() { }

    public ClanGiftReward(int _clanGiftId) {
      clanGiftId_ = _clanGiftId;
    }

    /// <summary>
    /// Tag 8 fills clanGiftId_; tag 0 throws, an end-group tag returns early, and all other tags
    /// are skipped as unknown.
    /// </summary>
    public ClanGiftReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out clanGiftId_);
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanGiftReward(input, extensionRegistry);
    }

    public override ClanGiftReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static ClanGiftReward DefaultInstance {
      get { return defaultInstance; }
    }

    public int ClanGiftId {
      get { return clanGiftId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, clanGiftId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, clanGiftId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal exactly when the ids match.
    /// </summary>
    public override bool Equals(object obj) {
      ClanGiftReward other = obj as ClanGiftReward;
      if (other == null) return false;
      if (clanGiftId_ != other.clanGiftId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanGiftId", true, clanGiftId_, writer);
    }
  }
  
  /// <summary>
  /// Like SpellReward, but with a rune id in field 1 and the same optional count in field 2, which
  /// reads 1 when absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RuneReward : pb::GeneratedMessageLite<RuneReward> {
    /// <summary>
    /// As with SpellReward, passing 1 sets HasCount, so the default instance writes field 2.
    /// </summary>
    private static readonly RuneReward defaultInstance = new RuneReward(0, 1);
    public const int ExtFieldNumber = 118;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, RuneReward> Ext;
    static RuneReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    private readonly int runeId_;
    private readonly bool hasCount;
    private readonly int count_ = 1;

    private RuneReward() { }

    /// <summary>
    /// Only a non-null count sets HasCount; (4, null) yields Count 1 with HasCount false.
    /// </summary>
    public RuneReward(int _runeId, int? _count) {
      runeId_ = _runeId;
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
    }

    public RuneReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out runeId_);
            break;
          case 16:
            // A count read here replaces the initialiser's 1, and ReadInt32's result sets the
            // presence flag.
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

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RuneReward(input, extensionRegistry);
    }

    public override RuneReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static RuneReward DefaultInstance {
      get { return defaultInstance; }
    }

    public int RuneId {
      get { return runeId_; }
    }

    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, runeId_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Field 2 is counted only when HasCount is set, matching WriteTo. Example: rune id 4 with
    /// count 2 is 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, runeId_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares rune ids first, then whether each side has a count, then the counts themselves only
    /// when both have one.
    /// </summary>
    public override bool Equals(object obj) {
      RuneReward other = obj as RuneReward;
      if (other == null) return false;
      if (runeId_ != other.runeId_) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("runeId", true, runeId_, writer);
      PrintField("count", hasCount, count_, writer);
    }
  }
  
  /// <summary>
  /// Holds a repeated list of WeightedCount messages under field 2, kept read-only and in wire
  /// order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CardPackReward : pb::GeneratedMessageLite<CardPackReward> {
    /// <summary>
    /// A null list is turned into the shared empty collection by the list constructor.
    /// </summary>
    private static readonly CardPackReward defaultInstance = new CardPackReward((scg::IList<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>) null);
    public const int ExtFieldNumber = 119;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward, CardPackReward> Ext;
    static CardPackReward() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// A single int count in field 1, always written; CardPackReward carries one of these per
      /// repeated entry.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WeightedCount : pb::GeneratedMessageLite<WeightedCount> {
        /// <summary>
        /// Default instance with count 0. It is also the prototype CardPackReward passes when
        /// reading its repeated entries.
        /// </summary>
        private static readonly WeightedCount defaultInstance = new WeightedCount(0);
        static WeightedCount() { object.ReferenceEquals(Proto.Reward.Descriptor, null); }
        
        private readonly int count_;
        
        private WeightedCount() { }
        
        public WeightedCount(int _count) {
          count_ = _count;
        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint; an end-group tag returns early so a group-encoded entry
        /// ends there.
        /// </summary>
        public WeightedCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              case 8:
                input.ReadInt32(out count_);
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
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new WeightedCount(input, extensionRegistry);
        }
        
        public override WeightedCount DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public static WeightedCount DefaultInstance {
          get { return defaultInstance; }
        }
        
        public int Count {
          get { return count_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, count_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Example: count 3 gives 2 bytes; the enclosing CardPackReward adds its own tag and length
        /// byte for each entry.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, count_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Equal when the counts match; CardPackReward.Equals calls this element by element.
        /// </summary>
        public override bool Equals(object obj) {
          WeightedCount other = obj as WeightedCount;
          if (other == null) return false;
          if (count_ != other.count_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("count", true, count_, writer);
        }
      }
      
    }
    #endregion
    
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    /// list show through CountsList.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount> counts_;
    
    /// <summary>
    /// Null becomes the cached empty collection from ReadOnlyCollectionsCache, so CountsList is
    /// non-null after this constructor.
    /// </summary>
    public CardPackReward(scg::IList<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount> _counts) {
      counts_ = _counts == null
          ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>()
          : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>(_counts);
    }
    
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, one length-delimited WeightedCount per entry.
    /// ReadMessageArray receives that tag and uses WeightedCount.DefaultInstance as the prototype.
    /// </summary>
    public CardPackReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 18:
            counts_ = input.ReadMessageArray<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>(tag, global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount.DefaultInstance, extensionRegistry);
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
      // When no tag 18 was read, falls back to the shared empty collection, as the list
      // constructor does for null.
      if (counts_ == null) {
        counts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CardPackReward(input, extensionRegistry);
    }
    
    public override CardPackReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static CardPackReward DefaultInstance {
      get { return defaultInstance; }
    }

    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount> CountsList {
      get { return counts_; }
    }
    /// <summary>
    /// True when CountsList has no entries.
    /// </summary>
    public bool CountsNullOrEmpty {
      get { return counts_.Count == 0; }
    }
    
    /// <summary>
    /// An empty list writes nothing, so it parses back as the shared empty collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (counts_ != null && counts_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>(2, counts_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each entry costs its own tag, length prefix and body. Example: counts 3 and 200 give (1 + 1
    /// + 2) + (1 + 1 + 3) = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (counts_ != null) {
        foreach (global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount element in counts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The same collection object, such as both sides holding the shared empty one, is equal
    /// without looking inside. Otherwise the lists must match in length and then element by element
    /// in order.
    /// </summary>
    public override bool Equals(object obj) {
      CardPackReward other = obj as CardPackReward;
      if (other == null) return false;
      if (!object.ReferenceEquals(counts_, other.counts_)) {
        if(counts_.Count != other.counts_.Count) return false;
        for (int ix=0; ix < counts_.Count; ix++) {
          if(!counts_[ix].Equals(other.counts_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The generic PrintField overload prints every element of the repeated field.
      PrintField<global::Sh.ServerInteraction.CardPackReward.Types.WeightedCount>("counts", counts_, writer);
    }
  }
  
}
