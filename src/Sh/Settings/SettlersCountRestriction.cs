/*
 * Defines a protocol buffer lite message carried as extension field 123 of Restriction: a required
 * settlers count, an optional comparison type, and two repeated lists of nested filter messages,
 * StatFilter and StarFilter. Each message type is immutable once built and is only filled through
 * its nested Builder. The Builder shares its current result until the first write, copies it then,
 * and marks it read-only again in BuildPartial. Parsing runs through Builder.MergeFrom over a
 * coded input stream, which maps field names or wire tags to fields. Writing runs through WriteTo,
 * which first computes and caches SerializedSize. IsInitialized checks the required fields and,
 * for the outer message, every list element too.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Outer message with two repeated filter lists, a required SettlersCount and an optional
  /// CompareType; it also owns the Ext descriptor that attaches it to Restriction.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SettlersCountRestriction : pb::GeneratedMessageLite<SettlersCountRestriction, global::Sh.Settings.SettlersCountRestriction.Builder> {
    /// <summary>
    /// Private so that instances come only from the builders, the parse methods or the shared
    /// default instance.
    /// </summary>
    private SettlersCountRestriction() { }
    /// <summary>
    /// Field initializers run before the static constructor body, so this instance already exists
    /// when the static constructor passes DefaultInstance into Ext. MakeReadOnly freezes its two
    /// empty lists, so builders can share it safely until they first write.
    /// </summary>
    private static readonly SettlersCountRestriction defaultInstance = new SettlersCountRestriction().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order because MergeFrom finds names with Array.BinarySearch; entry
    /// i here pairs with entry i of the tag array, and WriteTo picks names by these same indices,
    /// so stats is index 3.
    /// </summary>
    private static readonly string[] _settlersCountRestrictionFieldNames = new string[] { "compareType", "settlersCount", "stars", "stats" };
    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type: stats
    /// 1&lt;&lt;3|2 = 10, stars 2&lt;&lt;3|2 = 18, settlersCount 3&lt;&lt;3|0 = 24, compareType
    /// 4&lt;&lt;3|0 = 32.
    /// </summary>
    private static readonly uint[] _settlersCountRestrictionFieldTags = new uint[] { 32, 24, 18, 10 };
    public const int ExtFieldNumber = 123;
    /// <summary>
    /// Assigned once, in the static constructor; it links this message type to Restriction as a
    /// message-typed extension numbered ExtFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.SettlersCountRestriction> Ext;
    static SettlersCountRestriction() {
      // Reading the Descriptor property of Sh.Settings.Proto.Restriction makes that type run its
      // static initialization before Ext is built here; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      // The extension is named by its full dotted name and uses Restriction.DefaultInstance as the
      // containing type and this type's DefaultInstance as the message prototype.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.SettlersCountRestriction>("Sh.Settings.SettlersCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.SettlersCountRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    /// <summary>
    /// Shared instance with every has-flag false and both lists empty; builders start from it, and
    /// MergeFrom skips it because it carries no set fields.
    /// </summary>
    public static SettlersCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SettlersCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SettlersCountRestriction ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    /// <summary>
    /// Static holder that only scopes the two filter message types under the outer message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message with a required Stat and Val and an optional CompareType; IsInitialized is
      /// false until both required fields are set.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatFilter : pb::GeneratedMessageLite<StatFilter, StatFilter.Builder> {
        private StatFilter() { }
        private static readonly StatFilter defaultInstance = new StatFilter().MakeReadOnly();
        /// <summary>
        /// Sorted in ordinal order for the binary search in MergeFrom: compareType, stat, val.
        /// </summary>
        private static readonly string[] _statFilterFieldNames = new string[] { "compareType", "stat", "val" };
        /// <summary>
        /// Tags line up with the sorted names: compareType 3&lt;&lt;3 = 24, stat 1&lt;&lt;3 = 8,
        /// val 2&lt;&lt;3 = 16, all varint wire type 0.
        /// </summary>
        private static readonly uint[] _statFilterFieldTags = new uint[] { 24, 8, 16 };
        static StatFilter() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
        }
        
        public static StatFilter DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StatFilter DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StatFilter ThisMessage {
          get { return this; }
        }
        
        /// <summary>
        /// REQUIRED
        /// </summary>
        public const int StatFieldNumber = 1;
        /// <summary>
        /// The has-flag tells an unset field from one set to its default value; Equals,
        /// GetHashCode, WriteTo and size computation all consult it.
        /// </summary>
        private bool hasStat;
        private global::Sh.Settings.UnitStat stat_;
        public bool HasStat {
          get { return hasStat; }
        }
        public global::Sh.Settings.UnitStat Stat {
          get { return stat_; }
        }
        
        /// <summary>
        /// REQUIRED
        /// </summary>
        public const int ValFieldNumber = 2;
        private bool hasVal;
        private int val_;
        public bool HasVal {
          get { return hasVal; }
        }
        public int Val {
          get { return val_; }
        }
        
        public const int CompareTypeFieldNumber = 3;
        private bool hasCompareType;
        /// <summary>
        /// An unset CompareType still reads as MORE_OR_EQUAL, because this initializer and
        /// ClearCompareType both store that value.
        /// </summary>
        private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
        public bool HasCompareType {
          get { return hasCompareType; }
        }
        public global::Sh.Settings.CompareType CompareType {
          get { return compareType_; }
        }
        
        /// <summary>
        /// CompareType is not checked, so a filter with only Stat and Val set counts as complete.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasStat) return false;
            if (!hasVal) return false;
            return true;
          }
        }

        
        /// <summary>
        /// Writes fields in field-number order and skips any unset field; the names come from the
        /// alphabetical array, so stat is index 1, val index 2 and compareType index 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          // Computes and caches the size before any field is written; the local value is not used
          // further here.
          int size = SerializedSize;
          string[] field_names = _statFilterFieldNames;
          if (hasStat) {
            output.WriteEnum(1, field_names[1], (int) Stat, Stat);
          }
          if (hasVal) {
            output.WriteInt32(2, field_names[2], Val);
          }
          if (hasCompareType) {
            output.WriteEnum(3, field_names[0], (int) CompareType, CompareType);
          }
        }
        
        /// <summary>
        /// -1 means not yet computed; any real size is zero or more, so the sentinel never
        /// collides.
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
        /// Sums tag plus value size per set field. Example: stat with enum value 2 costs one tag
        /// byte plus one value byte, 2 in total; val 300 costs one tag byte plus a two-byte varint,
        /// 3 in total; unset compareType adds 0, giving 5. A negative val takes a ten-byte varint,
        /// so val = -1 alone gives 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasStat) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
          }
          if (hasVal) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Val);
          }
          if (hasCompareType) {
            size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
          }
          // The cached value is returned by every later call, so it is only correct while the
          // fields stay unchanged.
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Starts from the runtime type's hash and XORs in only set fields, so unset fields never
        /// affect the result, matching Equals.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasStat) hash ^= stat_.GetHashCode();
          if (hasVal) hash ^= val_.GetHashCode();
          if (hasCompareType) hash ^= compareType_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Has-flags must match first; values are compared only for fields both sides have set, so
        /// stored values behind a false flag are ignored.
        /// </summary>
        public override bool Equals(object obj) {
          StatFilter other = obj as StatFilter;
          if (other == null) return false;
          if (hasStat != other.hasStat || (hasStat && !stat_.Equals(other.stat_))) return false;
          if (hasVal != other.hasVal || (hasVal && !val_.Equals(other.val_))) return false;
          if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
          return true;
        }
        
        /// <summary>
        /// Passes each has-flag along with the value so that PrintField can tell set fields from
        /// unset ones.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("stat", hasStat, stat_, writer);
          PrintField("val", hasVal, val_, writer);
          PrintField("compareType", hasCompareType, compareType_, writer);
        }
        
        /// <summary>
        /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes
        /// with BuildParsed; overloads without a registry cannot resolve extensions.
        /// </summary>
        public static StatFilter ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatFilter ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StatFilter ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatFilter ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StatFilter ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatFilter ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Delimited parsing expects a length prefix before the message bytes, so several messages
        /// can follow one another on one stream.
        /// </summary>
        public static StatFilter ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static StatFilter ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static StatFilter ParseFrom(pb::ICodedInputStream input) {
          return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatFilter ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// StatFilter has no lists to freeze, so nothing changes here; read-only state lives in the
        /// builder's flag.
        /// </summary>
        private StatFilter MakeReadOnly() {
          return this;
        }
        
        /// <summary>
        /// A new builder starts from the shared default instance and allocates nothing until its
        /// first write.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        /// <summary>
        /// The prototype is shared rather than copied; the builder only copies it when a setter or
        /// merge first runs.
        /// </summary>
        public static Builder CreateBuilder(global::Sh.Settings.SettlersCountRestriction.Types.StatFilter prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Copy-on-write builder: result may point at a shared, read-only message until
        /// PrepareBuilder replaces it with a private copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter, Builder> {
          /// <summary>
          /// True whenever result may be shared with others: the default instance, a prototype, or
          /// a message already handed out by BuildPartial.
          /// </summary>
          private bool resultIsReadOnly;
          private global::Sh.Settings.SettlersCountRestriction.Types.StatFilter result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(global::Sh.Settings.SettlersCountRestriction.Types.StatFilter cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// On the first write, swaps in a new empty StatFilter and merges the shared original
          /// into it, so the shared message is never touched; later calls just return the private
          /// copy.
          /// </summary>
          private global::Sh.Settings.SettlersCountRestriction.Types.StatFilter PrepareBuilder() {
            if (resultIsReadOnly) {
              global::Sh.Settings.SettlersCountRestriction.Types.StatFilter original = result;
              result = new global::Sh.Settings.SettlersCountRestriction.Types.StatFilter();
              resultIsReadOnly = false;
              // MergeFrom calls PrepareBuilder again, but the flag is already false, so there is
              // no loop; if the original is the default instance, MergeFrom returns at once.
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override global::Sh.Settings.SettlersCountRestriction.Types.StatFilter MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Points back at the shared default instance instead of clearing fields in place, so a
          /// message already returned by BuildPartial is left untouched.
          /// </summary>
          public override Builder Clear() {
            result = global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders; a private one is copied through
          /// MergeFrom, so later writes to either builder stay apart.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
            return new Builder().MergeFrom(result);
            }
          }
          
          public override global::Sh.Settings.SettlersCountRestriction.Types.StatFilter DefaultInstanceForType {
            get { return global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.DefaultInstance; }
          }
          
          /// <summary>
          /// Hands out result and marks it read-only, so the next setter copies it again rather
          /// than changing the message just returned.
          /// </summary>
          public override global::Sh.Settings.SettlersCountRestriction.Types.StatFilter BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// Other StatFilter messages take the typed merge; anything else goes to the base class
          /// merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is global::Sh.Settings.SettlersCountRestriction.Types.StatFilter) {
              return MergeFrom((global::Sh.Settings.SettlersCountRestriction.Types.StatFilter) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Only fields set in other overwrite this builder; unset ones keep their current values.
          /// Example: builder Val 3, CompareType set; other Val 7 with no CompareType gives Val 7
          /// and the old CompareType.
          /// </summary>
          public override Builder MergeFrom(global::Sh.Settings.SettlersCountRestriction.Types.StatFilter other) {
            if (other == global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasStat) {
              Stat = other.Stat;
            }
            if (other.HasVal) {
              Val = other.Val;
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
          /// Reads tags until ReadTag returns false or an end-group tag appears; unrecognized tags
          /// go to ParseUnknownField, so extra fields in the input do not stop parsing.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag paired with a field name comes from input that names its fields; the
              // name is mapped to its wire tag through the sorted name and tag arrays, and unknown
              // names are passed on without further handling here.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_statFilterFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _statFilterFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 with no field name cannot be a valid field, so parsing fails with
                // InvalidTag.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message when it was read as part of an enclosing
                  // group.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  object unknown;
                  // The has-flag is set only when ReadEnum returns true; the unknown out value is
                  // not used here.
                  if(input.ReadEnum(ref result.stat_, out unknown)) {
                    result.hasStat = true;
                  }
                  break;
                }
                case 16: {
                  // The flag takes whatever ReadInt32 returns, so a failed read leaves Val marked
                  // unset even if it had been set before.
                  result.hasVal = input.ReadInt32(ref result.val_);
                  break;
                }
                case 24: {
                  object unknown;
                  if(input.ReadEnum(ref result.compareType_, out unknown)) {
                    result.hasCompareType = true;
                  }
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          
          /// <summary>
          /// REQUIRED
          /// </summary>
          public bool HasStat {
            // Getters read result directly and never call PrepareBuilder, so reading allocates
            // nothing.
            get { return result.hasStat; }
          }
          public global::Sh.Settings.UnitStat Stat {
            get { return result.Stat; }
            set { SetStat(value); }
          }
          /// <summary>
          /// Copies a shared result first, then sets value and flag together so they stay in step.
          /// </summary>
          public Builder SetStat(global::Sh.Settings.UnitStat value) {
            PrepareBuilder();
            result.hasStat = true;
            result.stat_ = value;
            return this;
          }
          /// <summary>
          /// Resets the value along with the flag, so a later read of Stat returns
          /// UNKNOWN_UNIT_STAT rather than the old value.
          /// </summary>
          public Builder ClearStat() {
            PrepareBuilder();
            result.hasStat = false;
            result.stat_ = global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT;
            return this;
          }
          
          /// <summary>
          /// REQUIRED
          /// </summary>
          public bool HasVal {
            get { return result.hasVal; }
          }
          public int Val {
            get { return result.Val; }
            set { SetVal(value); }
          }
          /// <summary>
          /// Any int is accepted; ranges are not checked here.
          /// </summary>
          public Builder SetVal(int value) {
            PrepareBuilder();
            result.hasVal = true;
            result.val_ = value;
            return this;
          }
          /// <summary>
          /// Stores 0 along with clearing the flag.
          /// </summary>
          public Builder ClearVal() {
            PrepareBuilder();
            result.hasVal = false;
            result.val_ = 0;
            return this;
          }
          
          public bool HasCompareType {
            get { return result.hasCompareType; }
          }
          public global::Sh.Settings.CompareType CompareType {
            get { return result.CompareType; }
            set { SetCompareType(value); }
          }
          /// <summary>
          /// Stores any enum value given, including values outside the named members.
          /// </summary>
          public Builder SetCompareType(global::Sh.Settings.CompareType value) {
            PrepareBuilder();
            result.hasCompareType = true;
            result.compareType_ = value;
            return this;
          }
          /// <summary>
          /// Restores MORE_OR_EQUAL, the same value the field initializer uses, so Clear and
          /// never-set read alike.
          /// </summary>
          public Builder ClearCompareType() {
            PrepareBuilder();
            result.hasCompareType = false;
            result.compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
            return this;
          }
          #endregion
          
        }
        
      }

      /// <summary>
      /// Nested message with only Val required; CompareType is optional and reads as MORE_OR_EQUAL
      /// when unset.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StarFilter : pb::GeneratedMessageLite<StarFilter, StarFilter.Builder> {
        private StarFilter() { }
        private static readonly StarFilter defaultInstance = new StarFilter().MakeReadOnly();
        /// <summary>
        /// Sorted in ordinal order for the binary search in MergeFrom: compareType before val.
        /// </summary>
        private static readonly string[] _starFilterFieldNames = new string[] { "compareType", "val" };
        /// <summary>
        /// val is field 1 with varint tag 1&lt;&lt;3 = 8 and compareType is field 2 with tag
        /// 2&lt;&lt;3 = 16, paired with the sorted names.
        /// </summary>
        private static readonly uint[] _starFilterFieldTags = new uint[] { 16, 8 };
        static StarFilter() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
        }
        
        public static StarFilter DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StarFilter DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StarFilter ThisMessage {
          get { return this; }
        }
        
        /// <summary>
        /// REQUIRED
        /// </summary>
        public const int ValFieldNumber = 1;
        private bool hasVal;
        private int val_;
        public bool HasVal {
          get { return hasVal; }
        }
        public int Val {
          get { return val_; }
        }
        
        public const int CompareTypeFieldNumber = 2;
        private bool hasCompareType;
        private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
        public bool HasCompareType {
          get { return hasCompareType; }
        }
        public global::Sh.Settings.CompareType CompareType {
          get { return compareType_; }
        }
        
        /// <summary>
        /// Only Val is required; a missing CompareType does not block the build.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasVal) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes val as field 1 and compareType as field 2, taking their names from indices 1 and
        /// 0 of the sorted array.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _starFilterFieldNames;
          if (hasVal) {
            output.WriteInt32(1, field_names[1], Val);
          }
          if (hasCompareType) {
            output.WriteEnum(2, field_names[0], (int) CompareType, CompareType);
          }
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Example: val 5 costs one tag byte plus one value byte, 2 in total; a set compareType
        /// with a small enum value adds 2 more, giving 4.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasVal) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Val);
          }
          if (hasCompareType) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Starts from the type hash and XORs in only the set fields, so two filters equal by
        /// Equals hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasVal) hash ^= val_.GetHashCode();
          if (hasCompareType) hash ^= compareType_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// A filter with Val unset never equals one with Val set, whatever value is stored.
        /// </summary>
        public override bool Equals(object obj) {
          StarFilter other = obj as StarFilter;
          if (other == null) return false;
          if (hasVal != other.hasVal || (hasVal && !val_.Equals(other.val_))) return false;
          if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("val", hasVal, val_, writer);
          PrintField("compareType", hasCompareType, compareType_, writer);
        }

        public static StarFilter ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StarFilter ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StarFilter ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StarFilter ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static StarFilter ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StarFilter ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static StarFilter ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static StarFilter ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static StarFilter ParseFrom(pb::ICodedInputStream input) {
          return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StarFilter ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Nothing to freeze; StarFilter holds no lists.
        /// </summary>
        private StarFilter MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(global::Sh.Settings.SettlersCountRestriction.Types.StarFilter prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter, Builder> {
          private bool resultIsReadOnly;
          private global::Sh.Settings.SettlersCountRestriction.Types.StarFilter result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(global::Sh.Settings.SettlersCountRestriction.Types.StarFilter cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Same copy-on-write step as in StatFilter: the shared original is merged into a new
          /// private StarFilter before any write.
          /// </summary>
          private global::Sh.Settings.SettlersCountRestriction.Types.StarFilter PrepareBuilder() {
            if (resultIsReadOnly) {
              global::Sh.Settings.SettlersCountRestriction.Types.StarFilter original = result;
              result = new global::Sh.Settings.SettlersCountRestriction.Types.StarFilter();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override global::Sh.Settings.SettlersCountRestriction.Types.StarFilter MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
            return new Builder().MergeFrom(result);
            }
          }
          
          public override global::Sh.Settings.SettlersCountRestriction.Types.StarFilter DefaultInstanceForType {
            get { return global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.DefaultInstance; }
          }
          
          /// <summary>
          /// After this call, the returned message is shared, so any further setter makes a fresh
          /// copy first.
          /// </summary>
          public override global::Sh.Settings.SettlersCountRestriction.Types.StarFilter BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is global::Sh.Settings.SettlersCountRestriction.Types.StarFilter) {
              return MergeFrom((global::Sh.Settings.SettlersCountRestriction.Types.StarFilter) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Copies only the fields other has set; merging the default instance is skipped since it
          /// sets none.
          /// </summary>
          public override Builder MergeFrom(global::Sh.Settings.SettlersCountRestriction.Types.StarFilter other) {
            if (other == global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasVal) {
              Val = other.Val;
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
          /// Tag 8 reads val and tag 16 reads compareType; other tags go to ParseUnknownField, and
          /// an end-group tag returns early.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_starFilterFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _starFilterFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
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
                  // The flag mirrors the success of the read.
                  result.hasVal = input.ReadInt32(ref result.val_);
                  break;
                }
                case 16: {
                  object unknown;
                  // The flag is set only when ReadEnum returns true.
                  if(input.ReadEnum(ref result.compareType_, out unknown)) {
                    result.hasCompareType = true;
                  }
                  break;
                }
              }
            }

            return this;
          }
          
          #region Properties
          
          /// <summary>
          /// REQUIRED
          /// </summary>
          public bool HasVal {
            get { return result.hasVal; }
          }
          public int Val {
            get { return result.Val; }
            set { SetVal(value); }
          }
          /// <summary>
          /// Prepares a private result before writing so shared messages are never changed.
          /// </summary>
          public Builder SetVal(int value) {
            PrepareBuilder();
            result.hasVal = true;
            result.val_ = value;
            return this;
          }
          public Builder ClearVal() {
            PrepareBuilder();
            result.hasVal = false;
            result.val_ = 0;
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
          /// <summary>
          /// Restores the MORE_OR_EQUAL default together with clearing the flag.
          /// </summary>
          public Builder ClearCompareType() {
            PrepareBuilder();
            result.hasCompareType = false;
            result.compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
            return this;
          }
          #endregion
        }

      }

    }
    #endregion
    
    /// <summary>
    /// Repeated field 1, written once per element with length-delimited tag 10.
    /// </summary>
    public const int StatsFieldNumber = 1;
    /// <summary>
    /// PopsicleList stays writable inside a builder's private result and is frozen by MakeReadOnly
    /// once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter> stats_ = new pbc::PopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter>();
    /// <summary>
    /// Returns the list object itself, not a copy; on a built message it is already frozen.
    /// </summary>
    public scg::IList<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter> StatsList {
      get { return stats_; }
    }
    public int StatsCount {
      get { return stats_.Count; }
    }
    /// <summary>
    /// Index runs from 0 to StatsCount - 1 and is passed straight to the list indexer.
    /// </summary>
    public global::Sh.Settings.SettlersCountRestriction.Types.StatFilter GetStats(int index) {
      return stats_[index];
    }

    public const int StarsFieldNumber = 2;
    /// <summary>
    /// Repeated field 2, written with tag 18; frozen together with the stats list in MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter> stars_ = new pbc::PopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter>();
    public scg::IList<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter> StarsList {
      get { return stars_; }
    }
    public int StarsCount {
      get { return stars_.Count; }
    }
    public global::Sh.Settings.SettlersCountRestriction.Types.StarFilter GetStars(int index) {
      return stars_[index];
    }

    /// <summary>
    /// REQUIRED
    /// </summary>
    public const int SettlersCountFieldNumber = 3;
    /// <summary>
    /// Required field; IsInitialized is false until it is set, even when both lists are full.
    /// </summary>
    private bool hasSettlersCount;
    private int settlersCount_;
    public bool HasSettlersCount {
      get { return hasSettlersCount; }
    }
    public int SettlersCount {
      get { return settlersCount_; }
    }
    
    public const int CompareTypeFieldNumber = 4;
    private bool hasCompareType;
    /// <summary>
    /// Unset reads as MORE_OR_EQUAL, the same value ClearCompareType restores.
    /// </summary>
    private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// Fails on a missing SettlersCount or on the first list element that lacks its own required
    /// fields; empty lists pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSettlersCount) return false;
        foreach (global::Sh.Settings.SettlersCountRestriction.Types.StatFilter element in StatsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.SettlersCountRestriction.Types.StarFilter element in StarsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes the two lists first, then the scalars, in field-number order; empty lists and unset
    /// fields produce no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _settlersCountRestrictionFieldNames;
      // WriteMessageArray is called only for a non-empty list, with the name at index 3 of the
      // sorted array.
      if (stats_.Count > 0) {
        output.WriteMessageArray(1, field_names[3], stats_);
      }
      if (stars_.Count > 0) {
        output.WriteMessageArray(2, field_names[2], stars_);
      }
      if (hasSettlersCount) {
        output.WriteInt32(3, field_names[1], SettlersCount);
      }
      if (hasCompareType) {
        output.WriteEnum(4, field_names[0], (int) CompareType, CompareType);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each list element costs its tag, a length varint and its own size. Example: one StatFilter
    /// of 5 bytes gives 1 + 1 + 5 = 7; SettlersCount 10 adds 2; with no stars and no compareType
    /// the total is 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.Settings.SettlersCountRestriction.Types.StatFilter element in StatsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.SettlersCountRestriction.Types.StarFilter element in StarsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasSettlersCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, SettlersCount);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) CompareType);
      }
      // Cached after the first call; the lists are frozen on built messages, so the elements
      // cannot be swapped out later.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// XOR makes the hash independent of list order, while Equals compares lists position by
    /// position; equal messages still always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(var element in stats_)
        hash ^= element.GetHashCode();
      foreach(var element in stars_)
        hash ^= element.GetHashCode();
      if (hasSettlersCount) hash ^= settlersCount_.GetHashCode();
      if (hasCompareType) hash ^= compareType_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Lists must have the same length and equal elements at every index; scalars compare only when
    /// set.
    /// </summary>
    public override bool Equals(object obj) {
      SettlersCountRestriction other = obj as SettlersCountRestriction;
      if (other == null) return false;
      if(stats_.Count != other.stats_.Count) return false;
      for (int ix = 0; ix < stats_.Count; ix++)
        if(!stats_[ix].Equals(other.stats_[ix])) return false;
      if(stars_.Count != other.stars_.Count) return false;
      for (int ix = 0; ix < stars_.Count; ix++)
        if(!stars_[ix].Equals(other.stars_[ix])) return false;
      if (hasSettlersCount != other.hasSettlersCount || (hasSettlersCount && !settlersCount_.Equals(other.settlersCount_))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      return true;
    }
    
    /// <summary>
    /// Lists are printed whole; scalars are printed together with their has-flags.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("stats", stats_, writer);
      PrintField("stars", stars_, writer);
      PrintField("settlersCount", hasSettlersCount, settlersCount_, writer);
      PrintField("compareType", hasCompareType, compareType_, writer);
    }

#region MessageLite Methods
    /// <summary>
    /// Each overload merges the input into a fresh builder and finishes with BuildParsed; overloads
    /// that take a registry pass it down so that extensions can be resolved.
    /// </summary>
    public static SettlersCountRestriction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, leaving the stream positioned after it.
    /// </summary>
    public static SettlersCountRestriction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SettlersCountRestriction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder)CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SettlersCountRestriction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing both lists keeps a built message from being changed through StatsList or StarsList.
    /// </summary>
    private SettlersCountRestriction MakeReadOnly() {
      stats_.MakeReadOnly();
      stars_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Shares the prototype until the first write; its frozen lists are copied only then.
    /// </summary>
    public static Builder CreateBuilder(global::Sh.Settings.SettlersCountRestriction prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Copy-on-write builder for the outer message; result stays shared until PrepareBuilder makes
    /// a private copy with writable lists.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<global::Sh.Settings.SettlersCountRestriction, Builder> {
      /// <summary>
      /// True while result may be shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private global::Sh.Settings.SettlersCountRestriction result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(global::Sh.Settings.SettlersCountRestriction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The new instance starts with fresh empty lists, and merging the original appends its
      /// elements, so the frozen lists of the shared message are never written.
      /// </summary>
      private global::Sh.Settings.SettlersCountRestriction PrepareBuilder() {
        if (resultIsReadOnly) {
          global::Sh.Settings.SettlersCountRestriction original = result;
          result = new global::Sh.Settings.SettlersCountRestriction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override global::Sh.Settings.SettlersCountRestriction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all lists and fields by pointing at the shared default instance; nothing is freed or
      /// cleared in place.
      /// </summary>
      public override Builder Clear() {
        result = global::Sh.Settings.SettlersCountRestriction.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Sharing a read-only result is enough; a private result is copied through MergeFrom so the
      /// two builders never share writable lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
        return new Builder().MergeFrom(result);
        }
      }
      
      public override global::Sh.Settings.SettlersCountRestriction DefaultInstanceForType {
        get { return global::Sh.Settings.SettlersCountRestriction.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the lists through MakeReadOnly and marks the result read-only, so the next write
      /// copies it again.
      /// </summary>
      public override global::Sh.Settings.SettlersCountRestriction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Only the exact outer message type takes the typed merge; other messages go to the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is global::Sh.Settings.SettlersCountRestriction) {
          return MergeFrom((global::Sh.Settings.SettlersCountRestriction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Lists are appended, scalars overwritten only when set in other. Example: builder stats
      /// [a], SettlersCount 3; other stats [b], SettlersCount 5, CompareType unset gives stats [a,
      /// b], SettlersCount 5 and the old CompareType.
      /// </summary>
      public override Builder MergeFrom(global::Sh.Settings.SettlersCountRestriction other) {
        if (other == global::Sh.Settings.SettlersCountRestriction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.stats_.Count != 0) {
          result.stats_.Add(other.stats_);
        }
        if (other.stars_.Count != 0) {
          result.stars_.Add(other.stars_);
        }
        if (other.HasSettlersCount) {
          SettlersCount = other.SettlersCount;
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
      /// Fields may arrive in any order and any number of times; each repeated element is appended,
      /// and a later scalar value replaces an earlier one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_settlersCountRestrictionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _settlersCountRestrictionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Reads StatFilter elements and appends them to the private stats list, parsing each
              // against the StatFilter default instance with the same registry.
              input.ReadMessageArray(tag, field_name, result.stats_, global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.stars_, global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              // The flag takes the result of ReadInt32, so a failed read leaves SettlersCount
              // unset.
              result.hasSettlersCount = input.ReadInt32(ref result.settlersCount_);
              break;
            }
            case 32: {
              object unknown;
              // The has-flag is set only when ReadEnum returns true; the unknown out value is
              // discarded.
              if(input.ReadEnum(ref result.compareType_, out unknown)) {
                result.hasCompareType = true;
              }
              break;
            }
          }
        }

        return this;
      }

#endregion

      
      /// <summary>
      /// Calls PrepareBuilder so the returned list is the private, writable one; changes made
      /// through it go straight into this builder's result.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter> StatsList {
        get { return PrepareBuilder().stats_; }
      }
      /// <summary>
      /// Reads without preparing, so counting allocates nothing even while result is still shared.
      /// </summary>
      public int StatsCount {
        get { return result.StatsCount; }
      }
      public global::Sh.Settings.SettlersCountRestriction.Types.StatFilter GetStats(int index) {
        return result.GetStats(index);
      }
      /// <summary>
      /// Rejects a null value before preparing; index must already exist in the list.
      /// </summary>
      public Builder SetStats(int index, global::Sh.Settings.SettlersCountRestriction.Types.StatFilter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stats_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the element at call time; the list stores that message, so later edits to the
      /// sub-builder do not reach this list.
      /// </summary>
      public Builder SetStats(int index, global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stats_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Null is rejected before the builder copies anything.
      /// </summary>
      public Builder AddStats(global::Sh.Settings.SettlersCountRestriction.Types.StatFilter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stats_.Add(value);
        return this;
      }
      public Builder AddStats(global::Sh.Settings.SettlersCountRestriction.Types.StatFilter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stats_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value in enumeration order to the private list.
      /// </summary>
      public Builder AddRangeStats(scg::IEnumerable<global::Sh.Settings.SettlersCountRestriction.Types.StatFilter> values) {
        PrepareBuilder();
        result.stats_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the private list; a message returned earlier by BuildPartial keeps its
      /// elements.
      /// </summary>
      public Builder ClearStats() {
        PrepareBuilder();
        result.stats_.Clear();
        return this;
      }
      
      /// <summary>
      /// Like StatsList, prepares first so the caller gets the builder's writable list.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter> StarsList {
        get { return PrepareBuilder().stars_; }
      }
      public int StarsCount {
        get { return result.StarsCount; }
      }
      public global::Sh.Settings.SettlersCountRestriction.Types.StarFilter GetStars(int index) {
        return result.GetStars(index);
      }
      /// <summary>
      /// Replaces the element at an existing index after a null check.
      /// </summary>
      public Builder SetStars(int index, global::Sh.Settings.SettlersCountRestriction.Types.StarFilter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stars_[index] = value;
        return this;
      }
      public Builder SetStars(int index, global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stars_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStars(global::Sh.Settings.SettlersCountRestriction.Types.StarFilter value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stars_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the sub-builder now and appends the result, not the builder.
      /// </summary>
      public Builder AddStars(global::Sh.Settings.SettlersCountRestriction.Types.StarFilter.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stars_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStars(scg::IEnumerable<global::Sh.Settings.SettlersCountRestriction.Types.StarFilter> values) {
        PrepareBuilder();
        result.stars_.Add(values);
        return this;
      }
      /// <summary>
      /// Prepares first so a shared message's frozen list is never cleared.
      /// </summary>
      public Builder ClearStars() {
        PrepareBuilder();
        result.stars_.Clear();
        return this;
      }

      /// <summary>
      /// REQUIRED
      /// </summary>
      public bool HasSettlersCount {
        get { return result.hasSettlersCount; }
      }
      public int SettlersCount {
        get { return result.SettlersCount; }
        set { SetSettlersCount(value); }
      }
      /// <summary>
      /// Sets the required field; until this or a merge sets it, IsInitialized stays false.
      /// </summary>
      public Builder SetSettlersCount(int value) {
        PrepareBuilder();
        result.hasSettlersCount = true;
        result.settlersCount_ = value;
        return this;
      }
      /// <summary>
      /// Clearing makes the message incomplete again, because SettlersCount is required.
      /// </summary>
      public Builder ClearSettlersCount() {
        PrepareBuilder();
        result.hasSettlersCount = false;
        result.settlersCount_ = 0;
        return this;
      }
      
      public bool HasCompareType {
        get { return result.hasCompareType; }
      }
      public global::Sh.Settings.CompareType CompareType {
        get { return result.CompareType; }
        set { SetCompareType(value); }
      }
      /// <summary>
      /// Stores any enum value given and marks it set, so WriteTo will emit field 4.
      /// </summary>
      public Builder SetCompareType(global::Sh.Settings.CompareType value) {
        PrepareBuilder();
        result.hasCompareType = true;
        result.compareType_ = value;
        return this;
      }
      /// <summary>
      /// Restores MORE_OR_EQUAL alongside clearing the flag, matching a never-set field.
      /// </summary>
      public Builder ClearCompareType() {
        PrepareBuilder();
        result.hasCompareType = false;
        result.compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
        return this;
      }
    }
  }
  
  #endregion
}
