/*
 * Holds one immutable equipment settings record and converts it to and from the protocol buffer
 * wire format. Instances come from the value constructor, from the stream constructor (reached
 * through Create), or are the shared default instance. All fields are readonly. An optional scalar
 * pairs its value with a has flag, while an optional message counts as present when its reference
 * is non-null. The parser, WriteTo, CalcSerializedSize, Equals and PrintTo walk the same fields in
 * field-number order, so a new field has to be added to all five together.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Equipment : pb::GeneratedMessageLite<Equipment> {
    /// <summary>
    /// Only sets restrictions_, to the shared empty read-only list, so that RestrictionsList and
    /// RestrictionsNullOrEmpty have a list to work on. Every other field keeps its initializer, so
    /// maxUnitStackSize_ stays 1.
    /// </summary>
    private Equipment() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }

    /// <summary>
    /// Builds a record from plain values. A null nullable scalar leaves both its has flag and its
    /// value at their defaults. A null message argument (parameters, power, sellPrice) means the
    /// field is absent. sellPrice is the only argument that may be left out.
    /// </summary>
    public Equipment(int _id, global::Sh.Settings.EquipmentType _type, global::Sh.Settings.Rarity _rarity, string _tierTag, scg::IList<global::Sh.Settings.Restriction> _restrictions, int? _maxUnitStackSize, global::Sh.Settings.EquipmentParameters _parameters, int? _sortIndex, bool? _battleEquipment, global::Sh.Settings.BattleClassType? _battleClass, global::Sh.Settings.IntRange _power, int? _viewId, int? _gemstoneSlotGenerationRuleId, global::Sh.Settings.Resources _sellPrice = null) {
      sellPrice_ = _sellPrice;
      this.id_ = _id;
      this.type_ = _type;
      this.rarity_ = _rarity;
      this.tierTag_ = _tierTag;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this instance. A null list becomes the shared empty list.
      this.restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      // For example, _maxUnitStackSize = 5 stores 5 and sets the flag. Null leaves the flag false
      // and the value at its initializer of 1.
      if (_maxUnitStackSize != null) {
        this.maxUnitStackSize_ = _maxUnitStackSize.Value;
        hasMaxUnitStackSize = true;
      }
      this.parameters_ = _parameters;
      if (_sortIndex != null) {
        this.sortIndex_ = _sortIndex.Value;
        hasSortIndex = true;
      }
      if (_battleEquipment != null) {
        this.battleEquipment_ = _battleEquipment.Value;
        hasBattleEquipment = true;
      }
      if (_battleClass != null) {
        this.battleClass_ = _battleClass.Value;
        hasBattleClass = true;
      }
      this.power_ = _power;
      if (_viewId != null) {
        this.viewId_ = _viewId.Value;
        hasViewId = true;
      }
      if (_gemstoneSlotGenerationRuleId != null) {
        this.gemstoneSlotGenerationRuleId_ = _gemstoneSlotGenerationRuleId.Value;
        hasGemstoneSlotGenerationRuleId = true;
      }
    }

    /// <summary>
    /// Reads tag after tag and fills the matching readonly field through out or ref. A field that
    /// occurs more than once takes the last value read, because each case simply assigns.
    /// </summary>
    public Equipment(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid field key, so the stream is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. It returns straight away and skips the
            // restrictions fill-in that follows the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();

              return;
            }

            // Unrecognised tags are handed to ParseUnknownField rather than rejected, so data with
            // extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A case value is the field number shifted left by three, ORed with the wire type. For
          // example, 8 = 1<<3 | 0 is field 1 as a varint, and 272 = 34<<3 | 0 is field 34.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum<global::Sh.Settings.EquipmentType>(ref type_);
            break;
          }
          case 24: {
            input.ReadEnum<global::Sh.Settings.Rarity>(ref rarity_);
            break;
          }
          // 34 = 4<<3 | 2, meaning field 4 is length-delimited.
          case 34: {
            input.ReadString(out tierTag_);
            break;
          }
          // 82 = 10<<3 | 2. The repeated restrictions field is read through ReadMessageArray, and
          // its result replaces restrictions_.
          case 82: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 120: {
            // The has flag takes the read call's return value, so a failed read leaves the field
            // marked absent.
            hasMaxUnitStackSize = input.ReadInt32(out maxUnitStackSize_);
            break;
          }
          case 146: {
            parameters_ = input.ReadMessage<global::Sh.Settings.EquipmentParameters>(global::Sh.Settings.EquipmentParameters.DefaultInstance, extensionRegistry);
            break;
          }
          case 232: {
            hasSortIndex = input.ReadInt32(out sortIndex_);
            break;
          }
          case 240: {
            hasBattleEquipment = input.ReadBool(out battleEquipment_);
            break;
          }
          case 248: {
            // Unlike the other scalars, the flag is set only when ReadEnum returns true and is
            // otherwise left untouched.
            if (input.ReadEnum<global::Sh.Settings.BattleClassType>(ref battleClass_)) {
              hasBattleClass = true;
            }
            break;
          }
          case 258: {
            power_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 264: {
            hasViewId = input.ReadInt32(out viewId_);
            break;
          }
          case 272: {
            hasGemstoneSlotGenerationRuleId = input.ReadInt32(out gemstoneSlotGenerationRuleId_);
            break;
          }
          // Field 35, a message: what the equipment sells for.
          case 282: {
            sellPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // When the loop ends normally with no field-10 entries, restrictions_ gets the shared empty
      // list instead of staying null.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// All optional scalars are passed non-null here, so the default instance reports them as
    /// present: stack size 1, zero ids and indexes, false, and the unknown battle class. tierTag,
    /// restrictions, parameters, power and sellPrice are left null.
    /// </summary>
    private static readonly Equipment defaultInstance = new Equipment(0, global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, global::Sh.Settings.Rarity.COMMON, null, null, 1, null, 0, false, global::Sh.Settings.BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, null, 0, 0);

    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new Equipment(input, extensionRegistry);
    }

    static Equipment() {
      // Reading Item.Descriptor makes Item's type initializer run before Equipment is used. The
      // comparison result is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }

    public static Equipment DefaultInstance {
      get { return defaultInstance; }
    }

    public override Equipment DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    private readonly global::Sh.Settings.EquipmentType type_;
    public global::Sh.Settings.EquipmentType Type {
      get { return type_; }
    }

    private readonly global::Sh.Settings.Rarity rarity_;
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    private readonly string tierTag_;
    public string TierTag {
      get { return tierTag_; }
    }

    /// <summary>
    /// Reads Count without a null check, so it depends on restrictions_ having been given a list on
    /// the construction path used.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }

    private readonly bool hasMaxUnitStackSize;
    /// <summary>
    /// Gives 1 as the stack size whenever field 15 is not supplied, while HasMaxUnitStackSize stays
    /// false.
    /// </summary>
    private readonly int maxUnitStackSize_ = 1;
    public bool HasMaxUnitStackSize {
      get { return hasMaxUnitStackSize; }
    }
    public int MaxUnitStackSize {
      get { return maxUnitStackSize_; }
    }

    public bool HasParameters {
      get { return parameters_ != null; }
    }
    private readonly global::Sh.Settings.EquipmentParameters parameters_;
    public global::Sh.Settings.EquipmentParameters Parameters {
      get { return parameters_; }
    }

    private readonly bool hasSortIndex;
    private readonly int sortIndex_;
    public bool HasSortIndex {
      get { return hasSortIndex; }
    }
    public int SortIndex {
      get { return sortIndex_; }
    }

    private readonly bool hasBattleEquipment;
    private readonly bool battleEquipment_;
    public bool HasBattleEquipment {
      get { return hasBattleEquipment; }
    }
    public bool BattleEquipment {
      get { return battleEquipment_; }
    }

    private readonly bool hasBattleClass;
    private readonly global::Sh.Settings.BattleClassType battleClass_;
    public bool HasBattleClass {
      get { return hasBattleClass; }
    }
    public global::Sh.Settings.BattleClassType BattleClass {
      get { return battleClass_; }
    }

    public bool HasPower {
      get { return power_ != null; }
    }
    private readonly global::Sh.Settings.IntRange power_;
    public global::Sh.Settings.IntRange Power {
      get { return power_; }
    }

    private readonly bool hasViewId;
    private readonly int viewId_;
    public bool HasViewId {
      get { return hasViewId; }
    }
    public int ViewId {
      get { return viewId_; }
    }

    private readonly bool hasGemstoneSlotGenerationRuleId;
    private readonly int gemstoneSlotGenerationRuleId_;
    public bool HasGemstoneSlotGenerationRuleId {
      get { return hasGemstoneSlotGenerationRuleId; }
    }
    public int GemstoneSlotGenerationRuleId {
      get { return gemstoneSlotGenerationRuleId_; }
    }

    private readonly global::Sh.Settings.Resources sellPrice_;
    public bool HasSellPrice {
      get { return sellPrice_ != null; }
    }
    public global::Sh.Settings.Resources SellPrice {
      get { return sellPrice_; }
    }

    /// <summary>
    /// Fields 1–4 are always written, even when they hold default values. Each later field is
    /// written only when its has flag is set or its message reference is non-null, in ascending
    /// field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteEnum(3, (int) rarity_, rarity_);
      output.WriteString(4, tierTag_);
      // An empty restrictions list writes nothing, so it reads back as the shared empty list.
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(10, restrictions_);
      }
      if (hasMaxUnitStackSize) {
        output.WriteInt32(15, maxUnitStackSize_);
      }
      if (parameters_ != null) {
        output.WriteMessage(18, Parameters);
      }
      if (hasSortIndex) {
        output.WriteInt32(29, sortIndex_);
      }
      if (hasBattleEquipment) {
        output.WriteBool(30, battleEquipment_);
      }
      if (hasBattleClass) {
        output.WriteEnum(31, (int) battleClass_, battleClass_);
      }
      if (power_ != null) {
        output.WriteMessage(32, Power);
      }
      if (hasViewId) {
        output.WriteInt32(33, viewId_);
      }
      if (hasGemstoneSlotGenerationRuleId) {
        output.WriteInt32(34, gemstoneSlotGenerationRuleId_);
      }
      if (sellPrice_ != null) {
        output.WriteMessage(35, sellPrice_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds up the encoded bytes per field under the same presence rules as WriteTo, and must stay
    /// in step with it. For example, Id = 5 costs 1 tag byte plus 1 varint byte, which is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Rarity);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, TierTag);
      }
      if (restrictions_ != null) {
        // Each restriction adds its own tag, length prefix and body. An empty list adds 0.
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      if (hasMaxUnitStackSize) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, MaxUnitStackSize);
      }
      if (Parameters != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, Parameters);
      }
      if (hasSortIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(29, SortIndex);
      }
      if (hasBattleEquipment) {
        size += pb::CodedOutputStream.ComputeBoolSize(30, BattleEquipment);
      }
      if (hasBattleClass) {
        size += pb::CodedOutputStream.ComputeEnumSize(31, (int) BattleClass);
      }
      if (Power != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, Power);
      }
      if (hasViewId) {
        size += pb::CodedOutputStream.ComputeInt32Size(33, ViewId);
      }
      if (hasGemstoneSlotGenerationRuleId) {
        size += pb::CodedOutputStream.ComputeInt32Size(34, GemstoneSlotGenerationRuleId);
      }
      if (sellPrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, sellPrice_);
      }
      return size;
    }

    /// <summary>
    /// Returns the same value for every instance, which matches Equals for any set of fields.
    /// Hash-based collections therefore fall back on Equals for every lookup.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field and returns false at the first difference. For scalars, the has
    /// flags must match as well, so an unset field and an explicitly set default count as
    /// different.
    /// </summary>
    public override bool Equals(object obj) {
      Equipment other = obj as Equipment;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      if (rarity_ != other.rarity_) return false;
      if (tierTag_ != other.tierTag_) return false;
      // When both instances share the same list object, the element-by-element loop is skipped.
      // Otherwise counts and elements are compared in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix=0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      // Values are compared only when both flags are set. Two unset fields are equal even if their
      // stored values differ.
      if (hasMaxUnitStackSize != other.hasMaxUnitStackSize || (hasMaxUnitStackSize && !maxUnitStackSize_.Equals(other.maxUnitStackSize_))) return false;
      if ((parameters_ == null && other.parameters_ != null) || (parameters_ != null && !parameters_.Equals(other.parameters_))) return false;
      if (hasSortIndex != other.hasSortIndex || (hasSortIndex && !sortIndex_.Equals(other.sortIndex_))) return false;
      if (hasBattleEquipment != other.hasBattleEquipment || (hasBattleEquipment && !battleEquipment_.Equals(other.battleEquipment_))) return false;
      if (hasBattleClass != other.hasBattleClass || (hasBattleClass && !battleClass_.Equals(other.battleClass_))) return false;
      if ((power_ == null && other.power_ != null) || (power_ != null && !power_.Equals(other.power_))) return false;
      if (hasViewId != other.hasViewId || (hasViewId && !viewId_.Equals(other.viewId_))) return false;
      if (hasGemstoneSlotGenerationRuleId != other.hasGemstoneSlotGenerationRuleId || (hasGemstoneSlotGenerationRuleId && !gemstoneSlotGenerationRuleId_.Equals(other.gemstoneSlotGenerationRuleId_))) return false;
      // The static object.Equals treats two nulls as equal and one null as unequal. Otherwise it
      // defers to sellPrice_'s own Equals.
      if (!object.Equals(sellPrice_, other.sellPrice_)) return false;
      return true;
    }

    /// <summary>
    /// Passes true for the four always-written fields. Each optional field passes its has flag or a
    /// non-null check, which PrintField presumably uses to decide whether to print it.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("rarity", true, rarity_, writer);
      PrintField("tierTag", true, tierTag_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("maxUnitStackSize", hasMaxUnitStackSize, maxUnitStackSize_, writer);
      PrintField("parameters", parameters_ != null, parameters_, writer);
      PrintField("sortIndex", hasSortIndex, sortIndex_, writer);
      PrintField("battleEquipment", hasBattleEquipment, battleEquipment_, writer);
      PrintField("battleClass", hasBattleClass, battleClass_, writer);
      PrintField("power", power_ != null, power_, writer);
      PrintField("viewId", hasViewId, viewId_, writer);
      PrintField("gemstoneSlotGenerationRuleId", hasGemstoneSlotGenerationRuleId, gemstoneSlotGenerationRuleId_, writer);
      PrintField("sellPrice", sellPrice_ != null, sellPrice_, writer);
    }
  }
}
#endregion
