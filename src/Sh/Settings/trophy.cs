/*
 * Defines two immutable protocol buffer messages for trophy settings. TrophyGrade is a flat record
 * of strings and numbers with two optional fields. Pedestal holds an id, a list of Restriction
 * messages, an optional Resources price and an optional unlock type. Each type is built either
 * from constructor arguments or by decoding a coded input stream, where a tag loop dispatches on
 * field number and wire type and hands unknown fields to the base class. WriteTo,
 * CalcSerializedSize, Equals and PrintTo walk the same fields in the same order, and the presence
 * state set at construction decides which optional fields they include.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrophyGrade : pb::GeneratedMessageLite<TrophyGrade> {
    private TrophyGrade() {}
    /// <summary>
    /// The default instance passes 0 and COMMON rather than null for the two optional fields, so
    /// its HasCounterLimit and HasRarity are both true and WriteTo emits fields 7 and 8 for it; its
    /// five strings are null.
    /// </summary>
    private static readonly TrophyGrade defaultInstance = new TrophyGrade(
        0,
        default(string),
        default(string),
        default(string),
        default(string),
        default(string),
        0,
        global::Sh.Settings.Rarity.COMMON);
    static TrophyGrade() {
      // Reading the file descriptor forces the static initialization of Proto.Trophy before this
      // type's members are used; the value itself is discarded.
      object temp = global::Sh.Settings.Proto.Trophy.Descriptor;
    }

    private readonly int grade_;
    private readonly string condition_;
    private readonly string name_;
    private readonly string description_;
    private readonly string icon_;
    private readonly string modelName_;
    /// <summary>
    /// These flags record whether fields 7 and 8 were supplied, since an int or enum can't hold
    /// null; when a flag is false the matching value field keeps its type's default.
    /// </summary>
    private readonly bool hasCounterLimit;
    private readonly int counterLimit_;
    private readonly bool hasRarity;
    private readonly global::Sh.Settings.Rarity rarity_;

    /// <summary>
    /// Passing null for _counterLimit or _rarity leaves the matching flag false and the value at
    /// its default; passing any value, even 0, sets the flag.
    /// </summary>
    public TrophyGrade(int _grade, string _condition, string _name, string _description, string _icon, string _modelName, int? _counterLimit, global::Sh.Settings.Rarity? _rarity) {
      grade_ = _grade;
      condition_ = _condition;
      name_ = _name;
      description_ = _description;
      icon_ = _icon;
      modelName_ = _modelName;
      if (_counterLimit != null) {
        counterLimit_ = _counterLimit.Value;
        hasCounterLimit = true;
      }
      if (_rarity != null) {
        rarity_ = _rarity.Value;
        hasRarity = true;
      }
    }

    public TrophyGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs (field << 3) | wireType, so 8 is field 1 as varint, 18 is field 2
      // length-delimited and 64 is field 8 as varint; a field that appears twice keeps the last
      // value read.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is not a valid field key, so decoding stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group and ends here; returning
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags for fields not listed here go to the base class rather than being treated as
            // errors, so data carrying extra fields still decodes.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out grade_);
            break;
          }
          case 18: {
            input.ReadString(out condition_);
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
          case 50: {
            input.ReadString(out modelName_);
            break;
          }
          case 56: {
            // The flag takes ReadInt32's result, so it is true only when a value was actually
            // read.
            hasCounterLimit = input.ReadInt32(out counterLimit_);
            break;
          }
          case 64: {
            // hasRarity is set only when ReadEnum reports success; otherwise the flag is left as
            // it was.
            if (input.ReadEnum(ref rarity_)) {
              hasRarity = true;
            }
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrophyGrade(input, extensionRegistry);
    }

    public static TrophyGrade DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrophyGrade DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Grade {
      get { return grade_; }
    }
    public string Condition {
      get { return condition_; }
    }
    public string Name {
      get { return name_; }
    }
    public string Description {
      get { return description_; }
    }
    public string Icon {
      get { return icon_; }
    }
    public string ModelName {
      get { return modelName_; }
    }
    public bool HasCounterLimit {
      get { return hasCounterLimit; }
    }
    public int CounterLimit {
      get { return counterLimit_; }
    }
    public bool HasRarity {
      get { return hasRarity; }
    }
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    /// <summary>
    /// Fields go out in ascending field number: 1 through 6 always, 7 and 8 only when their flags
    /// are set, matching CalcSerializedSize term by term.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, grade_);
      output.WriteString(2, condition_);
      output.WriteString(3, name_);
      output.WriteString(4, description_);
      output.WriteString(5, icon_);
      output.WriteString(6, modelName_);
      if (hasCounterLimit) {
        output.WriteInt32(7, counterLimit_);
      }
      if (hasRarity) {
        output.WriteEnum(8, (int) rarity_, rarity_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must count exactly the fields WriteTo writes, under the same conditions, or a length prefix
    /// computed for an enclosing message would disagree with the bytes produced. For example, an
    /// instance built with null for _counterLimit skips the field 7 term here just as WriteTo skips
    /// that write.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, grade_);
      size += pb::CodedOutputStream.ComputeStringSize(2, condition_);
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      size += pb::CodedOutputStream.ComputeStringSize(4, description_);
      size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(6, modelName_);
      if (hasCounterLimit) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, counterLimit_);
      }
      if (hasRarity) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) Rarity);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TrophyGrade other = obj as TrophyGrade;
      if (other == null) {
        return false;
      }
      if (grade_ != other.grade_) return false;
      // The string != operator compares contents, not references, so two separately decoded
      // messages with the same text are equal.
      if (condition_ != other.condition_) return false;
      if (name_ != other.name_) return false;
      if (description_ != other.description_) return false;
      if (icon_ != other.icon_) return false;
      if (modelName_ != other.modelName_) return false;
      // Counter values are compared only when both sides have the field; two instances without it
      // are equal whatever counterLimit_ holds.
      if (hasCounterLimit != other.hasCounterLimit || (hasCounterLimit && !counterLimit_.Equals(other.counterLimit_))) return false;
      if (hasRarity != other.hasRarity || (hasRarity && !rarity_.Equals(other.rarity_))) return false;
      return true;
    }

    /// <summary>
    /// The first six fields are always printed; the optional two appear only when their flags are
    /// set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("grade", true, grade_, writer);
      PrintField("condition", true, condition_, writer);
      PrintField("name", true, name_, writer);
      PrintField("description", true, description_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("modelName", true, modelName_, writer);
      PrintField("counterLimit", hasCounterLimit, counterLimit_, writer);
      PrintField("rarity", hasRarity, rarity_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Pedestal : pb::GeneratedMessageLite<Pedestal> {
    private Pedestal() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }
    /// <summary>
    /// The default instance gets the shared empty restrictions collection, because the constructor
    /// replaces null. It has no buy price, and it has UNDEFINED_UNLOCK_TYPE with HasUnlockType
    /// true.
    /// </summary>
    private static readonly Pedestal defaultInstance = new Pedestal(
        0,
        default(scg::IList<global::Sh.Settings.Restriction>),
        default(global::Sh.Settings.Resources),
        global::Sh.Settings.Pedestal.Types.PedestalUnlockType.UNDEFINED_UNLOCK_TYPE);
    static Pedestal() {
      object temp = global::Sh.Settings.Proto.Trophy.Descriptor;
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// UNDEFINED_UNLOCK_TYPE is 0, the value unlockType_ holds when field 4 was never set;
      /// HasUnlockType tells that case apart from an explicit 0.
      /// </summary>
      public enum PedestalUnlockType {
        UNDEFINED_UNLOCK_TYPE = 0,
        THRONE_ROOM_LEVEL = 1,
        FACEBOOK_POST_OR_PURCHASE = 2,
        PURCHASE_PREMIUM = 3,
      }
      
    }
    #endregion
    
    private readonly int id_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    private readonly global::Sh.Settings.Resources buyPrice_;
    private readonly bool hasUnlockType;
    private readonly global::Sh.Settings.Pedestal.Types.PedestalUnlockType unlockType_;

    public Pedestal(int _id, scg::IList<global::Sh.Settings.Restriction> _restrictions, global::Sh.Settings.Resources _buyPrice, global::Sh.Settings.Pedestal.Types.PedestalUnlockType? _unlockType) {
      id_ = _id;
      // A null list becomes the cached empty collection. Otherwise the caller's list is wrapped
      // rather than copied, so later changes to that list show through RestrictionsList.
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      buyPrice_ = _buyPrice;
      if (_unlockType != null) {
        unlockType_ = _unlockType.Value;
        hasUnlockType = true;
      }
    }

    public Pedestal(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 (id, varint), 18 is field 2 (restrictions, length-delimited), 26 is field
      // 3 (buy price, length-delimited) and 32 is field 4 (unlock type, varint).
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
            // ReadMessageArray receives the current tag and decodes elements using
            // Restriction.DefaultInstance as the prototype; its result replaces restrictions_
            // outright.
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // A later field 3 replaces an earlier buy price instead of merging into it.
            buyPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            if (input.ReadEnum(ref unlockType_)) {
              hasUnlockType = true;
            }
            break;
          }
        }
      }
      
      // When no field 2 arrived, the shared empty collection is substituted, so RestrictionsList
      // and its Count work after the loop ends normally.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Pedestal(input, extensionRegistry);
    }

    public static Pedestal DefaultInstance {
      get { return defaultInstance; }
    }

    public override Pedestal DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    /// <summary>
    /// Presence of the price is tracked by null rather than by a separate flag, since Resources is
    /// a reference type.
    /// </summary>
    public bool HasBuyPrice {
      get { return buyPrice_ != null; }
    }
    public global::Sh.Settings.Resources BuyPrice {
      get { return buyPrice_; }
    }
    public bool HasUnlockType {
      get { return hasUnlockType; }
    }
    public global::Sh.Settings.Pedestal.Types.PedestalUnlockType UnlockType {
      get { return unlockType_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      // Field 2 is emitted only for a non-empty list, so an empty list produces no bytes;
      // CalcSerializedSize agrees because its loop adds nothing for zero elements.
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(2, restrictions_);
      }
      if (buyPrice_ != null) {
        output.WriteMessage(3, buyPrice_);
      }
      if (hasUnlockType) {
        output.WriteEnum(4, (int) unlockType_, unlockType_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each restriction adds its own tag, length prefix and body through ComputeMessageSize; the
    /// total must match what WriteTo writes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (restrictions_ != null) {
        foreach(pb::IMessageLite element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (buyPrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, BuyPrice);
      }
      if (hasUnlockType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) UnlockType);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      Pedestal other = obj as Pedestal;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      // Identical collection references, such as two instances both holding the cached empty
      // collection, skip the element-wise check. Otherwise the lists are equal only with the same
      // count and pairwise-equal elements in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int i = 0; i < restrictions_.Count; ++i) {
          if (!restrictions_[i].Equals(other.restrictions_[i])) return false;
        }
      }
      // object.Equals treats two null prices as equal and a null against a non-null as unequal
      // before it calls the instance Equals.
      if (!object.Equals(buyPrice_, other.buyPrice_)) return false;
      if (hasUnlockType != other.hasUnlockType || (hasUnlockType && !unlockType_.Equals(other.unlockType_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      // The restrictions overload takes the collection itself with no presence flag, while
      // buyPrice uses non-null as its flag.
      PrintField("restrictions", restrictions_, writer);
      PrintField("buyPrice", buyPrice_ != null, buyPrice_, writer);
      PrintField("unlockType", hasUnlockType, unlockType_, writer);
    }
  }
  
}
