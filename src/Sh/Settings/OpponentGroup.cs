/*
 * Holds a protocol-buffer message for one location: a location id, a list of opponents (each a
 * name plus an IntRange of ids) and a list of rating/weight integer pairs. Each message exposes
 * getters only; every change goes through its nested Builder, which shares a read-only instance
 * until the first mutation, then edits a private copy and freezes it in BuildPartial. Parsing
 * starts an empty builder, merges wire input tag by tag and builds the result. Writing first fills
 * the cached size, then emits present fields in field-number order, with each repeated field
 * written as one entry per element.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages
  /// <summary>
  /// Top-level message with a required location id and two repeated message fields; instances are
  /// treated as immutable once a builder hands them out.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OpponentGroup : pb::GeneratedMessageLite<OpponentGroup, OpponentGroup.Builder> {
    private OpponentGroup() { }
    /// <summary>
    /// Shared empty instance that every new builder starts from and that MergeFrom skips outright.
    /// MakeReadOnly freezes its two empty lists, so no caller can grow the shared instance.
    /// </summary>
    private static readonly OpponentGroup defaultInstance = new OpponentGroup().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it by field name. Adding a
    /// field means inserting its name in sorted position and its tag at the same index in the
    /// parallel tag array.
    /// </summary>
    private static readonly string[] _opponentGroupFieldNames = new string[] { "locationId", "opponents", "ratingAllocation" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, OR'd with the wire type: locationId
    /// 1&lt;&lt;3|0 = 8 (varint), opponents 2&lt;&lt;3|2 = 18 and ratingAllocation 3&lt;&lt;3|2 =
    /// 26 (length-delimited).
    /// </summary>
    private static readonly uint[] _opponentGroupFieldTags = new uint[] { 8, 18, 26 };
    /// <summary>
    /// Reading PvpSettings.Descriptor forces that type's static initializer to run before this type
    /// is used; the comparison result is thrown away.
    /// </summary>
    static OpponentGroup() {
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }
    
    public static OpponentGroup DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Lets base-class code reach the empty instance of the concrete type without naming it.
    /// </summary>
    public override OpponentGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Lets the shared base class return this object typed as OpponentGroup instead of the base
    /// type.
    /// </summary>
    protected override OpponentGroup ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    /// <summary>
    /// Container for the two message types nested under OpponentGroup.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Message with two required fields: a name string (field 1) and an IntRange called ids
      /// (field 2).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Opponent : pb::GeneratedMessageLite<Opponent, Opponent.Builder> {
        private Opponent() { }
        /// <summary>
        /// Empty read-only Opponent that builders start from and that MergeFrom ignores.
        /// </summary>
        private static readonly Opponent defaultInstance = new Opponent().MakeReadOnly();
        /// <summary>
        /// Sorted by name for the binary search in MergeFrom, so "ids" comes before "name".
        /// </summary>
        private static readonly string[] _opponentFieldNames = new string[] { "ids", "name" };
        /// <summary>
        /// Parallel to the sorted names, not to field numbers: ids is 2&lt;&lt;3|2 = 18 and name is
        /// 1&lt;&lt;3|2 = 10, both length-delimited.
        /// </summary>
        private static readonly uint[] _opponentFieldTags = new uint[] { 18, 10 };
        static Opponent() {
          object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
        }
        
        public static Opponent DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Opponent DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Opponent ThisMessage {
          get { return this; }
        }
        
        public const int NameFieldNumber = 1;
        /// <summary>
        /// The presence flag is kept apart from the value, so a field that was set is told apart
        /// from an unset one even when both hold the same value.
        /// </summary>
        private bool hasName;
        private string name_ = "";
        public bool HasName {
          get { return hasName; }
        }
        public string Name {
          get { return name_; }
        }
        
        public const int IdsFieldNumber = 2;
        private bool hasIds;
        /// <summary>
        /// Null while unset or after ClearIds; the Ids getter substitutes the IntRange default
        /// instance, so readers never see null.
        /// </summary>
        private global::Sh.Settings.IntRange ids_;
        public bool HasIds {
          get { return hasIds; }
        }
        public global::Sh.Settings.IntRange Ids {
          get { return ids_ ?? global::Sh.Settings.IntRange.DefaultInstance; }
        }
        
        /// <summary>
        /// Reports false unless both required fields are present and the nested IntRange is itself
        /// initialized.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasName) return false;
            if (!hasIds) return false;
            if (!Ids.IsInitialized) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Fills the size cache first, then writes name before ids to follow field-number order.
        /// Absent fields are skipped entirely.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _opponentFieldNames;
          if (hasName) {
            // Index 1 picks "name" because the names array is sorted alphabetically, not by field
            // number.
            output.WriteString(1, field_names[1], Name);
          }
          if (hasIds) {
            output.WriteMessage(2, field_names[0], Ids);
          }
        }
        
        /// <summary>
        /// Minus one marks "not yet computed"; any real size is zero or more.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Returns the cached size when present and computes it on first use otherwise.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Sums each present field's tag, length prefix and body, then stores the total. Nothing in
        /// this class resets the cache, so the value assumes the fields do not change after the
        /// first call. Example: name "ab" alone costs 1 tag byte + 1 length byte + 2 bytes = 4.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Name);
          }
          if (hasIds) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Ids);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Starts from the type's hash and XORs in each present field, so an unset field
        /// contributes nothing.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasName) hash ^= Name.GetHashCode();
          if (hasIds) hash ^= ids_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Two Opponents match only when the same fields are present and each present pair of
        /// values is equal; ids is compared through IntRange.Equals.
        /// </summary>
        public override bool Equals(object obj) {
          Opponent other = obj as Opponent;
          if (other == null) return false;
          if (hasName != other.hasName || (hasName && !Name.Equals(other.Name))) return false;
          if (hasIds != other.hasIds || (hasIds && !ids_.Equals(other.ids_))) return false;
          return true;
        }
        
        /// <summary>
        /// Passes each presence flag to PrintField along with the value, so that output depends on
        /// whether the field was set.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("name", hasName, Name, writer);
          PrintField("ids", hasIds, ids_, writer);
        }
        
        /// <summary>
        /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and
        /// finishes with BuildParsed. The extension-registry overloads pass the registry through to
        /// the merge.
        /// </summary>
        public static Opponent ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Opponent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Opponent ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Opponent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Opponent ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Opponent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first and then only that many bytes, so several messages can sit
        /// one after another in a single stream.
        /// </summary>
        public static Opponent ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static Opponent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static Opponent ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Opponent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Opponent has no list fields to freeze, so marking it read-only needs no work.
        /// </summary>
        private Opponent MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        /// <summary>
        /// The builder shares the prototype rather than copying it; the copy happens on the
        /// builder's first mutation.
        /// </summary>
        public static Builder CreateBuilder(Opponent prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Copy-on-write builder for Opponent; result is the instance being assembled and the flag
        /// says whether it may be shared.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<Opponent, Builder> {
          /// <summary>
          /// True while result may be referenced elsewhere (the default instance, a prototype, or a
          /// message already returned by BuildPartial), so it must not be edited in place.
          /// </summary>
          private bool resultIsReadOnly;
          private Opponent result;
          
          public Builder() {
            result = Opponent.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Opponent cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// On the first mutation it swaps the shared instance for a fresh Opponent and merges the
          /// old values into it. The flag is cleared before MergeFrom runs, because MergeFrom calls
          /// PrepareBuilder itself and would otherwise recurse.
          /// </summary>
          private Opponent PrepareBuilder() {
            if (resultIsReadOnly) {
              Opponent original = result;
              result = new Opponent();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Base-class code that edits the message through this property gets a private copy,
          /// never the shared one.
          /// </summary>
          protected override Opponent MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Points back at the shared empty instance instead of clearing fields, so the next edit
          /// starts a fresh copy.
          /// </summary>
          public override Builder Clear() {
            result = Opponent.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A shared result can be shared by the clone too. A private one is copied field by
          /// field, so later edits to either builder do not reach the other.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override Opponent DefaultInstanceForType {
            get { return global::Sh.Settings.OpponentGroup.Types.Opponent.DefaultInstance; }
          }
          
          /// <summary>
          /// Hands out the current instance and marks it shared, so a later edit on this builder
          /// copies it first instead of changing the returned message. It does not check
          /// IsInitialized.
          /// </summary>
          public override Opponent BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Routes another Opponent to the typed merge; any other message type goes to the base
          /// class.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is Opponent) {
              return MergeFrom((Opponent) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Fields present in other overwrite name here, while ids is merged field by field
          /// through MergeIds. Absent fields leave this builder's values alone. The default
          /// instance has nothing set, so merging it returns at once.
          /// </summary>
          public override Builder MergeFrom(Opponent other) {
            if (other == global::Sh.Settings.OpponentGroup.Types.Opponent.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasName) {
              Name = other.Name;
            }
            if (other.HasIds) {
              MergeIds(other.Ids);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until the stream ends or an end-group tag appears. Known tags fill fields
          /// directly on result, which PrepareBuilder has already made private.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a field name comes from a stream that identifies fields by name.
              // The name is looked up in the sorted array and turned into its tag; an unknown name
              // goes to ParseUnknownField and the loop moves on.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_opponentFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _opponentFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Zero is never a legal tag, so it ends parsing with an exception.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag means this message was read as a group inside another, so
                  // control returns to the caller. Other unrecognized tags are passed to
                  // ParseUnknownField.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  // ReadString fills name_ by reference, and its return value becomes the presence
                  // flag.
                  result.hasName = input.ReadString(ref result.name_);
                  break;
                }
                case 18: {
                  // If ids is already set, its current value goes into the sub-builder before
                  // reading, so a repeated occurrence of field 2 merges into the earlier value
                  // instead of replacing it.
                  global::Sh.Settings.IntRange.Builder subBuilder = global::Sh.Settings.IntRange.CreateBuilder();
                  if (result.hasIds) {
                    subBuilder.MergeFrom(Ids);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Ids = subBuilder.BuildPartial();
                  break;
                }
              }
            }
            return this;
          }
          
          
          public bool HasName {
            get { return result.hasName; }
          }
          public string Name {
            get { return result.Name; }
            set { SetName(value); }
          }
          /// <summary>
          /// Refuses null through ThrowHelper, then marks the field present. Setting it again
          /// replaces the value.
          /// </summary>
          public Builder SetName(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasName = true;
            result.name_ = value;
            return this;
          }
          /// <summary>
          /// Clears the presence flag and restores the default value, so HasName turns false and
          /// the field is no longer written.
          /// </summary>
          public Builder ClearName() {
            PrepareBuilder();
            result.hasName = false;
            result.name_ = "";
            return this;
          }
          
          public bool HasIds {
            get { return result.hasIds; }
          }
          public global::Sh.Settings.IntRange Ids {
            get { return result.Ids; }
            set { SetIds(value); }
          }
          /// <summary>
          /// Replaces ids outright, unlike MergeIds, and refuses null.
          /// </summary>
          public Builder SetIds(global::Sh.Settings.IntRange value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasIds = true;
            result.ids_ = value;
            return this;
          }
          /// <summary>
          /// Calls Build on the sub-builder now, so later edits to that builder do not reach this
          /// message.
          /// </summary>
          public Builder SetIds(global::Sh.Settings.IntRange.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasIds = true;
            result.ids_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// When a non-default ids is already held, it merges value into a copy of the current
          /// IntRange; otherwise value is stored as is. Either way the field ends up marked
          /// present.
          /// </summary>
          public Builder MergeIds(global::Sh.Settings.IntRange value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasIds &&
                result.ids_ != global::Sh.Settings.IntRange.DefaultInstance) {
              result.ids_ = global::Sh.Settings.IntRange.CreateBuilder(result.ids_).MergeFrom(value).BuildPartial();
            } else {
              result.ids_ = value;
            }
            result.hasIds = true;
            return this;
          }
          /// <summary>
          /// Stores null rather than the default instance; the Ids getter maps null back to the
          /// default.
          /// </summary>
          public Builder ClearIds() {
            PrepareBuilder();
            result.hasIds = false;
            result.ids_ = null;
            return this;
          }
        }
      }
      
      /// <summary>
      /// Message pairing a required rating with a required weight, both 32-bit integers.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RatingWeight : pb::GeneratedMessageLite<RatingWeight, RatingWeight.Builder> {
        private RatingWeight() { }
        private static readonly RatingWeight defaultInstance = new RatingWeight().MakeReadOnly();
        /// <summary>
        /// Already in sorted order; the tags are 1&lt;&lt;3|0 = 8 and 2&lt;&lt;3|0 = 16, both
        /// varints.
        /// </summary>
        private static readonly string[] _ratingWeightFieldNames = new string[] { "rating", "weight" };
        private static readonly uint[] _ratingWeightFieldTags = new uint[] { 8, 16 };
        static RatingWeight() {
          object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
        }
        
        public static RatingWeight DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RatingWeight DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override RatingWeight ThisMessage {
          get { return this; }
        }
        
        public const int RatingFieldNumber = 1;
        private bool hasRating;
        /// <summary>
        /// Stored as a plain int; the separate flag alone records whether it was set.
        /// </summary>
        private int rating_;
        public bool HasRating {
          get { return hasRating; }
        }
        public int Rating {
          get { return rating_; }
        }
        
        public const int WeightFieldNumber = 2;
        private bool hasWeight;
        private int weight_;
        public bool HasWeight {
          get { return hasWeight; }
        }
        public int Weight {
          get { return weight_; }
        }
        
        /// <summary>
        /// Both fields are required, so a pair missing either is incomplete.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasRating) return false;
            if (!hasWeight) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes rating then weight, each only when present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _ratingWeightFieldNames;
          if (hasRating) {
            output.WriteInt32(1, field_names[0], Rating);
          }
          if (hasWeight) {
            output.WriteInt32(2, field_names[1], Weight);
          }
        }
        
        /// <summary>
        /// Minus one marks the size as not yet computed.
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
        /// Each present int is a tag byte plus its varint. Example: rating 5 and weight 300 give 2
        /// + 3 = 5 bytes, since 300 needs two varint bytes. A negative int32 is encoded as ten
        /// varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasRating) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Rating);
          }
          if (hasWeight) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Weight);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// XORs the type hash with each present value's hash.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasRating) hash ^= rating_.GetHashCode();
          if (hasWeight) hash ^= weight_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Requires matching presence for both fields and equal values wherever a field is present.
        /// </summary>
        public override bool Equals(object obj) {
          RatingWeight other = obj as RatingWeight;
          if (other == null) return false;
          if (hasRating != other.hasRating || (hasRating && !rating_.Equals(other.rating_))) return false;
          if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("rating", hasRating, rating_, writer);
          PrintField("weight", hasWeight, weight_, writer);
        }
        
        public static RatingWeight ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static RatingWeight ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static RatingWeight ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static RatingWeight ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static RatingWeight ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static RatingWeight ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static RatingWeight ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static RatingWeight ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static RatingWeight ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static RatingWeight ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// No list fields, so freezing needs no work.
        /// </summary>
        private RatingWeight MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(RatingWeight prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<RatingWeight, Builder> {
          private bool resultIsReadOnly;
          private RatingWeight result;
          
          public Builder() {
            result = RatingWeight.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(RatingWeight cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Same copy-on-write step as in Opponent: swap in a fresh instance and copy the shared
          /// values over. The flag is cleared before the merge to prevent recursion.
          /// </summary>
          private RatingWeight PrepareBuilder() {
            if (resultIsReadOnly) {
              RatingWeight original = result;
              result = new RatingWeight();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override RatingWeight MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Resets by pointing back at the shared empty instance.
          /// </summary>
          public override Builder Clear() {
            result = RatingWeight.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// Shares a read-only result, or copies a private one so the two builders stay
          /// independent.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override RatingWeight DefaultInstanceForType {
            get { return global::Sh.Settings.OpponentGroup.Types.RatingWeight.DefaultInstance; }
          }
          
          /// <summary>
          /// Returns the instance and marks it shared, so a later edit on this builder copies it
          /// first.
          /// </summary>
          public override RatingWeight BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is RatingWeight) {
              return MergeFrom((RatingWeight) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Copies each field that is present in other, overwriting this builder's value; absent
          /// fields are left alone.
          /// </summary>
          public override Builder MergeFrom(RatingWeight other) {
            if (other == global::Sh.Settings.OpponentGroup.Types.RatingWeight.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasRating) {
              Rating = other.Rating;
            }
            if (other.HasWeight) {
              Weight = other.Weight;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Same loop as the other messages: map a named field to its tag, reject tag 0, stop at
          /// an end group, and hand unknown tags to ParseUnknownField.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_ratingWeightFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _ratingWeightFieldTags[field_ordinal];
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
                  // ReadInt32 writes the value by reference and returns whether a value was read,
                  // which becomes the presence flag.
                  result.hasRating = input.ReadInt32(ref result.rating_);
                  break;
                }
                case 16: {
                  result.hasWeight = input.ReadInt32(ref result.weight_);
                  break;
                }
              }
            }
            return this;
          }
          
          
          public bool HasRating {
            get { return result.hasRating; }
          }
          public int Rating {
            get { return result.Rating; }
            set { SetRating(value); }
          }
          /// <summary>
          /// Any int is accepted, with no range check; setting the value also marks it present.
          /// </summary>
          public Builder SetRating(int value) {
            PrepareBuilder();
            result.hasRating = true;
            result.rating_ = value;
            return this;
          }
          /// <summary>
          /// Restores zero and clears the flag, so the field is dropped from output.
          /// </summary>
          public Builder ClearRating() {
            PrepareBuilder();
            result.hasRating = false;
            result.rating_ = 0;
            return this;
          }
          
          public bool HasWeight {
            get { return result.hasWeight; }
          }
          public int Weight {
            get { return result.Weight; }
            set { SetWeight(value); }
          }
          public Builder SetWeight(int value) {
            PrepareBuilder();
            result.hasWeight = true;
            result.weight_ = value;
            return this;
          }
          /// <summary>
          /// Restores zero and clears the presence flag for weight.
          /// </summary>
          public Builder ClearWeight() {
            PrepareBuilder();
            result.hasWeight = false;
            result.weight_ = 0;
            return this;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Field 1, a required varint.
    /// </summary>
    public const int LocationIdFieldNumber = 1;
    private bool hasLocationId;
    private int locationId_;
    public bool HasLocationId {
      get { return hasLocationId; }
    }
    public int LocationId {
      get { return locationId_; }
    }
    
    public const int OpponentsFieldNumber = 2;
    /// <summary>
    /// PopsicleList stays writable while a builder fills it; MakeReadOnly freezes it when the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.OpponentGroup.Types.Opponent> opponents_ = new pbc::PopsicleList<global::Sh.Settings.OpponentGroup.Types.Opponent>();
    /// <summary>
    /// Returns the list itself, not a copy; on a built message it is frozen.
    /// </summary>
    public scg::IList<global::Sh.Settings.OpponentGroup.Types.Opponent> OpponentsList {
      get { return opponents_; }
    }
    public int OpponentsCount {
      get { return opponents_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an out-of-range index fails there.
    /// </summary>
    public global::Sh.Settings.OpponentGroup.Types.Opponent GetOpponents(int index) {
      return opponents_[index];
    }
    
    public const int RatingAllocationFieldNumber = 3;
    /// <summary>
    /// Field 3, a repeated RatingWeight list with the same freeze-on-build behaviour as the
    /// opponents list.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.OpponentGroup.Types.RatingWeight> ratingAllocation_ = new pbc::PopsicleList<global::Sh.Settings.OpponentGroup.Types.RatingWeight>();
    public scg::IList<global::Sh.Settings.OpponentGroup.Types.RatingWeight> RatingAllocationList {
      get { return ratingAllocation_; }
    }
    public int RatingAllocationCount {
      get { return ratingAllocation_.Count; }
    }
    public global::Sh.Settings.OpponentGroup.Types.RatingWeight GetRatingAllocation(int index) {
      return ratingAllocation_[index];
    }
    
    /// <summary>
    /// Needs the location id, and every element of both lists must itself be initialized. Empty
    /// lists pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasLocationId) return false;
        foreach (global::Sh.Settings.OpponentGroup.Types.Opponent element in OpponentsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.OpponentGroup.Types.RatingWeight element in RatingAllocationList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes the location id, then each opponent as its own field-2 entry, then each rating pair
    /// as a field-3 entry. Empty lists write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _opponentGroupFieldNames;
      if (hasLocationId) {
        output.WriteInt32(1, field_names[0], LocationId);
      }
      if (opponents_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], opponents_);
      }
      if (ratingAllocation_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], ratingAllocation_);
      }
    }
    
    /// <summary>
    /// Minus one marks the size as not yet computed.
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
    /// Adds the location id's tag and varint, then for each list element its tag, length prefix and
    /// body. Lists add nothing when empty.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasLocationId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, LocationId);
      }
      foreach (global::Sh.Settings.OpponentGroup.Types.Opponent element in OpponentsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.Settings.OpponentGroup.Types.RatingWeight element in RatingAllocationList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Element hashes are XOR'd, so the result does not depend on order, and two equal elements
    /// cancel each other's contribution.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasLocationId) hash ^= locationId_.GetHashCode();
      foreach(global::Sh.Settings.OpponentGroup.Types.Opponent i in opponents_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.OpponentGroup.Types.RatingWeight i in ratingAllocation_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Unlike the hash, list comparison is by position: same counts and pairwise equal elements in
    /// the same order.
    /// </summary>
    public override bool Equals(object obj) {
      OpponentGroup other = obj as OpponentGroup;
      if (other == null) return false;
      if (hasLocationId != other.hasLocationId || (hasLocationId && !locationId_.Equals(other.locationId_))) return false;
      if(opponents_.Count != other.opponents_.Count) return false;
      for(int ix=0; ix < opponents_.Count; ix++)
        if(!opponents_[ix].Equals(other.opponents_[ix])) return false;
      if(ratingAllocation_.Count != other.ratingAllocation_.Count) return false;
      for(int ix=0; ix < ratingAllocation_.Count; ix++)
        if(!ratingAllocation_[ix].Equals(other.ratingAllocation_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Lists are printed without a presence flag because only their contents matter.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("locationId", hasLocationId, locationId_, writer);
      PrintField("opponents", opponents_, writer);
      PrintField("ratingAllocation", ratingAllocation_, writer);
    }
    
    /// <summary>
    /// Each overload builds from a fresh empty builder, merges the input and finishes with
    /// BuildParsed.
    /// </summary>
    public static OpponentGroup ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, then exactly that many bytes as one OpponentGroup.
    /// </summary>
    public static OpponentGroup ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static OpponentGroup ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static OpponentGroup ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OpponentGroup ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so that a built message, and the shared default instance, cannot be
    /// changed through OpponentsList or RatingAllocationList.
    /// </summary>
    private OpponentGroup MakeReadOnly() {
      opponents_.MakeReadOnly();
      ratingAllocation_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Shares the prototype until the builder's first edit.
    /// </summary>
    public static Builder CreateBuilder(OpponentGroup prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder for OpponentGroup; list accessors and mutators all go through
    /// PrepareBuilder first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<OpponentGroup, Builder> {
      private bool resultIsReadOnly;
      private OpponentGroup result;
      
      public Builder() {
        result = OpponentGroup.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(OpponentGroup cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A fresh OpponentGroup gets new empty lists, and the merge then appends the original's
      /// elements into them, so the frozen lists of the shared instance are never touched.
      /// </summary>
      private OpponentGroup PrepareBuilder() {
        if (resultIsReadOnly) {
          OpponentGroup original = result;
          result = new OpponentGroup();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override OpponentGroup MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the private copy and points back at the shared empty instance.
      /// </summary>
      public override Builder Clear() {
        result = OpponentGroup.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Shares a read-only result, or copies a private one element by element into a new builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override OpponentGroup DefaultInstanceForType {
        get { return global::Sh.Settings.OpponentGroup.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the lists and marks the result shared. A builder reused after this copies the
      /// message before its next edit.
      /// </summary>
      public override OpponentGroup BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is OpponentGroup) {
          return MergeFrom((OpponentGroup) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// A present location id overwrites this builder's value, while both lists are appended to
      /// rather than replaced. Example: merging two opponents into a builder holding one leaves
      /// three, in that order.
      /// </summary>
      public override Builder MergeFrom(OpponentGroup other) {
        if (other == global::Sh.Settings.OpponentGroup.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLocationId) {
          LocationId = other.LocationId;
        }
        if (other.opponents_.Count != 0) {
          result.opponents_.Add(other.opponents_);
        }
        if (other.ratingAllocation_.Count != 0) {
          result.ratingAllocation_.Add(other.ratingAllocation_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Repeated fields may arrive as several separate entries; each entry with tag 18 or 26 adds
      /// elements to the matching list.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named-field input: the name is looked up in the sorted name array, and unknown names
          // are skipped through ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_opponentGroupFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _opponentGroupFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Zero is never a legal tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; other unknown tags
              // are passed to ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The return value of ReadInt32 becomes the presence flag for the location id.
              result.hasLocationId = input.ReadInt32(ref result.locationId_);
              break;
            }
            case 18: {
              // ReadMessageArray uses the default instance as the template for each new element it
              // appends.
              input.ReadMessageArray(tag, field_name, result.opponents_, global::Sh.Settings.OpponentGroup.Types.Opponent.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.ratingAllocation_, global::Sh.Settings.OpponentGroup.Types.RatingWeight.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        return this;
      }
      
      
      public bool HasLocationId {
        get { return result.hasLocationId; }
      }
      public int LocationId {
        get { return result.LocationId; }
        set { SetLocationId(value); }
      }
      public Builder SetLocationId(int value) {
        PrepareBuilder();
        result.hasLocationId = true;
        result.locationId_ = value;
        return this;
      }
      public Builder ClearLocationId() {
        PrepareBuilder();
        result.hasLocationId = false;
        result.locationId_ = 0;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder before returning, so callers get the builder's private writable list,
      /// never a shared frozen one.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.OpponentGroup.Types.Opponent> OpponentsList {
        get { return PrepareBuilder().opponents_; }
      }
      /// <summary>
      /// Reads result without preparing it, so a count query never triggers a copy.
      /// </summary>
      public int OpponentsCount {
        get { return result.OpponentsCount; }
      }
      public global::Sh.Settings.OpponentGroup.Types.Opponent GetOpponents(int index) {
        return result.GetOpponents(index);
      }
      /// <summary>
      /// Replaces the element at an existing index; it does not grow the list.
      /// </summary>
      public Builder SetOpponents(int index, global::Sh.Settings.OpponentGroup.Types.Opponent value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.opponents_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder immediately, so later edits to it do not reach this list.
      /// </summary>
      public Builder SetOpponents(int index, global::Sh.Settings.OpponentGroup.Types.Opponent.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.opponents_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Refuses null and appends to the end of the list.
      /// </summary>
      public Builder AddOpponents(global::Sh.Settings.OpponentGroup.Types.Opponent value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.opponents_.Add(value);
        return this;
      }
      public Builder AddOpponents(global::Sh.Settings.OpponentGroup.Types.Opponent.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.opponents_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value in order. There is no null check of its own here, unlike the
      /// single-item overloads.
      /// </summary>
      public Builder AddRangeOpponents(scg::IEnumerable<global::Sh.Settings.OpponentGroup.Types.Opponent> values) {
        PrepareBuilder();
        result.opponents_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; earlier built messages keep their own frozen
      /// lists.
      /// </summary>
      public Builder ClearOpponents() {
        PrepareBuilder();
        result.opponents_.Clear();
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder before returning the writable rating list, so it is never the shared
      /// one.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.OpponentGroup.Types.RatingWeight> RatingAllocationList {
        get { return PrepareBuilder().ratingAllocation_; }
      }
      public int RatingAllocationCount {
        get { return result.RatingAllocationCount; }
      }
      public global::Sh.Settings.OpponentGroup.Types.RatingWeight GetRatingAllocation(int index) {
        return result.GetRatingAllocation(index);
      }
      /// <summary>
      /// Replaces the rating pair at an existing index, refusing null.
      /// </summary>
      public Builder SetRatingAllocation(int index, global::Sh.Settings.OpponentGroup.Types.RatingWeight value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ratingAllocation_[index] = value;
        return this;
      }
      public Builder SetRatingAllocation(int index, global::Sh.Settings.OpponentGroup.Types.RatingWeight.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ratingAllocation_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Refuses null and appends the pair to the end.
      /// </summary>
      public Builder AddRatingAllocation(global::Sh.Settings.OpponentGroup.Types.RatingWeight value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.ratingAllocation_.Add(value);
        return this;
      }
      public Builder AddRatingAllocation(global::Sh.Settings.OpponentGroup.Types.RatingWeight.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.ratingAllocation_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every pair in order, keeping any already present.
      /// </summary>
      public Builder AddRangeRatingAllocation(scg::IEnumerable<global::Sh.Settings.OpponentGroup.Types.RatingWeight> values) {
        PrepareBuilder();
        result.ratingAllocation_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the private rating list, leaving lists of already built messages untouched.
      /// </summary>
      public Builder ClearRatingAllocation() {
        PrepareBuilder();
        result.ratingAllocation_.Clear();
        return this;
      }
    }
  }
  #endregion
  
}
