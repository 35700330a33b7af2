/*
 * Defines immutable protobuf-lite messages that describe kinds of shop goods and how they are
 * priced, each holding only readonly fields. Every message is filled either by a constructor that
 * takes field values or by a parsing constructor that reads wire tags one at a time until the
 * stream ends. WriteTo and CalcSerializedSize apply the same field order and presence conditions,
 * so the size they report matches the bytes written. Six of the classes declare an extension field
 * number, 106 to 111, tied to ShopGood, while DurationPrice declares none. Equals compares every
 * field, treating null nested messages and unset optional values as distinct from set ones.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Message with a spell id that is always written as field 1, and an optional count in field 2
  /// whose presence is kept in hasCount rather than inferred from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalSpellGood : pb::GeneratedMessageLite<PortalSpellGood> {
    private PortalSpellGood() { }

    /// <summary>
    /// A null _count leaves hasCount false and Count at its initializer value of 1. A value such as
    /// 3 sets Count to 3 and HasCount to true, even when the value is 1.
    /// </summary>
    public PortalSpellGood(int _portalSpellId, int? _count) {
      portalSpellId_ = _portalSpellId;
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
    }

    /// <summary>
    /// Reads tags until the stream has no more. A protobuf tag is the field number shifted left
    /// three bits, combined with the wire type. Here 8 is field 1 as a varint and 16 is field 2 as
    /// a varint; any other field goes to ParseUnknownField.
    /// </summary>
    public PortalSpellGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a real field, so the stream is rejected instead of looping on bad
          // data.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message inside an enclosing group, so parsing returns and
            // leaves the rest of the stream to the outer reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out portalSpellId_);

            break;
          }
          case 16: {
            // Presence comes from the value ReadInt32 returns, so field 2 on the wire sets
            // HasCount even when it carries 1.
            hasCount = input.ReadInt32(out count_);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    /// <summary>
    /// Reads Proto.Shop.Descriptor only for its side effect. Touching that static member makes the
    /// runtime initialize the Proto.Shop type before this class is used. The comparison's result is
    /// discarded.
    /// </summary>
    static PortalSpellGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    /// <summary>
    /// Extension field number for this message on ShopGood. Ext is typed to ShopGood and this
    /// class, but it is not assigned anywhere in this class.
    /// </summary>
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.PortalSpellGood> Ext;
    
    public static PortalSpellGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PortalSpellGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Gives the default instance a way to produce a freshly parsed message of this type. Each call
    /// builds a new object.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalSpellGood(input, extensionRegistry);
    }
    
    /// <summary>
    /// Passing null leaves the default instance with HasCount false, so it writes no field 2. A
    /// parsed message with no field 2 likewise reads Count 1 and reports HasCount false.
    /// </summary>
    private static readonly PortalSpellGood defaultInstance = new PortalSpellGood(0, null);
    
    private readonly int portalSpellId_;
    public int PortalSpellId {
      get { return portalSpellId_; }
    }

    private readonly bool hasCount;

    /// <summary>
    /// Field initializers run before every constructor body. Count therefore stays 1 unless a
    /// constructor assigns it, and WriteTo and Equals ignore it while hasCount is false.
    /// </summary>
    private readonly int count_ = 1;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, matching CalcSerializedSize. A change to
    /// the hasCount condition here must also be made there, or the length reported to an enclosing
    /// message will not match the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when it is 0, so a zero spell id still takes two bytes on the
      // wire.
      output.WriteInt32(1, portalSpellId_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: spell id 300 with count 2 gives 1 tag byte plus a 2-byte varint for 300, then 1 tag
    /// byte plus 1 byte for 2, totalling 5. Without a count the total is 3. A negative int32 takes
    /// a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, portalSpellId_);
      if (hasCount) {
        serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PortalSpellGood other = obj as PortalSpellGood;
      if (other == null) return false;
      if (portalSpellId_ != other.portalSpellId_) return false;
      // A message with a count never equals one without a count. The counts themselves are
      // compared only when both sides have one.
      if (hasCount != other.hasCount || hasCount && !count_.Equals(other.count_)) return false;

      return true;
    }
    
    /// <summary>
    /// The second argument to PrintField is the presence flag, so count is printed only when
    /// hasCount is true. The id is always printed.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("portalSpellId", true, portalSpellId_, writer);
      PrintField("count", hasCount, count_, writer);
    }
  }
  
  /// <summary>
  /// Message for a reward pack, holding an int id, a reward-type enum and three strings, all
  /// written on every serialization.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomRewardGood : pb::GeneratedMessageLite<RandomRewardGood> {
    private RandomRewardGood() { }

    public RandomRewardGood(int _rewardPackId, global::Sh.Settings.Reward.Types.Type _rewardType, string _name, string _description, string _icon) {
      rewardPackId_ = _rewardPackId;
      rewardType_ = _rewardType;
      name_ = _name;
      description_ = _description;
      icon_ = _icon;
    }

    /// <summary>
    /// Tags 8 and 16 are varint fields 1 and 2. Tags 26, 34 and 42 are length-delimited fields 3, 4
    /// and 5, read as strings. If a tag repeats, the later value overwrites the earlier one.
    /// </summary>
    public RandomRewardGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out rewardPackId_);

            break;
          }
          case 16: {
            input.ReadEnum(ref rewardType_);

            break;
          }
          case 26: {
            input.ReadString(out name_);

            break;
          }
          case 34: {
            input.ReadString(out description_);

            break;
          }
          case 42: {
            input.ReadString(out icon_);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    static RandomRewardGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.RandomRewardGood> Ext;
    
    public static RandomRewardGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomRewardGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RandomRewardGood(input, extensionRegistry);
    }

    /// <summary>
    /// The default instance uses NO_REWARD with a pack id of 0 and null for all three strings.
    /// </summary>
    private static readonly RandomRewardGood defaultInstance = new RandomRewardGood(0, global::Sh.Settings.Reward.Types.Type.NO_REWARD, null, null, null);

    private readonly int rewardPackId_;
    public int RewardPackId {
      get { return rewardPackId_; }
    }
    
    private readonly global::Sh.Settings.Reward.Types.Type rewardType_;
    public global::Sh.Settings.Reward.Types.Type RewardType {
      get { return rewardType_; }
    }

    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly string description_;
    public string Description {
      get { return description_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    /// <summary>
    /// No field is guarded by a presence check. WriteEnum receives the number as an int for the
    /// wire and the enum value as well.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, rewardPackId_);
      output.WriteEnum(2, (int) rewardType_, rewardType_);
      output.WriteString(3, name_);
      output.WriteString(4, description_);
      output.WriteString(5, icon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// A string costs one tag byte, a varint length and its UTF-8 bytes. For example, "ab" costs 1
    /// + 1 + 2 = 4. A zero id with an enum value of 0 adds 2 bytes each.
    /// </summary>
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, rewardPackId_);
      serialized_size += pb::CodedOutputStream.ComputeEnumSize(2, (int) RewardType);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(4, description_);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RandomRewardGood other = obj as RandomRewardGood;
      if (other == null) return false;
      if (rewardPackId_ != other.rewardPackId_) return false;
      if (rewardType_ != other.rewardType_) return false;
      // C# string != compares contents, so equal texts match. Two nulls also match, but null and
      // "" do not.
      if (name_ != other.name_) return false;
      if (description_ != other.description_) return false;
      if (icon_ != other.icon_) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewardPackId", true, rewardPackId_, writer);
      PrintField("rewardType", true, rewardType_, writer);
      PrintField("name", true, name_, writer);
      PrintField("description", true, description_, writer);
      PrintField("icon", true, icon_, writer);
    }
  }
  
  /// <summary>
  /// Message pairing a float modifier in field 1 with a name string in field 2. Both are always
  /// written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SoulModifierGood : pb::GeneratedMessageLite<SoulModifierGood> {
    private SoulModifierGood() { }

    public SoulModifierGood(float _soulModifier, string _name) {
      soulModifier_ = _soulModifier;
      name_ = _name;
    }

    /// <summary>
    /// Tag 13 is field 1 with wire type 5, a fixed 32-bit value read as a float. Tag 18 is field 2,
    /// length-delimited.
    /// </summary>
    public SoulModifierGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          case 13: {
            input.ReadFloat(out soulModifier_);

            break;
          }
          case 18: {
            input.ReadString(out name_);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    static SoulModifierGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.SoulModifierGood> Ext;
    
    public static SoulModifierGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SoulModifierGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SoulModifierGood(input, extensionRegistry);
    }

    /// <summary>
    /// The default instance holds a modifier of 0 and a null name.
    /// </summary>
    private static readonly SoulModifierGood defaultInstance = new SoulModifierGood(0F, null);
    
    private readonly float soulModifier_;
    public float SoulModifier {
      get { return soulModifier_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, soulModifier_);
      output.WriteString(2, name_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      // A float always costs 5 bytes, one tag byte plus four fixed bytes, whatever its value.
      serialized_size += pb::CodedOutputStream.ComputeFloatSize(1, soulModifier_);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      SoulModifierGood other = obj as SoulModifierGood;
      if (other == null) return false;
      // A float compared with != treats NaN as unequal even to itself. A message holding NaN
      // therefore never Equals another message, including itself.
      if (soulModifier_ != other.soulModifier_) return false;
      if (name_ != other.name_) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("soulModifier", true, soulModifier_, writer);
      PrintField("name", true, name_, writer);
    }
  }
  
  /// <summary>
  /// Message giving an animal id with a price and an optional old price. Each price is a nested
  /// RealPurchase, and a null reference means the price is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalGood : pb::GeneratedMessageLite<AnimalGood> {
    private AnimalGood() { }

    public AnimalGood(int _animalId, global::Sh.Settings.RealPurchase _realPurchase, global::Sh.Settings.RealPurchase _oldPrice) {
      animalId_ = _animalId;
      realPurchase_ = _realPurchase;
      oldPrice_ = _oldPrice;
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. Tags 18 and 26 are fields 2 and 3, each parsed as a nested
    /// RealPurchase through its default instance.
    /// </summary>
    public AnimalGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out animalId_);

            break;
          }
          case 18: {
            // Assignment replaces any earlier value, so if field 2 appears twice only the last
            // nested message is kept.
            realPurchase_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);

            break;
          }
          case 26: {
            oldPrice_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    static AnimalGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.AnimalGood> Ext;
    
    public static AnimalGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AnimalGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AnimalGood(input, extensionRegistry);
    }

    /// <summary>
    /// Both prices are null in the default instance, so it serializes as field 1 alone.
    /// </summary>
    private static readonly AnimalGood defaultInstance = new AnimalGood(0, null, null);
    
    private readonly int animalId_;
    public int AnimalId {
      get { return animalId_; }
    }
    
    private readonly global::Sh.Settings.RealPurchase realPurchase_;
    public global::Sh.Settings.RealPurchase RealPurchase {
      get { return realPurchase_; }
    }
    
    private readonly global::Sh.Settings.RealPurchase oldPrice_;
    /// <summary>
    /// Presence is derived from the null reference, not from a separate flag. RealPurchase has no
    /// Has property, but WriteTo skips it in the same way when it is null.
    /// </summary>
    public bool HasOldPrice {
      get { return oldPrice_ != null; }
    }
    public global::Sh.Settings.RealPurchase OldPrice {
      get { return oldPrice_; }
    }
    
    /// <summary>
    /// A null price is left off the wire entirely instead of being written as an empty message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, animalId_);
      if (realPurchase_ != null) {
        output.WriteMessage(2, realPurchase_);
      }
      if (oldPrice_ != null) {
        output.WriteMessage(3, oldPrice_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, animalId_);
      if (realPurchase_ != null) {
        serialized_size += pb::CodedOutputStream.ComputeMessageSize(2, realPurchase_);
      }
      if (oldPrice_ != null) {
        serialized_size += pb::CodedOutputStream.ComputeMessageSize(3, oldPrice_);
      }
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AnimalGood other = obj as AnimalGood;
      if (other == null) return false;
      if (animalId_ != other.animalId_) return false;
      // When this side's price is null, the other side's must be null too. Otherwise the check is
      // delegated to RealPurchase.Equals with the other value.
      if (realPurchase_ == null && other.realPurchase_ != null || realPurchase_ != null && !realPurchase_.Equals(other.realPurchase_)) return false;
      if (oldPrice_ == null && other.oldPrice_ != null || oldPrice_ != null && !oldPrice_.Equals(other.oldPrice_)) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("animalId", true, animalId_, writer);
      PrintField("realPurchase", true, realPurchase_, writer);
      // realPurchase is passed a presence flag of true even when it is null, while oldPrice is
      // printed only when it is set.
      PrintField("oldPrice", oldPrice_ != null, oldPrice_, writer);
    }
  }
  
  /// <summary>
  /// Message naming a ResourceType along with an icon and title string. All three fields are always
  /// written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RelativeResourceGood : pb::GeneratedMessageLite<RelativeResourceGood> {
    private RelativeResourceGood() { }

    public RelativeResourceGood(global::Sh.Settings.ResourceType _resourceType, string _icon, string _title) {
      resourceType_ = _resourceType;
      icon_ = _icon;
      title_ = _title;
    }

    /// <summary>
    /// Tags 8, 26 and 34 map to fields 1, 3 and 4. Field number 2 is neither read nor written by
    /// this class, so it goes to ParseUnknownField if it appears.
    /// </summary>
    public RelativeResourceGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadEnum(ref resourceType_);

            break;
          }
          case 26: {
            input.ReadString(out icon_);

            break;
          }
          case 34: {
            input.ReadString(out title_);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Percentage {
        TEN = 1,
        HALF = 2,
        FULL = 3,
      }
      
    }
    #endregion
    
    static RelativeResourceGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.RelativeResourceGood> Ext;
    
    public static RelativeResourceGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RelativeResourceGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RelativeResourceGood(input, extensionRegistry);
    }

    /// <summary>
    /// Both the default instance and any parsed message without field 1 hold MANA, because the
    /// field initializer below runs before parsing.
    /// </summary>
    private static readonly RelativeResourceGood defaultInstance = new RelativeResourceGood(global::Sh.Settings.ResourceType.MANA, null, null);
    
    private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    private readonly string title_;
    public string Title {
      get { return title_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field numbers 1, 3 and 4 here must stay aligned with the tags in the parsing constructor
      // and with CalcSerializedSize.
      output.WriteEnum(1, (int) resourceType_, resourceType_);
      output.WriteString(3, icon_);
      output.WriteString(4, title_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      // Goes through the ResourceType property, which returns the same field that WriteTo uses, so
      // the computed size matches the bytes written.
      serialized_size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.ResourceType);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      serialized_size += pb::CodedOutputStream.ComputeStringSize(4, title_);
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RelativeResourceGood other = obj as RelativeResourceGood;
      if (other == null) return false;
      if (resourceType_ != other.resourceType_) return false;
      if (icon_ != other.icon_) return false;
      if (title_ != other.title_) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("resourceType", true, resourceType_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("title", true, title_, writer);
    }
  }
  
  /// <summary>
  /// Message with two int fields, a period in field 1 and a chest id in field 2, both always
  /// written as varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PeriodicChestGood : pb::GeneratedMessageLite<PeriodicChestGood> {
    private PeriodicChestGood() { }

    public PeriodicChestGood(int _period, int _chestId) {
      period_ = _period;
      chestId_ = _chestId;
    }

    public PeriodicChestGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out period_);

            break;
          }
          case 16: {
            input.ReadInt32(out chestId_);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    static PeriodicChestGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.PeriodicChestGood> Ext;
    
    public static PeriodicChestGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PeriodicChestGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PeriodicChestGood(input, extensionRegistry);
    }

    /// <summary>
    /// Both fields are 0 in the default instance, which still serializes to 4 bytes because neither
    /// field is omitted.
    /// </summary>
    private static readonly PeriodicChestGood defaultInstance = new PeriodicChestGood(0, 0);
    
    private readonly int period_;
    public int Period {
      get { return period_; }
    }
    
    private readonly int chestId_;
    public int ChestId {
      get { return chestId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, period_);
      output.WriteInt32(2, chestId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      // Example: a period of 3600 fits in a 2-byte varint because it is below 16384, giving 3
      // bytes with its tag. A chest id of 7 adds 2, for a total of 5.
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, period_);
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, chestId_);
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Both ints must match. The order of the checks does not change the result.
    /// </summary>
    public override bool Equals(object obj) {
      PeriodicChestGood other = obj as PeriodicChestGood;
      if (other == null) return false;
      if (period_ != other.period_) return false;
      if (chestId_ != other.chestId_) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("period", true, period_, writer);
      PrintField("chestId", true, chestId_, writer);
    }
  }
  
  /// <summary>
  /// Price entry holding a RealPurchase, an int duration and an optional old price. Unlike the
  /// other messages here, it has no ExtFieldNumber or Ext, so it is not tied to ShopGood in this
  /// file.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DurationPrice : pb::GeneratedMessageLite<DurationPrice> {
    private DurationPrice() { }

    public DurationPrice(global::Sh.Settings.RealPurchase _realPurchase, int _duration, global::Sh.Settings.RealPurchase _oldPrice) {
      realPurchase_ = _realPurchase;
      duration_ = _duration;
      oldPrice_ = _oldPrice;
    }

    public DurationPrice(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
#pragma warning disable 0219
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
          // Tag 10 is field 1, length-delimited, parsed as a nested RealPurchase. Tag 16 is the
          // duration varint, and tag 26 is field 3, the old price.
          case 10: {
            realPurchase_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);

            break;
          }
          case 16: {
            input.ReadInt32(out duration_);

            break;
          }
          case 26: {
            oldPrice_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);

            break;
          }
        }
      }
      input.CheckLastTagZero();
#pragma warning restore 0219
    }
    
    static DurationPrice() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    public static DurationPrice DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DurationPrice DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DurationPrice(input, extensionRegistry);
    }

    /// <summary>
    /// Both prices are null in the default instance, so it serializes only the duration field.
    /// </summary>
    private static readonly DurationPrice defaultInstance = new DurationPrice(null, 0, null);

    private readonly global::Sh.Settings.RealPurchase realPurchase_;
    public global::Sh.Settings.RealPurchase RealPurchase {
      get { return realPurchase_; }
    }
    
    private readonly int duration_;
    public int Duration {
      get { return duration_; }
    }
    
    private readonly global::Sh.Settings.RealPurchase oldPrice_;
    public bool HasOldPrice {
      get { return oldPrice_ != null; }
    }
    public global::Sh.Settings.RealPurchase OldPrice {
      get { return oldPrice_; }
    }
    
    /// <summary>
    /// realPurchase_ is written first as field 1 but only when non-null. The duration is always
    /// written, even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (realPurchase_ != null) {
        output.WriteMessage(1, realPurchase_);
      }
      output.WriteInt32(2, duration_);
      if (oldPrice_ != null) {
        output.WriteMessage(3, oldPrice_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo's null checks. A nested message costs one tag byte, a varint length and its
    /// own SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      
      int serialized_size = 0;
      if (realPurchase_ != null) {
        serialized_size += pb::CodedOutputStream.ComputeMessageSize(1, realPurchase_);
      }
      serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
      if (oldPrice_ != null) {
        serialized_size += pb::CodedOutputStream.ComputeMessageSize(3, oldPrice_);
      }
      return serialized_size;
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      DurationPrice other = obj as DurationPrice;
      if (other == null) return false;
      // The null rules match AnimalGood. Both prices must be null together, or the non-null one on
      // this side must Equals the other side's value.
      if (realPurchase_ == null && other.realPurchase_ != null || realPurchase_ != null && !realPurchase_.Equals(other.realPurchase_)) return false;
      if (duration_ != other.duration_) return false;
      if (oldPrice_ == null && other.oldPrice_ != null || oldPrice_ != null && !oldPrice_.Equals(other.oldPrice_)) return false;

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("realPurchase", true, realPurchase_, writer);
      PrintField("duration", true, duration_, writer);
      // Only oldPrice is printed conditionally. realPurchase and duration are printed with a
      // presence flag of true.
      PrintField("oldPrice", oldPrice_ != null, oldPrice_, writer);
    }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
