/*
 * Defines three immutable protocol buffer messages for rune settings. Rune carries an id, a group
 * id, a power, a rarity and a list of Restriction messages. RuneTransformationGroup carries an id,
 * a battle class, three strings, an equipment type and a list of RuneAbilityTransformation
 * messages, each of which is a pair of ints. Each type is built either from values or from an
 * ICodedInputStream, and its fields do not change after that. Parsing, size calculation, writing,
 * equality and printing all use the same field numbers. Nested lists are read by ReadMessageArray,
 * which is given the element type's DefaultInstance.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Immutable message with an id, a group id, a power, a rarity and an ordered list of
  /// restrictions, using field numbers 1 to 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Rune : pb::GeneratedMessageLite<Rune> {
    /// <summary>
    /// Shared instance with every scalar at zero, rarity COMMON and an empty restriction list; it
    /// is built once in the static constructor.
    /// </summary>
    private static readonly Rune defaultInstance;

    private readonly int id_;
    private readonly int groupId_;
    /// <summary>
    /// Starts as the shared cached empty collection, so the field is never null, even on the
    /// private constructor path.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_ =
      pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    private readonly int power_;
    private readonly global::Sh.Settings.Rarity rarity_;

    /// <summary>
    /// Leaves the scalars at their type defaults; restrictions_ still holds the cached empty list
    /// from its initializer.
    /// </summary>
    private Rune() {}

    /// <summary>
    /// A null list becomes the cached empty collection. Otherwise the caller's list is wrapped in a
    /// ReadOnlyCollection, which is a view rather than a copy, so later changes to that list show
    /// through this message.
    /// </summary>
    public Rune(int _id, int _groupId, int _power, global::Sh.Settings.Rarity _rarity, scg::IList<global::Sh.Settings.Restriction> _restrictions) {
      id_ = _id;
      groupId_ = _groupId;
      restrictions_ = (((object) _restrictions == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new scom::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions));
      power_ = _power;
      rarity_ = _rarity;
    }

    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Each tag is the field number shifted left
    /// three bits, ORed with the wire type. For example, 26 is 3&lt;&lt;3|2 (length-delimited
    /// restrictions), and 40 is 5&lt;&lt;3|0 (varint rarity).
    /// </summary>
    public Rune(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid field, so parsing stops with an exception instead of looping on
          // corrupt input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags for fields this type does not define go to ParseUnknownField, so newer data
            // does not stop the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out groupId_);
            break;
          }
          case 26: {
            // Assigns the collection that ReadMessageArray returns for this tag, with each element
            // parsed from the Restriction default instance.
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            input.ReadInt32(out power_);
            break;
          }
          case 40: {
            input.ReadEnum(ref rarity_);
            break;
          }
        }
      }
      // Guarantees that restrictions_ is non-null after parsing, so RestrictionsNullOrEmpty,
      // Equals and CalcSerializedSize can read Count without a check.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Builds the default instance, then reads the Rune descriptor only so that its type
    /// initializer runs; the comparison result is discarded.
    /// </summary>
    static Rune() {
      defaultInstance = new Rune(0, 0, 0, global::Sh.Settings.Rarity.COMMON, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Rune.Descriptor, null);
    }

    /// <summary>
    /// Ignores this instance's fields and returns a new message parsed from the stream; this is how
    /// a default instance acts as a factory.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.Rune(input, extensionRegistry);
    }

    public static Rune DefaultInstance {
      get { return defaultInstance; }
    }

    public override Rune DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public int GroupId {
      get { return groupId_; }
    }

    /// <summary>
    /// Because every constructor leaves restrictions_ non-null, this reduces to a count check.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }

    public int Power {
      get { return power_; }
    }

    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }
    /// <summary>
    /// Writes fields in number order. Scalars are written even when they are zero. The restriction
    /// list is written only when it has elements, which matches CalcSerializedSize adding nothing
    /// for an empty list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, groupId_);
      if (restrictions_ != null && RestrictionsList.Count > 0) {
        output.WriteMessageArray(3, restrictions_);
      }
      output.WriteInt32(4, power_);
      output.WriteEnum(5, (int) rarity_, rarity_);
    }

    public override int SerializedSize {
      get { return(CalcSerializedSize()); }
    }
    /// <summary>
    /// Sums the tag and value bytes for each field. For example, id 5 costs 2 bytes (one tag byte
    /// and one varint byte), and power 300 costs 3 bytes because 300 needs two varint bytes. Each
    /// restriction adds its own tagged, length-prefixed size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, groupId_);
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(4, power_);
      size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Rarity);
      return size;
    }
    /// <summary>
    /// Returns the same value for every instance, so equal messages always share a hash and hashed
    /// collections fall back on Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares every field, including the restriction list, which is compared element by element
    /// in order.
    /// </summary>
    public override bool Equals(object obj) {
      Rune other = obj as Rune;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (groupId_ != other.groupId_) return false;
      // When both messages hold the same collection object, the element loop is skipped. Otherwise
      // a count mismatch or any unequal element at the same index fails, so [a, b] and [b, a] are
      // unequal.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix=0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (power_ != other.power_) return false;
      if (rarity_ != other.rarity_) return false;

      return true;
    }
    /// <summary>
    /// Appends each field by name in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("groupId", true, groupId_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("power", true, power_, writer);
      PrintField("rarity", true, rarity_, writer);
    }
  }

  /// <summary>
  /// Immutable message with an id, a battle class, a list of ability transformations, three strings
  /// and an equipment type, using field numbers 1 to 7.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RuneTransformationGroup : pb::GeneratedMessageLite<RuneTransformationGroup> {
    /// <summary>
    /// Shared instance with id 0, the UNKNOWN battle class and equipment values, null strings and
    /// an empty transformation list.
    /// </summary>
    private static readonly RuneTransformationGroup defaultInstance;

    private readonly int id_;
    private readonly global::Sh.Settings.BattleClassType battleClass_;
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.RuneAbilityTransformation> transformations_ =
      pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RuneAbilityTransformation>();
    private readonly string name_;
    private readonly string icon_;
    private readonly string smallIcon_;
    private readonly global::Sh.Settings.EquipmentType equipmentType_;

    private RuneTransformationGroup() {}

    /// <summary>
    /// A null transformation list becomes the cached empty collection; a non-null list is wrapped
    /// as a view, not copied.
    /// </summary>
    public RuneTransformationGroup(int _id, global::Sh.Settings.BattleClassType _battleClass, string _name, string _icon, string _smallIcon, global::Sh.Settings.EquipmentType _equipmentType, scg::IList<global::Sh.Settings.RuneAbilityTransformation> _transformations) {
      id_ = _id;
      battleClass_ = _battleClass;
      transformations_ = (((object) _transformations == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RuneAbilityTransformation>() : new scom::ReadOnlyCollection<global::Sh.Settings.RuneAbilityTransformation>(_transformations));
      name_ = _name;
      icon_ = _icon;
      smallIcon_ = _smallIcon;
      equipmentType_ = _equipmentType;
    }

    /// <summary>
    /// Follows the same tag loop as Rune. Tags 34, 42 and 50 are length-delimited strings for
    /// fields 4 to 6, and 56 is the varint equipment type for field 7.
    /// </summary>
    public RuneTransformationGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum(ref battleClass_);
            break;
          }
          case 26: {
            // Elements are parsed through the RuneAbilityTransformation default instance.
            transformations_ = input.ReadMessageArray<global::Sh.Settings.RuneAbilityTransformation>(tag, global::Sh.Settings.RuneAbilityTransformation.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            input.ReadString(out name_);
            break;
          }
          case 42: {
            input.ReadString(out icon_);
            break;
          }
          case 50: {
            input.ReadString(out smallIcon_);
            break;
          }
          case 56: {
            input.ReadEnum(ref equipmentType_);
            break;
          }
        }
      }
      // Keeps transformations_ non-null after parsing, so later Count reads are safe.
      if (transformations_ == null) {
        transformations_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RuneAbilityTransformation>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Also reads the Rune descriptor to run its type initializer, not a descriptor of its own.
    /// </summary>
    static RuneTransformationGroup() {
      defaultInstance = new RuneTransformationGroup(0, global::Sh.Settings.BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, null, null, null, global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Rune.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.RuneTransformationGroup(input, extensionRegistry);
    }

    public static RuneTransformationGroup DefaultInstance {
      get { return defaultInstance; }
    }

    public override RuneTransformationGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public global::Sh.Settings.BattleClassType BattleClass {
      get { return battleClass_; }
    }

    /// <summary>
    /// The list is non-null after every constructor, so this is a plain count check.
    /// </summary>
    public bool TransformationsNullOrEmpty {
      get { return transformations_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.RuneAbilityTransformation> TransformationsList {
      get { return transformations_; }
    }

    public string Name {
      get { return name_; }
    }

    public string Icon {
      get { return icon_; }
    }

    public string SmallIcon {
      get { return smallIcon_; }
    }

    public global::Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }
    /// <summary>
    /// Writes the strings and enums unconditionally, but writes the transformation list only when
    /// it is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) battleClass_, battleClass_);
      if (transformations_ != null && TransformationsList.Count > 0) {
        output.WriteMessageArray(3, transformations_);
      }
      output.WriteString(4, name_);
      output.WriteString(5, icon_);
      output.WriteString(6, smallIcon_);
      output.WriteEnum(7, (int) equipmentType_, equipmentType_);
    }

    public override int SerializedSize {
      get { return(CalcSerializedSize()); }
    }
    /// <summary>
    /// Enum fields are sized from their integer value. The strings are sized by ComputeStringSize,
    /// and each list element by its tagged message size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) BattleClass);
      if (transformations_ != null) {
        foreach (global::Sh.Settings.RuneAbilityTransformation element in transformations_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, name_);
      size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(6, smallIcon_);
      size += pb::CodedOutputStream.ComputeEnumSize(7, (int) EquipmentType);
      return size;
    }
    /// <summary>
    /// Returns a constant for every instance, which keeps the hash consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      RuneTransformationGroup other = obj as RuneTransformationGroup;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (battleClass_ != other.battleClass_) return false;
      // Lists are compared by order and element equality unless they are the same object.
      if (transformations_ != other.transformations_) {
        if (transformations_.Count != other.transformations_.Count) return false;
        for (int ix=0; ix < transformations_.Count; ix++) {
          if (!transformations_[ix].Equals(other.transformations_[ix])) return false;
        }
      }
      // String fields use the string inequality operator, which compares contents ordinally; two
      // null strings count as equal.
      if (name_ != other.name_) return false;
      if (icon_ != other.icon_) return false;
      if (smallIcon_ != other.smallIcon_) return false;
      if (equipmentType_ != other.equipmentType_) return false;

      return true;
    }
    /// <summary>
    /// Prints the fields by name in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("battleClass", true, battleClass_, writer);
      PrintField("transformations", transformations_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("smallIcon", true, smallIcon_, writer);
      PrintField("equipmentType", true, equipmentType_, writer);
    }
  }

  /// <summary>
  /// Immutable pair of ints, from and to, using field numbers 1 and 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RuneAbilityTransformation : pb::GeneratedMessageLite<RuneAbilityTransformation> {
    /// <summary>
    /// Shared instance where both values are zero.
    /// </summary>
    private static readonly RuneAbilityTransformation defaultInstance;

    private readonly int from_;
    private readonly int to_;

    private RuneAbilityTransformation() {}

    public RuneAbilityTransformation(int _from, int _to) {
      from_ = _from;
      to_ = _to;
    }

    /// <summary>
    /// Handles only tags 8 and 16; it has no list, so it needs no null fix-up after the loop.
    /// </summary>
    public RuneAbilityTransformation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out from_);
            break;
          }
          case 16: {
            input.ReadInt32(out to_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reads the Rune descriptor so that type is initialized alongside this one.
    /// </summary>
    static RuneAbilityTransformation() {
      defaultInstance = new RuneAbilityTransformation(0, 0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Rune.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.RuneAbilityTransformation(input, extensionRegistry);
    }

    public static RuneAbilityTransformation DefaultInstance {
      get { return defaultInstance; }
    }

    public override RuneAbilityTransformation DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int From {
      get { return from_; }
    }

    public int To {
      get { return to_; }
    }
    /// <summary>
    /// Both fields are always written, including zeros.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, from_);
      output.WriteInt32(2, to_);
    }

    public override int SerializedSize {
      get { return(CalcSerializedSize()); }
    }
    /// <summary>
    /// For example, from 1 and to 2 take 2 bytes each (tag plus one varint byte), for a total of 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, from_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, to_);
      return size;
    }
    /// <summary>
    /// Constant hash, consistent with the field-by-field Equals below.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Two transformations are equal only when both from and to match.
    /// </summary>
    public override bool Equals(object obj) {
      RuneAbilityTransformation other = obj as RuneAbilityTransformation;
      if (other == null) return false;
      if (from_ != other.from_) return false;
      if (to_ != other.to_) return false;

      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("from", true, from_, writer);
      PrintField("to", true, to_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
