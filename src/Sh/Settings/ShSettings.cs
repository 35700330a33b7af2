/*
 * Defines immutable protocol-buffer lite messages for resource settings. Resources holds an
 * ordered list of ResourceValue entries, each a resource type, an integer amount and an optional
 * IntRange. ResourceDescription holds display data for one resource type plus a list of ObtainFrom
 * entries, each an icon id and a message. Each message is built either through its public
 * constructor or by parsing an ICodedInputStream, which reads tags until the input ends or an
 * end-group tag appears and passes unrecognized tags to ParseUnknownField. WriteTo emits fields by
 * the same rules SerializedSize counts, and every instance field is readonly, so a message never
 * changes after construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Top-level message with one repeated field, number 1, holding ResourceValue entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Resources : GeneratedMessageLite<Resources> {
    /// <summary>
    /// Built with a null list, so its collection comes from ReadOnlyCollectionsCache rather than
    /// from a caller.
    /// </summary>
    private static readonly Resources defaultInstance = new Resources(null);
    /// <summary>
    /// Set by both constructors, from the caller's list, the parsed array or
    /// ReadOnlyCollectionsCache, so members read Count on it without a null check.
    /// </summary>
    private readonly ReadOnlyCollection<global::Sh.Settings.Resources.Types.ResourceValue> values_;

    // Constructors and field accessors

    public Resources(IList<global::Sh.Settings.Resources.Types.ResourceValue> _values) {
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      values_ = _values == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.Resources.Types.ResourceValue>() : new ReadOnlyCollection<global::Sh.Settings.Resources.Types.ResourceValue>(_values);
    }

    /// <summary>
    /// Parses fields until ReadTag reports no more input; tag 0 is rejected, an end-group tag stops
    /// parsing early, and unknown tags go to ParseUnknownField.
    /// </summary>
    public Resources(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), the length-delimited form used for
          // nested messages.
          case 10: {
            values_ = input.ReadMessageArray<global::Sh.Settings.Resources.Types.ResourceValue>(tag, global::Sh.Settings.Resources.Types.ResourceValue.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // An input without field 1 never assigns values_, so it is filled here to keep the
      // collection non-null for ValuesNullOrEmpty, Equals and WriteTo.
      if (values_ == null) {
        values_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.Resources.Types.ResourceValue>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reads Resource.Descriptor and discards the comparison, so that class's static initialization
    /// has run before this type is first used.
    /// </summary>
    static Resources() {
      object.ReferenceEquals(global::Sh.Settings.Resource.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Resources(input, extensionRegistry);
    }

    public static Resources DefaultInstance {
      get { return defaultInstance; }
    }

    public override Resources DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Relies on values_ never being null; an absent or empty field both report true.
    /// </summary>
    public bool ValuesNullOrEmpty {
      get { return values_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.Resources.Types.ResourceValue> ValuesList {
      get { return values_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so parsing the output back gives an empty collection again
      // through the fallback in the parsing constructor.
      if (values_ != null && values_.Count > 0) {
        output.WriteMessageArray(1, values_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds ComputeMessageSize for each element under field 1, which counts the tag and length
    /// prefix of every entry as WriteMessageArray emits them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (values_ != null) {
        foreach (global::Sh.Settings.Resources.Types.ResourceValue element in values_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
  
    /// <summary>
    /// Lists are equal when they are the same collection object or have the same count and pairwise
    /// equal elements in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      Resources other = obj as Resources;
      if (other == null) {
        return false;
      }
      if (values_ != other.values_) {
        if (values_.Count != other.values_.Count) return false;
        for (int i = 0; i < values_.Count; i++) {
          if (!values_[i].Equals(other.values_[i])) return false;
        }
      }
      return true;
    }
  
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("values", values_, writer);
    }
    #region Nested types
    /// <summary>
    /// Holds the message types nested under Resources.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One resource amount: field 1 the ResourceType, field 2 the integer value, field 3 an
      /// optional IntRange.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourceValue : GeneratedMessageLite<ResourceValue> {
        /// <summary>
        /// Default entry: MANA with value 0 and no range.
        /// </summary>
        private static readonly ResourceValue defaultInstance = new ResourceValue(
            ResourceType.MANA, 0, null);
        /// <summary>
        /// The initializer runs before any constructor body, so a parsed input without field 1
        /// leaves the type at MANA; value_ stays 0 and valueRandom_ null in the same way.
        /// </summary>
        private readonly global::Sh.Settings.ResourceType type_ = ResourceType.MANA;
        private readonly int value_;
        private readonly global::Sh.Settings.IntRange valueRandom_;
        private ResourceValue() { }
        public ResourceValue(ResourceType _type, int _value, IntRange _valueRandom = null) {
          type_ = _type;
          value_ = _value;
          valueRandom_ = _valueRandom;
        }
        
        public ResourceValue(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              // Tags follow field << 3 | wire type: 8 is field 1 varint, 16 is field 2 varint, 26
              // is field 3 length-delimited.
              case 8: {
                input.ReadEnum(ref type_);
                break;
              }
              case 16: {
                input.ReadInt32(out value_);
                break;
              }
              case 26: {
                // Each occurrence of field 3 assigns a newly read IntRange, so a later one
                // replaces an earlier one.
                valueRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        static ResourceValue() {
          object.ReferenceEquals(global::Sh.Settings.Resource.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourceValue(input, extensionRegistry);
        }

        public static ResourceValue DefaultInstance {
          get { return defaultInstance; }
        }

        public override ResourceValue DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public ResourceType Type {
          get { return type_; }
        }

        public int Value {
          get { return value_; }
        }

        public bool HasValueRandom {
          get { return valueRandom_ != null; }
        }
        public global::Sh.Settings.IntRange ValueRandom {
          get { return valueRandom_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Type and value are written on every call, even at MANA and 0, and CalcSerializedSize
          // counts both unconditionally to match.
          output.WriteEnum(1, (int) type_, type_);
          output.WriteInt32(2, value_);
          // Field 3 is emitted only when a range is present, which is what HasValueRandom reports.
          if (valueRandom_ != null) {
            output.WriteMessage(3, valueRandom_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
          size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
          if (valueRandom_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, valueRandom_);
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
      
        public override bool Equals(object obj) {
          ResourceValue other = obj as ResourceValue;
          if (other == null) {
            return false;
          }
          if (type_ != other.type_) return false;
          if (value_ != other.value_) return false;
          // Both ranges null counts as equal; this null and the other set is unequal; when this
          // range is set, IntRange.Equals decides against the other's value, null included.
          if (valueRandom_ == null && other.valueRandom_ != null || valueRandom_ != null && !valueRandom_.Equals(other.valueRandom_)) return false;
          return true;
        }
      
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("type", true, type_, writer);
          PrintField("value", true, value_, writer);
          PrintField("valueRandom", valueRandom_ != null, valueRandom_, writer);
        }
      }
    }
    #endregion
    
  }

  /// <summary>
  /// Describes one resource type for display, with presence flags for its two optional fields,
  /// unlimited and rarity.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourceDescription : GeneratedMessageLite<ResourceDescription> {
    /// <summary>
    /// The default passes false and Rarity.COMMON as non-null nullable arguments, so HasUnlimited
    /// and HasRarity are true on it, unlike a message parsed from empty input where both stay
    /// false.
    /// </summary>
    private static readonly ResourceDescription defaultInstance = new ResourceDescription(ResourceType.MANA, null, null, 0, false, null, global::Sh.Settings.Rarity.COMMON, null, null);

    private readonly global::Sh.Settings.ResourceType type_ = ResourceType.MANA;
    private readonly string name_;
    private readonly string icon_;
    /// <summary>
    /// Presence flags: fields 4 and 6 are written, compared and printed only when these are true.
    /// </summary>
    private readonly bool hasUnlimited;
    private readonly bool unlimited_;
    private readonly string description_;
    private readonly bool hasRarity;
    private readonly global::Sh.Settings.Rarity rarity_;
    private readonly int chestSortOrder_;
    private readonly string overridedObtainFromTitle_;
    private readonly ReadOnlyCollection<global::Sh.Settings.ResourceDescription.Types.ObtainFrom> obtainFrom_;
    /// <summary>
    /// Sets only the collection; every other field keeps its initializer or default value.
    /// </summary>
    private ResourceDescription() {
      obtainFrom_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceDescription.Types.ObtainFrom>();
    }

    /// <summary>
    /// A null _unlimited or _rarity leaves that field absent, while any non-null value sets the
    /// flag, so passing false still marks Unlimited as present.
    /// </summary>
    public ResourceDescription(ResourceType _type, string _name, string _icon, int _chestSortOrder, bool? _unlimited, string _description, Rarity? _rarity, string _overridedObtainFromTitle, IList<global::Sh.Settings.ResourceDescription.Types.ObtainFrom> _obtainFrom) {
      type_ = _type;
      name_ = _name;
      icon_ = _icon;
      if (_unlimited != null) {
        // Inside the null check the ?? operator only unwraps the value.
        unlimited_ = _unlimited ?? false;
        hasUnlimited = true;
      }
      description_ = _description;
      if (_rarity != null) {
        rarity_ = _rarity ?? Rarity.COMMON;
        hasRarity = true;
      }
      chestSortOrder_ = _chestSortOrder;
      overridedObtainFromTitle_ = _overridedObtainFromTitle;
      // As in Resources, a given list is wrapped rather than copied, and null falls back to
      // ReadOnlyCollectionsCache.
      obtainFrom_ = _obtainFrom == null ? ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceDescription.Types.ObtainFrom>() : new ReadOnlyCollection<global::Sh.Settings.ResourceDescription.Types.ObtainFrom>(_obtainFrom);
    }
    
    public ResourceDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tags: 8 type, 18 name, 26 icon, 32 unlimited (4 << 3 | 0), 42 description, 48 rarity,
          // 56 chestSortOrder, 66 overridedObtainFromTitle, 74 obtainFrom (9 << 3 | 2).
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          case 32: {
            // The presence flag takes ReadBool's return value directly.
            hasUnlimited = input.ReadBool(out unlimited_);
            break;
          }
          case 42: {
            input.ReadString(out description_);
            break;
          }
          case 48: {
            // When ReadEnum returns false, hasRarity stays false, so the rarity is not written,
            // compared or printed.
            if (input.ReadEnum(ref rarity_)) {
              hasRarity = true;
            }
            break;
          }
          case 56: {
            input.ReadInt32(out chestSortOrder_);
            break;
          }
          case 66: {
            input.ReadString(out overridedObtainFromTitle_);
            break;
          }
          case 74: {
            obtainFrom_ = input.ReadMessageArray<global::Sh.Settings.ResourceDescription.Types.ObtainFrom>(tag, global::Sh.Settings.ResourceDescription.Types.ObtainFrom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Keeps obtainFrom_ non-null when field 9 is absent, as ObtainFromNullOrEmpty and Equals
      // read its Count directly.
      if (obtainFrom_ == null) {
        obtainFrom_ = ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceDescription.Types.ObtainFrom>();
      }
      input.CheckLastTagZero();
    }
    static ResourceDescription() {
      object.ReferenceEquals(global::Sh.Settings.Resource.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResourceDescription(input, extensionRegistry);
    }

    public static ResourceDescription DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResourceDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public ResourceType Type {
      get { return type_; }
    }

    public string Name {
      get { return name_; }
    }

    public string Icon {
      get { return icon_; }
    }

    public bool HasUnlimited {
      get {return hasUnlimited;}
    }
    public bool Unlimited {
      get { return unlimited_; }
    }

    public string Description {
      get { return description_; }
    }

    public bool HasRarity {
      get {return hasRarity;}
    }
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    public int ChestSortOrder {
      get { return chestSortOrder_; }
    }

    public string OverridedObtainFromTitle {
      get { return overridedObtainFromTitle_; }
    }

    public bool ObtainFromNullOrEmpty {
      get { return obtainFrom_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.ResourceDescription.Types.ObtainFrom> ObtainFromList {
      get { return obtainFrom_; }
    }

    /// <summary>
    /// Strings and chestSortOrder are written on every call, while fields 4 and 6 depend on their
    /// flags and field 9 on a non-empty list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteString(2, name_);
      output.WriteString(3, icon_);
      if (hasUnlimited) {
        output.WriteBool(4, unlimited_);
      }
      output.WriteString(5, description_);
      if (hasRarity) {
        output.WriteEnum(6, (int) rarity_, rarity_);
      }
      output.WriteInt32(7, chestSortOrder_);
      output.WriteString(8, overridedObtainFromTitle_);
      if (obtainFrom_ != null && obtainFrom_.Count > 0) {
        output.WriteMessageArray(9, obtainFrom_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must apply the same conditions as WriteTo field by field, or SerializedSize will disagree
    /// with the bytes actually written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      if (hasUnlimited) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, unlimited_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, description_);
      if (hasRarity) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) Rarity);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(7, chestSortOrder_);
      size += pb::CodedOutputStream.ComputeStringSize(8, overridedObtainFromTitle_);
      if (obtainFrom_ != null) {
        foreach (global::Sh.Settings.ResourceDescription.Types.ObtainFrom element in obtainFrom_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
  
    public override bool Equals(object obj) {
      ResourceDescription other = obj as ResourceDescription;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) return false;
      // String != compares contents in C#, not references, and two null strings are equal.
      if (name_ != other.name_) return false;
      if (icon_ != other.icon_) return false;
      // Flags must match, and the values are compared only when both are present; for example,
      // both absent counts as equal whatever unlimited_ holds.
      if (hasUnlimited != other.hasUnlimited || hasUnlimited && !unlimited_.Equals(other.unlimited_)) return false;
      if (description_ != other.description_) return false;
      if (hasRarity != other.hasRarity || hasRarity && !rarity_.Equals(other.rarity_)) return false;
      if (chestSortOrder_ != other.chestSortOrder_) return false;
      if (overridedObtainFromTitle_ != other.overridedObtainFromTitle_) return false;
      // Same rule as Resources: a shared collection object, or the same count with pairwise equal
      // entries in order.
      if (obtainFrom_ != other.obtainFrom_) {
        if (obtainFrom_.Count != other.obtainFrom_.Count) return false;
        for (int i = 0; i < obtainFrom_.Count; i++) {
          if (!obtainFrom_[i].Equals(other.obtainFrom_[i])) return false;
        }
      }
      return true;
    }
  
    /// <summary>
    /// Unlimited and rarity pass their presence flags, while every other scalar is printed
    /// unconditionally.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("unlimited", hasUnlimited, unlimited_, writer);
      PrintField("description", true, description_, writer);
      PrintField("rarity", hasRarity, rarity_, writer);
      PrintField("chestSortOrder", true, chestSortOrder_, writer);
      PrintField("overridedObtainFromTitle", true, overridedObtainFromTitle_, writer);
      PrintField("obtainFrom", obtainFrom_, writer);
    }
    #region Nested types
    /// <summary>
    /// Holds the message types nested under ResourceDescription.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One source of the resource: field 1 an icon id and field 2 a message, both strings.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ObtainFrom : GeneratedMessageLite<ObtainFrom> {
        /// <summary>
        /// The casts pick the string constructor; a bare null, null call would be ambiguous with
        /// the stream and registry constructor.
        /// </summary>
        private static readonly ObtainFrom defaultInstance = new ObtainFrom((string) null, (string) null);
        private readonly string iconId_;
        private readonly string message_;
        public ObtainFrom(string _iconId, string _message) {
          iconId_ = _iconId;
          message_ = _message;
        }
        
        public ObtainFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default:
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              // 10 is field 1 and 18 is field 2, both length-delimited strings.
              case 10: {
                input.ReadString(out iconId_);
                break;
              }
              case 18: {
                input.ReadString(out message_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        static ObtainFrom() {
          object.ReferenceEquals(global::Sh.Settings.Resource.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ObtainFrom(input, extensionRegistry);
        }

        public static ObtainFrom DefaultInstance {
          get { return defaultInstance; }
        }

        public override ObtainFrom DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public string IconId {
          get { return iconId_; }
        }

        public string Message {
          get { return message_; }
        }

        /// <summary>
        /// Both strings are written on every call, matching the two unconditional terms in
        /// CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, iconId_);
          output.WriteString(2, message_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, iconId_);
          size += pb::CodedOutputStream.ComputeStringSize(2, message_);
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
      
        /// <summary>
        /// Compares both strings by content, with null equal only to null.
        /// </summary>
        public override bool Equals(object obj) {
          ObtainFrom other = obj as ObtainFrom;
          if (other == null) {
            return false;
          }
          if (iconId_ != other.iconId_) return false;
          if (message_ != other.message_) return false;
          return true;
        }
      
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("iconId", true, iconId_, writer);
          PrintField("message", true, message_, writer);
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}
