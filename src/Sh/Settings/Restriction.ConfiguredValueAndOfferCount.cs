/*
 * Defines two restriction messages in the protocol buffer lite format and registers each as a
 * message-typed extension of Restriction, under numbers 125 and 126. Each message class keeps its
 * field values together with presence flags and handles wire size, writing, equality, printing and
 * parsing. Its nested Builder is the only code that fills those private fields. A Builder first
 * shares a read-only instance (the default or a prototype) and copies it into a private instance
 * on the first change. BuildPartial hands that instance out and returns the Builder to sharing
 * mode, so later builder calls cannot alter a message already built.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConfiguredValueRestriction : pb::GeneratedMessageLite<ConfiguredValueRestriction, ConfiguredValueRestriction.Builder> {
    private ConfiguredValueRestriction() { }
    /// <summary>
    /// Shared empty message: every new Builder starts from it, and MergeFrom compares against it by
    /// reference to skip merging when there is nothing to copy.
    /// </summary>
    private static readonly ConfiguredValueRestriction defaultInstance = new ConfiguredValueRestriction().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom binary-searches it; each name pairs with the
    /// tag at the same index in the next array, so "key" at index 2 maps to tag 10.
    /// </summary>
    private static readonly string[] _configuredValueRestrictionFieldNames = new string[] { "compareType", "defaultValue", "key", "value" };
    /// <summary>
    /// Each tag is the field number shifted left by 3 plus the wire type: key is field 1,
    /// length-delimited (1&lt;&lt;3|2 = 10); value is field 2, varint (16); compareType is field 3
    /// (24); defaultValue is field 4 (32).
    /// </summary>
    private static readonly uint[] _configuredValueRestrictionFieldTags = new uint[] { 24, 32, 10, 16 };
    
    public const int ExtFieldNumber = 125;
    /// <summary>
    /// Assigned in the static constructor below, so it is set before any static member of this
    /// class is used.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConfiguredValueRestriction> Ext;
    
    public static ConfiguredValueRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override ConfiguredValueRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ConfiguredValueRestriction ThisMessage {
      get { return this; }
    }
    
    static ConfiguredValueRestriction() {
      // Reading the descriptor forces static initialization of Proto.Restriction before Ext is
      // built; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      // Binds this message to extension number 125 of Restriction as a message-typed field, with
      // this class's empty instance as the default value.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConfiguredValueRestriction>("Sh.Settings.ConfiguredValueRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.ConfiguredValueRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public const int KeyFieldNumber = 1;
    private bool hasKey;
    /// <summary>
    /// Starts as "" so Key never returns null while unset; ClearKey restores the same value.
    /// </summary>
    private string key_ = "";
    public bool HasKey {
      get { return hasKey; }
    }
    public string Key {
      get { return key_; }
    }
    
    public const int ValueFieldNumber = 2;
    private bool hasValue;
    private int value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public int Value {
      get { return value_; }
    }
    
    public const int CompareTypeFieldNumber = 3;
    private bool hasCompareType;
    /// <summary>
    /// While unset, CompareType reads as MORE_OR_EQUAL; ClearCompareType restores the same value.
    /// </summary>
    private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    public const int DefaultValueFieldNumber = 4;
    private bool hasDefaultValue;
    private int defaultValue_;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public int DefaultValue {
      get { return defaultValue_; }
    }
    
    /// <summary>
    /// Only key and value are required; compareType and defaultValue may be absent and the instance
    /// still counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasKey) return false;
        if (!hasValue) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes and memoizes the size before any bytes are written;
      // the local is not otherwise used.
      int size = SerializedSize;
      // The names are in sorted order, not field-number order, so index 2 is "key", 3 is "value",
      // 0 is "compareType" and 1 is "defaultValue".
      string[] field_names = _configuredValueRestrictionFieldNames;
      // Fields go out in ascending field number, and each is written only when its presence flag
      // is set, so an unset field takes no bytes.
      if (hasKey) {
        output.WriteString(1, field_names[2], Key);
      }
      if (hasValue) {
        output.WriteInt32(2, field_names[3], Value);
      }
      if (hasCompareType) {
        output.WriteEnum(3, field_names[0], (int) CompareType, CompareType);
      }
      if (hasDefaultValue) {
        output.WriteInt32(4, field_names[1], DefaultValue);
      }
    }
    
    /// <summary>
    /// -1 means "not computed yet"; a real size is never negative. The memo holds because a Builder
    /// never writes into an instance it has already handed out (see PrepareBuilder and
    /// BuildPartial).
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the encoded size of each present field and stores it in the memo. Example: with only
    /// value = 5 set, the tag 16 takes one byte and the varint 5 takes one byte, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasKey) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Key);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Value);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      if (hasDefaultValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, DefaultValue);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field, so absent fields add nothing
      // and field order does not matter; messages that are Equal get equal hashes because both use
      // exactly the present fields.
      int hash = GetType().GetHashCode();
      if (hasKey) hash ^= Key.GetHashCode();
      if (hasValue) hash ^= Value.GetHashCode();
      if (hasCompareType) hash ^= CompareType.GetHashCode();
      if (hasDefaultValue) hash ^= DefaultValue.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      // Yields null for any other type, so such objects are never equal; presence flags must
      // match, and values are compared only where both sides have the field.
      ConfiguredValueRestriction other = obj as ConfiguredValueRestriction;
      if (other == null) return false;
      if (hasKey != other.hasKey || (hasKey && !Key.Equals(other.Key))) return false;
      if (hasValue != other.hasValue || (hasValue && !Value.Equals(other.Value))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !CompareType.Equals(other.CompareType))) return false;
      if (hasDefaultValue != other.hasDefaultValue || (hasDefaultValue && !DefaultValue.Equals(other.DefaultValue))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // The presence flag is passed along with each value so PrintField can tell a set field from
      // an unset one.
      PrintField("key", hasKey, Key, writer);
      PrintField("value", hasValue, Value, writer);
      PrintField("compareType", hasCompareType, CompareType, writer);
      PrintField("defaultValue", hasDefaultValue, DefaultValue, writer);
    }
    
    public static ConfiguredValueRestriction ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload creates a fresh Builder, merges the whole input into it and
      // finishes with BuildParsed, so a failed parse leaves no half-built message behind.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static ConfiguredValueRestriction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfiguredValueRestriction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; the Builder's resultIsReadOnly flag is what keeps a
    /// handed-out instance from being written again.
    /// </summary>
    private ConfiguredValueRestriction MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new Builder until its first change, so this message
    /// is not modified by edits to that Builder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfiguredValueRestriction prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ConfiguredValueRestriction, Builder> {
      /// <summary>
      /// While true, result may be shared (the default instance, a prototype or an already built
      /// message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ConfiguredValueRestriction result;
      
      public Builder() {
        result = ConfiguredValueRestriction.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(ConfiguredValueRestriction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// because that MergeFrom calls PrepareBuilder again, and with the flag still set it would
      /// recurse without end. If original is the default instance, MergeFrom returns at once and
      /// the fresh instance stays empty.
      /// </summary>
      private ConfiguredValueRestriction PrepareBuilder() {
        if (resultIsReadOnly) {
          ConfiguredValueRestriction original = result;
          result = new ConfiguredValueRestriction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        // Reads result directly, so checking initialization never triggers a copy.
        get { return result.IsInitialized; }
      }
      
      protected override ConfiguredValueRestriction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Drops any private instance and returns to sharing the default, with no allocation until
        // the next change.
        result = ConfiguredValueRestriction.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared by the clone as well, but a private result is copied so the
      /// two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ConfiguredValueRestriction DefaultInstanceForType {
        get { return global::Sh.Settings.ConfiguredValueRestriction.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out result and sets the flag so the next change copies first; two calls with no
      /// change in between return the same instance. IsInitialized is not checked here.
      /// </summary>
      public override ConfiguredValueRestriction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        // Other lite message types go to the base implementation.
        if (other is ConfiguredValueRestriction) {
          return MergeFrom((ConfiguredValueRestriction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields present in other overwrite this builder's values; fields absent in other leave
      /// the current values as they are. The property setters call PrepareBuilder again, which does
      /// nothing once the flag is cleared.
      /// </summary>
      public override Builder MergeFrom(ConfiguredValueRestriction other) {
        if (other == global::Sh.Settings.ConfiguredValueRestriction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasKey) {
          Key = other.Key;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasCompareType) {
          CompareType = other.CompareType;
        }
        if (other.HasDefaultValue) {
          DefaultValue = other.DefaultValue;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until ReadTag reports end of input, or returns early on an end-group tag when this
      /// message is read as a group. Values are written straight into result after PrepareBuilder,
      /// and a field that appears twice keeps the later value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that names fields instead of numbering
          // them; the binary search maps the name to its tag, e.g. "value" is index 3, giving tag
          // 16. An unknown name is handed to ParseUnknownField and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_configuredValueRestrictionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _configuredValueRestrictionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name cannot be mapped to any field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any tag not listed below is passed to ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString and ReadInt32 write through the ref and return whether a value was
              // read, which becomes the presence flag.
              result.hasKey = input.ReadString(ref result.key_);
              break;
            }
            case 16: {
              result.hasValue = input.ReadInt32(ref result.value_);
              break;
            }
            case 24: {
              object unknown;
              // ReadEnum succeeds only for a value that CompareType defines; for any other number
              // this read does not set hasCompareType.
              if(input.ReadEnum(ref result.compareType_, out unknown)) {
                result.hasCompareType = true;
              }
              break;
            }
            case 32: {
              result.hasDefaultValue = input.ReadInt32(ref result.defaultValue_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasKey {
        get { return result.hasKey; }
      }
      public string Key {
        get { return result.Key; }
        set { SetKey(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a throw leaves the builder unchanged.
      /// </summary>
      public Builder SetKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasKey = true;
        result.key_ = value;
        return this;
      }
      public Builder ClearKey() {
        // Resets the flag and puts back the field's initial value, so a cleared field reads,
        // compares and hashes like a never-set one.
        PrepareBuilder();
        result.hasKey = false;
        result.key_ = "";
        return this;
      }
      
      public bool HasValue {
        get { return result.hasValue; }
      }
      public int Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(int value) {
        // Value has no range check; any int, including negatives, is stored as given.
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0;
        return this;
      }
      
      public bool HasCompareType {
        get { return result.hasCompareType; }
      }
      public global::Sh.Settings.CompareType CompareType {
        get { return result.CompareType; }
        set { SetCompareType(value); }
      }
      public Builder SetCompareType(global::Sh.Settings.CompareType value) {
        PrepareBuilder();
        result.hasCompareType = true;
        result.compareType_ = value;
        return this;
      }
      public Builder ClearCompareType() {
        PrepareBuilder();
        result.hasCompareType = false;
        // MORE_OR_EQUAL matches the field's initializer in the message class.
        result.compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
        return this;
      }
      
      public bool HasDefaultValue {
        get { return result.hasDefaultValue; }
      }
      public int DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      public Builder SetDefaultValue(int value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        // DefaultValue is stored like any other int; nothing here relates it to Value.
        result.defaultValue_ = value;
        return this;
      }
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = 0;
        return this;
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferActionationCountRestriction : pb::GeneratedMessageLite<OfferActionationCountRestriction, OfferActionationCountRestriction.Builder> {
    private OfferActionationCountRestriction() { }
    /// <summary>
    /// Shared empty message for this type, used the same way as in the class above.
    /// </summary>
    private static readonly OfferActionationCountRestriction defaultInstance = new OfferActionationCountRestriction().MakeReadOnly();
    /// <summary>
    /// Sorted for the binary search in MergeFrom; "offerId" at index 1 pairs with tag 8, which is
    /// field 1 as a varint (1&lt;&lt;3|0).
    /// </summary>
    private static readonly string[] _offerActionationCountRestrictionFieldNames = new string[] { "compareType", "offerId", "value" };
    private static readonly uint[] _offerActionationCountRestrictionFieldTags = new uint[] { 24, 8, 16 };
    
    /// <summary>
    /// Extension number of this message on Restriction; it differs from the 125 used above.
    /// </summary>
    public const int ExtFieldNumber = 126;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.OfferActionationCountRestriction> Ext;
    
    public static OfferActionationCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override OfferActionationCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override OfferActionationCountRestriction ThisMessage {
      get { return this; }
    }
    
    static OfferActionationCountRestriction() {
      // Forces Proto.Restriction static initialization before Ext is created, as in the class
      // above.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.OfferActionationCountRestriction>("Sh.Settings.OfferActionationCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.OfferActionationCountRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public const int OfferIdFieldNumber = 1;
    private bool hasOfferId;
    private int offerId_;
    public bool HasOfferId {
      get { return hasOfferId; }
    }
    public int OfferId {
      get { return offerId_; }
    }
    
    public const int ValueFieldNumber = 2;
    private bool hasValue;
    private int value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public int Value {
      get { return value_; }
    }
    
    public const int CompareTypeFieldNumber = 3;
    private bool hasCompareType;
    /// <summary>
    /// The unset value here is EQUAL, unlike MORE_OR_EQUAL in ConfiguredValueRestriction.
    /// </summary>
    private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// All three fields are required here, whereas compareType is optional in
    /// ConfiguredValueRestriction.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOfferId) return false;
        if (!hasValue) return false;
        if (!hasCompareType) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // In sorted order, index 1 is "offerId", 2 is "value" and 0 is "compareType".
      string[] field_names = _offerActionationCountRestrictionFieldNames;
      if (hasOfferId) {
        output.WriteInt32(1, field_names[1], OfferId);
      }
      if (hasValue) {
        output.WriteInt32(2, field_names[2], Value);
      }
      if (hasCompareType) {
        output.WriteEnum(3, field_names[0], (int) CompareType, CompareType);
      }
    }
    
    /// <summary>
    /// Same -1 sentinel as above; the memo holds because handed-out instances are never written by
    /// a Builder.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Example: offerId = 300 alone takes one tag byte plus a two-byte varint (300 is below 16384),
    /// so 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasOfferId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, OfferId);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Value);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // XOR over the type hash and present fields only, consistent with Equals below.
      int hash = GetType().GetHashCode();
      if (hasOfferId) hash ^= OfferId.GetHashCode();
      if (hasValue) hash ^= Value.GetHashCode();
      if (hasCompareType) hash ^= CompareType.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      // Presence must match field by field, and values are compared only where present.
      OfferActionationCountRestriction other = obj as OfferActionationCountRestriction;
      if (other == null) return false;
      if (hasOfferId != other.hasOfferId || (hasOfferId && !OfferId.Equals(other.OfferId))) return false;
      if (hasValue != other.hasValue || (hasValue && !Value.Equals(other.Value))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !CompareType.Equals(other.CompareType))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("offerId", hasOfferId, OfferId, writer);
      PrintField("value", hasValue, Value, writer);
      PrintField("compareType", hasCompareType, CompareType, writer);
    }
    
    public static OfferActionationCountRestriction ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges into a fresh Builder and finishes with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseDelimitedFrom(global::System.IO.Stream input) {
      // Length-prefixed read, so consecutive messages on one stream can be separated.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OfferActionationCountRestriction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged; protection comes from the Builder's flag.
    /// </summary>
    private OfferActionationCountRestriction MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance with the new Builder until the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(OfferActionationCountRestriction prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<OfferActionationCountRestriction, Builder> {
      /// <summary>
      /// True while result may be shared and must be copied before a write.
      /// </summary>
      private bool resultIsReadOnly;
      private OfferActionationCountRestriction result;
      
      public Builder() {
        result = OfferActionationCountRestriction.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(OfferActionationCountRestriction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Clears the flag before merging the original back in, which keeps the nested PrepareBuilder
      /// call in MergeFrom from recursing.
      /// </summary>
      private OfferActionationCountRestriction PrepareBuilder() {
        if (resultIsReadOnly) {
          OfferActionationCountRestriction original = result;
          result = new OfferActionationCountRestriction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override OfferActionationCountRestriction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to sharing the default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = OfferActionationCountRestriction.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Shares a read-only result and copies a private one, so two builders never write into the
      /// same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override OfferActionationCountRestriction DefaultInstanceForType {
        get { return global::Sh.Settings.OfferActionationCountRestriction.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the builder read-only before handing out result, so the next change copies first;
      /// required fields are not checked.
      /// </summary>
      public override OfferActionationCountRestriction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is OfferActionationCountRestriction) {
          return MergeFrom((OfferActionationCountRestriction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields present in other; the reference check skips the empty default
      /// instance.
      /// </summary>
      public override Builder MergeFrom(OfferActionationCountRestriction other) {
        if (other == global::Sh.Settings.OfferActionationCountRestriction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOfferId) {
          OfferId = other.OfferId;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasCompareType) {
          CompareType = other.CompareType;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same parsing loop as above: stops at end of input, returns on an end-group tag and writes
      /// straight into result.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Maps a field name to its tag, e.g. "compareType" at index 0 gives 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_offerActionationCountRestrictionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _offerActionationCountRestrictionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name cannot be mapped to any field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The return value of ReadInt32 becomes the presence flag.
              result.hasOfferId = input.ReadInt32(ref result.offerId_);
              break;
            }
            case 16: {
              result.hasValue = input.ReadInt32(ref result.value_);
              break;
            }
            case 24: {
              object unknown;
              // An undefined CompareType number does not set hasCompareType, so IsInitialized
              // would then report the message as incomplete.
              if(input.ReadEnum(ref result.compareType_, out unknown)) {
                result.hasCompareType = true;
              }
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasOfferId {
        get { return result.hasOfferId; }
      }
      public int OfferId {
        get { return result.OfferId; }
        set { SetOfferId(value); }
      }
      /// <summary>
      /// Takes any int; there is no null check because the field is a value type.
      /// </summary>
      public Builder SetOfferId(int value) {
        PrepareBuilder();
        result.hasOfferId = true;
        result.offerId_ = value;
        return this;
      }
      public Builder ClearOfferId() {
        PrepareBuilder();
        result.hasOfferId = false;
        result.offerId_ = 0;
        return this;
      }
      
      public bool HasValue {
        get { return result.hasValue; }
      }
      public int Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(int value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Puts back 0 with the flag cleared, so the field reads as never set.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0;
        return this;
      }
      
      public bool HasCompareType {
        get { return result.hasCompareType; }
      }
      public global::Sh.Settings.CompareType CompareType {
        get { return result.CompareType; }
        set { SetCompareType(value); }
      }
      public Builder SetCompareType(global::Sh.Settings.CompareType value) {
        PrepareBuilder();
        result.hasCompareType = true;
        result.compareType_ = value;
        return this;
      }
      public Builder ClearCompareType() {
        PrepareBuilder();
        result.hasCompareType = false;
        // EQUAL matches this field's initializer in the message class.
        result.compareType_ = global::Sh.Settings.CompareType.EQUAL;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
