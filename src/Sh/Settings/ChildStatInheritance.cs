/*
 * Defines three read-only protocol-buffer lite messages for settings. ChildStatInheritance holds a
 * required IntRange in field 1 and a list of ProfessionInheritance entries in field 2. Each
 * ProfessionInheritance pairs an optional UnitStat with a list of Distribution entries, and each
 * Distribution needs both a float part and an int weight. Each message is made through its nested
 * Builder, which shares the current message until the first change and then copies it, so a built
 * message stays unchanged. Parsing runs from ParseFrom into Builder.MergeFrom(ICodedInputStream),
 * which dispatches on wire tags or on field names looked up in a sorted array; writing goes
 * through SerializedSize and WriteTo, which cache the encoded size.
 */
#region Designer generated code

using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using System.IO;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Root message: ThroneRoomRange (field 1, needed for IsInitialized) and Professions (field 2,
  /// repeated). Instances are frozen once built, so changes go through ToBuilder and a new Build.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChildStatInheritance : GeneratedMessageLite<ChildStatInheritance, ChildStatInheritance.Builder> {
    /// <summary>
    /// Private, so instances come only from the builder or the shared default instance.
    /// </summary>
    private ChildStatInheritance() { }
    /// <summary>
    /// Shared empty instance; MakeReadOnly freezes its professions list, so adding to it through
    /// ProfessionsList fails instead of changing the object every caller shares.
    /// </summary>
    private static readonly ChildStatInheritance defaultInstance = new ChildStatInheritance().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom finds names with Array.BinarySearch; this is
    /// not field-number order, so WriteTo uses index 1 for field 1 and index 0 for field 2.
    /// </summary>
    private static readonly string[] _childStatInheritanceFieldNames = new string[] { "professions", "throneRoomRange" };
    /// <summary>
    /// Parallel to the names array: each entry is the wire tag (field number times 8 plus wire
    /// type) for the name at the same index. professions is field 2, length-delimited (type 2):
    /// 2*8+2 = 18; throneRoomRange is field 1: 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _childStatInheritanceFieldTags = new uint[] { 18, 10 };
    public static ChildStatInheritance DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Instance-level access to the same shared default, as the base class needs it without knowing
    /// the concrete type.
    /// </summary>
    public override ChildStatInheritance DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Lets base-class code return the concrete message type without a cast.
    /// </summary>
    protected override ChildStatInheritance ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Order-sensitive equality: ThroneRoomRange must match in presence and, when present, in
    /// value; professions must have the same count and equal elements at each index.
    /// </summary>
    public override bool Equals(object obj) {
      ChildStatInheritance other = obj as ChildStatInheritance;
      if (other == null) return false;
      // When neither side has the range, the stored values are not compared, so a cleared range
      // equals one that was never set.
      if (hasThroneRoomRange != other.hasThroneRoomRange || (hasThroneRoomRange && !throneRoomRange_.Equals(other.throneRoomRange_))) return false;
      // Comparing counts first keeps the index loop below from reading past the end of the other
      // list.
      if(professions_.Count != other.professions_.Count) {
        return false;
      }
      for (int ix=0; ix < professions_.Count; ix++) {
        if(!professions_[ix].Equals(other.professions_[ix])) return false;
      }
      return true;
    }
    /// <summary>
    /// Writes a readable dump of both fields through the base PrintField helpers, passing the
    /// presence flag alongside throneRoomRange.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("throneRoomRange", hasThroneRoomRange, throneRoomRange_, writer);
      PrintField("professions", professions_, writer);
    }

    /// <summary>
    /// Holds the two nested message types that the professions field is built from.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Nested Types
      /// <summary>
      /// One weighted share: part (float, field 1) and weight (int32, field 2) must both be set for
      /// IsInitialized to report true.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Distribution : GeneratedMessageLite<Distribution, Distribution.Builder> {
        private Distribution() { }
        private static readonly Distribution defaultInstance = new Distribution().MakeReadOnly();
        /// <summary>
        /// Sorted for the binary search in MergeFrom: "part" comes before "weight".
        /// </summary>
        private static readonly string[] _distributionFieldNames = new string[] { "part", "weight" };
        /// <summary>
        /// part is field 1 as a fixed 32-bit value (wire type 5): 1*8+5 = 13; weight is field 2 as
        /// a varint (type 0): 2*8+0 = 16.
        /// </summary>
        private static readonly uint[] _distributionFieldTags = new uint[] { 13, 16 };
        public static Distribution DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Distribution DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Distribution ThisMessage {
          get { return this; }
        }
        
        public const int PartFieldNumber = 1;
        /// <summary>
        /// The presence flag separates "unset" from a stored zero; only flagged fields are sized,
        /// written, hashed and compared.
        /// </summary>
        private bool hasPart;
        private float part_;
        public bool HasPart {
          get { return hasPart; }
        }
        public float Part {
          get { return part_; }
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
        /// Both fields are required: an instance with only part set reports false here.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasPart) return false;
            if (!hasWeight) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Returns the cached size when it is not -1, otherwise computes and caches it.
        /// </summary>
        public override int SerializedSize {
          get {
            int sizeHolder = memoizedSerializedSize;
            if (sizeHolder != -1) return sizeHolder;
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// -1 marks "not yet computed", since a real size is never negative. Caching holds because
        /// a built instance does not change afterwards.
        /// </summary>
        private int memoizedSerializedSize = -1;
        
        /// <summary>
        /// Adds the encoded size of each set field: a float costs its tag byte plus 4 bytes, an
        /// int32 a tag byte plus a varint. Example: part set and weight = 3 gives (1+4) + (1+1) = 7
        /// bytes; a negative weight takes a 10-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
          int sizeHolder = memoizedSerializedSize;
          if (sizeHolder != -1) return sizeHolder;
          
          int size = 0;
          if (hasPart) {
            size += CodedOutputStream.ComputeFloatSize(1, Part);
          }
          if (hasWeight) {
            size += CodedOutputStream.ComputeInt32Size(2, Weight);
          }
          memoizedSerializedSize = size;
          return size;
        }
        
        /// <summary>
        /// Computes and caches the size first, then writes only the set fields, in field-number
        /// order; here the sorted name indices happen to match that order.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
          int size = CalcSerializedSize();
          string[] field_names = _distributionFieldNames;
          if (hasPart) {
            output.WriteFloat(1, field_names[0], Part);
          }
          if (hasWeight) {
            output.WriteInt32(2, field_names[1], Weight);
          }
        }
        
        /// <summary>
        /// Starts from the type's hash and XORs in each set field, so unset fields leave it
        /// unchanged and instances equal under Equals hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasPart) hash ^= part_.GetHashCode();
          if (hasWeight) hash ^= weight_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Equal when each field has the same presence and, where present, the same value;
        /// float.Equals counts NaN as equal to NaN.
        /// </summary>
        public override bool Equals(object obj) {
          Distribution other = obj as Distribution;
          if (other == null) return false;
          if (hasPart != other.hasPart || (hasPart && !part_.Equals(other.part_))) return false;
          if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
          return true;
        }

        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("part", hasPart, part_, writer);
          PrintField("weight", hasWeight, weight_, writer);
        }
        
        #region Static Methods
        /// <summary>
        /// Each ParseFrom overload below runs the input through a new builder's MergeFrom and
        /// finishes with BuildParsed, so the caller receives a read-only message.
        /// </summary>
        public static Distribution ParseFrom(ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Distribution ParseFrom(ByteString data, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Distribution ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Distribution ParseFrom(byte[] data, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Distribution ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Distribution ParseFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// The delimited forms read a length prefix before the message bytes, so several messages
        /// can follow one another on one stream.
        /// </summary>
        public static Distribution ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static Distribution ParseDelimitedFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static Distribution ParseFrom(ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Distribution ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Distribution has no lists, so there is nothing to freeze; returning this lets the
        /// builder use it like the other types.
        /// </summary>
        private Distribution MakeReadOnly() {
          return this;
        }

        /// <summary>
        /// CreateBuilder(prototype) and ToBuilder start from an existing message without copying
        /// it; the builder copies it on its first change.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Distribution prototype) {
          return new Builder(prototype);
        }

        #endregion

        /// <summary>
        /// Copy-on-write builder: result points either at a shared, frozen message
        /// (resultIsReadOnly true) or at a private instance the setters may change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : GeneratedBuilderLite<Distribution, Builder> {
          /// <summary>
          /// True while result may be shared with callers or with the default instance; any change
          /// must first call PrepareBuilder.
          /// </summary>
          private bool resultIsReadOnly;
          private Distribution result;
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Distribution cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// On the first change after construction, Clear or BuildPartial, swaps in a new instance
          /// and copies the old fields into it via MergeFrom, so messages already handed out stay
          /// unchanged. The flag is cleared before MergeFrom so that MergeFrom's own PrepareBuilder
          /// call returns at once instead of recursing.
          /// </summary>
          private Distribution PrepareBuilder() {
            if (resultIsReadOnly) {
              Distribution original = result;
              result = new Distribution();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// The base class writes into the message returned here, so it is routed through
          /// PrepareBuilder first.
          /// </summary>
          protected override Distribution MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Points back at the shared empty instance instead of clearing fields one by one; the
          /// next change copies it.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          /// <summary>
          /// A read-only result can be shared with the clone; a result still being changed is
          /// copied into a new builder, so two builders never change the same instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override Distribution DefaultInstanceForType {
            get { return global::Sh.Settings.ChildStatInheritance.Types.Distribution.DefaultInstance; }
          }
          
          /// <summary>
          /// Freezes and returns the current result without checking IsInitialized; later changes
          /// through this builder work on a copy. Calling it twice in a row returns the same
          /// instance.
          /// </summary>
          public override Distribution BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          /// <summary>
          /// Same-type messages take the typed merge below; any other message goes to the base
          /// implementation.
          /// </summary>
          public override Builder MergeFrom(IMessageLite other) {
            if (other is Distribution) {
              return MergeFrom((Distribution) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          /// <summary>
          /// Copies each field that other has set, overwriting this builder's value; fields unset
          /// in other leave this one alone. The shared default has nothing set, so merging it
          /// returns at once.
          /// </summary>
          public override Builder MergeFrom(Distribution other) {
            if (other == global::Sh.Settings.ChildStatInheritance.Types.Distribution.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasPart) {
              Part = other.Part;
            }
            if (other.HasWeight) {
              Weight = other.Weight;
            }
            return this;
          }
          
          /// <summary>
          /// Without a registry, merges with ExtensionRegistry.Empty.
          /// </summary>
          public override Builder MergeFrom(ICodedInputStream input) {
            return MergeFrom(input, ExtensionRegistry.Empty);
          }
          /// <summary>
          /// Reads fields until ReadTag reports the end of input. Scalar fields that appear more
          /// than once keep the last value read.
          /// </summary>
          public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a name comes from name-keyed input: the name is looked up in the
              // sorted array and swapped for its tag, so the switch handles both forms; a name not
              // in the array goes to ParseUnknownField and the loop moves on.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_distributionFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0) {
                  tag = _distributionFieldTags[field_ordinal];
                } else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // A zero tag still present here (no name) cannot be a field, so parsing fails with
                // InvalidProtocolBufferException.
                case 0: {
                  throw InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes an enclosing group, so the merge stops and returns to
                  // the caller; any other unmatched tag is passed to ParseUnknownField.
                  if (WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // Tag 13 is part as fixed32; ReadFloat's return value becomes the presence flag.
                case 13: {
                  result.hasPart = input.ReadFloat(ref result.part_);
                  break;
                }
                // Tag 16 is weight as a varint.
                case 16: {
                  result.hasWeight = input.ReadInt32(ref result.weight_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          /// <summary>
          /// Builder getters read the current result without copying it; only setters and clear
          /// methods call PrepareBuilder.
          /// </summary>
          public bool HasPart {
            get { return result.hasPart; }
          }
          public float Part {
            get { return result.Part; }
            set { SetPart(value); }
          }
          /// <summary>
          /// Sets the value and its presence flag together and returns this so calls can chain.
          /// </summary>
          public Builder SetPart(float value) {
            PrepareBuilder();
            result.hasPart = true;
            result.part_ = value;
            return this;
          }
          /// <summary>
          /// Resets both the flag and the stored value, so a later read of Part gives 0 rather than
          /// the old number.
          /// </summary>
          public Builder ClearPart() {
            PrepareBuilder();
            result.hasPart = false;
            result.part_ = 0F;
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
          public Builder ClearWeight() {
            PrepareBuilder();
            result.hasWeight = false;
            result.weight_ = 0;
            return this;
          }
        }
        /// <summary>
        /// Reading UnitSettings.Descriptor makes that type initialize before Distribution is first
        /// used; the comparison result is discarded.
        /// </summary>
        static Distribution() {
          object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
        }
      }
      
      /// <summary>
      /// An optional UnitStat type (field 1) plus an ordered list of Distribution entries (field
      /// 2).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ProfessionInheritance : GeneratedMessageLite<ProfessionInheritance, ProfessionInheritance.Builder> {
        private ProfessionInheritance() { }
        private static readonly ProfessionInheritance defaultInstance = new ProfessionInheritance().MakeReadOnly();
        /// <summary>
        /// Sorted for binary search: "distributions" comes before "type".
        /// </summary>
        private static readonly string[] _professionInheritanceFieldNames = new string[] { "distributions", "type" };
        /// <summary>
        /// distributions is field 2, length-delimited: 2*8+2 = 18; type is field 1, an enum sent as
        /// a varint: 1*8+0 = 8.
        /// </summary>
        private static readonly uint[] _professionInheritanceFieldTags = new uint[] { 18, 8 };
        public static ProfessionInheritance DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ProfessionInheritance DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override ProfessionInheritance ThisMessage {
          get { return this; }
        }
        
        public const int TypeFieldNumber = 1;
        private bool hasType;
        private global::Sh.Settings.UnitStat type_;
        public bool HasType {
          get { return hasType; }
        }
        public global::Sh.Settings.UnitStat Type {
          get { return type_; }
        }
        
        public const int DistributionsFieldNumber = 2;
        /// <summary>
        /// PopsicleList can be frozen: the builder fills it, then MakeReadOnly stops further
        /// changes once the message is built.
        /// </summary>
        private PopsicleList<global::Sh.Settings.ChildStatInheritance.Types.Distribution> distributions_ = new PopsicleList<global::Sh.Settings.ChildStatInheritance.Types.Distribution>();
        /// <summary>
        /// Returns the list itself, not a copy; on a built message it is frozen, so changes go
        /// through the builder.
        /// </summary>
        public scg::IList<global::Sh.Settings.ChildStatInheritance.Types.Distribution> DistributionsList {
          get { return distributions_; }
        }
        public int DistributionsCount {
          get { return distributions_.Count; }
        }
        public global::Sh.Settings.ChildStatInheritance.Types.Distribution GetDistributions(int index) {
          return distributions_[index];
        }
        
        /// <summary>
        /// type is optional; the message is initialized when every distribution has both part and
        /// weight, so an empty list passes.
        /// </summary>
        public override bool IsInitialized {
          get {
            foreach (Distribution element in DistributionsList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        
        public override int SerializedSize {
          get {
            int sizeHolder = memoizedSerializedSize;
            if (sizeHolder != -1) return sizeHolder;
            return CalcSerializedSize();
          }
        }
        
        private int memoizedSerializedSize = -1;
        
        /// <summary>
        /// Each distribution costs its tag, a length prefix and its own SerializedSize, which fills
        /// the nested caches too. Example: one 7-byte distribution adds 1 + 1 + 7 = 9 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int sizeHolder = memoizedSerializedSize;
          if (sizeHolder != -1) return sizeHolder;
          
          int size = 0;
          if (hasType) {
            size += CodedOutputStream.ComputeEnumSize(1, (int) Type);
          }
          foreach (Distribution element in DistributionsList) {
            size += CodedOutputStream.ComputeMessageSize(2, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
        
        /// <summary>
        /// Writes type first, then the distributions. field_names is sorted by name, so type (field
        /// 1) is index 1 and distributions (field 2) is index 0.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
          int size = CalcSerializedSize();
          string[] field_names = _professionInheritanceFieldNames;
          if (hasType) {
            output.WriteEnum(1, field_names[1], (int) Type, Type);
          }
          // An empty list writes nothing at all.
          if (distributions_.Count > 0) {
            output.WriteMessageArray(2, field_names[0], distributions_);
          }
        }
        
        /// <summary>
        /// XOR ignores element order, while Equals does not; equal lists still hash alike. Two
        /// identical entries cancel each other, so [d, d] hashes like an empty list.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasType) hash ^= type_.GetHashCode();
          foreach(Distribution i in distributions_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Compares type presence and value, then the distributions pairwise in order, so [a, b]
        /// and [b, a] are unequal.
        /// </summary>
        public override bool Equals(object obj) {
          ProfessionInheritance other = obj as ProfessionInheritance;
          if (other == null) return false;
          if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
          if(distributions_.Count != other.distributions_.Count) {
            return false;
          }
          for (int ix=0; ix < distributions_.Count; ix++) {
            if(!distributions_[ix].Equals(other.distributions_[ix])) return false;
          }
          return true;
        }

        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("type", hasType, type_, writer);
          PrintField("distributions", distributions_, writer);
        }
        
        #region Static Methods
        public static ProfessionInheritance ParseFrom(ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(ByteString data, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(byte[] data, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static ProfessionInheritance ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static ProfessionInheritance ParseDelimitedFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static ProfessionInheritance ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Freezes the distributions list so the built message cannot be changed through
        /// DistributionsList.
        /// </summary>
        private ProfessionInheritance MakeReadOnly() {
          distributions_.MakeReadOnly();
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(ProfessionInheritance prototype) {
          return new Builder(prototype);
        }

        #endregion

        /// <summary>
        /// Same copy-on-write builder as Distribution.Builder; the list operations also go through
        /// PrepareBuilder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : GeneratedBuilderLite<ProfessionInheritance, Builder> {
          private bool resultIsReadOnly;
          private ProfessionInheritance result;
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(ProfessionInheritance cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// The new instance has its own empty, unfrozen list, and MergeFrom appends the old
          /// entries into it, so the frozen list of the shared message is never touched.
          /// </summary>
          private ProfessionInheritance PrepareBuilder() {
            if (resultIsReadOnly) {
              ProfessionInheritance original = result;
              result = new ProfessionInheritance();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override ProfessionInheritance MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          public override Builder Clear() {
            result = DefaultInstance;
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
          
          public override ProfessionInheritance DefaultInstanceForType {
            get { return global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance.DefaultInstance; }
          }
          
          /// <summary>
          /// MakeReadOnly here also freezes the distributions list.
          /// </summary>
          public override ProfessionInheritance BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          public override Builder MergeFrom(IMessageLite other) {
            if (other is ProfessionInheritance) {
              return MergeFrom((ProfessionInheritance) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          /// <summary>
          /// type overwrites when other has it set; distributions are appended after the existing
          /// ones. Example: merging [c] into a builder holding [a, b] gives [a, b, c].
          /// </summary>
          public override Builder MergeFrom(ProfessionInheritance other) {
            if (other == global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasType) {
              Type = other.Type;
            }
            if (other.distributions_.Count != 0) {
              result.distributions_.Add(other.distributions_);
            }
            return this;
          }
          
          public override Builder MergeFrom(ICodedInputStream input) {
            return MergeFrom(input, ExtensionRegistry.Empty);
          }
          /// <summary>
          /// Same loop as in Distribution.Builder; tag 8 reads the enum and tag 18 appends parsed
          /// distributions.
          /// </summary>
          public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_professionInheritanceFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0) {
                  tag = _professionInheritanceFieldTags[field_ordinal];
                } else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  if (WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // ReadEnum reports whether the number read is a known UnitStat; only then is
                // hasType set.
                case 8: {
                  object unknown;
                  if(input.ReadEnum(ref result.type_, out unknown)) {
                    result.hasType = true;
                  } else if(unknown is int) {
                  }
                  break;
                }
                // ReadMessageArray parses distributions with the default instance as prototype and
                // appends them to the list, so entries accumulate in the order they are read.
                case 18: {
                  input.ReadMessageArray(tag, field_name, result.distributions_, global::Sh.Settings.ChildStatInheritance.Types.Distribution.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasType {
            get { return result.hasType; }
          }
          public global::Sh.Settings.UnitStat Type {
            get { return result.Type; }
            set { SetType(value); }
          }
          public Builder SetType(global::Sh.Settings.UnitStat value) {
            PrepareBuilder();
            result.hasType = true;
            result.type_ = value;
            return this;
          }
          /// <summary>
          /// Sets type back to UNKNOWN_UNIT_STAT and drops the presence flag.
          /// </summary>
          public Builder ClearType() {
            PrepareBuilder();
            result.hasType = false;
            result.type_ = global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT;
            return this;
          }
          
          /// <summary>
          /// Calls PrepareBuilder first, so the caller gets the builder's private, changeable list;
          /// edits to it show up in the next built message.
          /// </summary>
          public pbc::IPopsicleList<global::Sh.Settings.ChildStatInheritance.Types.Distribution> DistributionsList {
            get { return PrepareBuilder().distributions_; }
          }
          /// <summary>
          /// Count and indexed reads use the current result directly, without copying.
          /// </summary>
          public int DistributionsCount {
            get { return result.DistributionsCount; }
          }
          public global::Sh.Settings.ChildStatInheritance.Types.Distribution GetDistributions(int index) {
            return result.GetDistributions(index);
          }
          /// <summary>
          /// Replaces the entry at index after rejecting null; an index outside 0 to Count-1 throws
          /// from the list.
          /// </summary>
          public Builder SetDistributions(int index, global::Sh.Settings.ChildStatInheritance.Types.Distribution value) {
            ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.distributions_[index] = value;
            return this;
          }
          /// <summary>
          /// Builds the sub-builder at once, so later changes to builderForValue do not reach the
          /// stored entry; Build throws if the distribution lacks part or weight.
          /// </summary>
          public Builder SetDistributions(int index, global::Sh.Settings.ChildStatInheritance.Types.Distribution.Builder builderForValue) {
            ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.distributions_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddDistributions(global::Sh.Settings.ChildStatInheritance.Types.Distribution value) {
            ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.distributions_.Add(value);
            return this;
          }
          public Builder AddDistributions(global::Sh.Settings.ChildStatInheritance.Types.Distribution.Builder builderForValue) {
            ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.distributions_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends every element of values, in order, after the existing entries.
          /// </summary>
          public Builder AddRangeDistributions(scg::IEnumerable<global::Sh.Settings.ChildStatInheritance.Types.Distribution> values) {
            PrepareBuilder();
            result.distributions_.Add(values);
            return this;
          }
          /// <summary>
          /// Empties the builder's private list; messages built earlier keep their entries.
          /// </summary>
          public Builder ClearDistributions() {
            PrepareBuilder();
            result.distributions_.Clear();
            return this;
          }
        }
        /// <summary>
        /// Makes UnitSettings initialize before ProfessionInheritance is first used; the result is
        /// discarded.
        /// </summary>
        static ProfessionInheritance() {
          object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
        }
      }
      #endregion
      
    }
    
    /// <summary>
    /// ChildStatInheritance's own fields, after the nested types.
    /// </summary>
    public const int ThroneRoomRangeFieldNumber = 1;
    private bool hasThroneRoomRange;
    /// <summary>
    /// Holds null after ClearThroneRoomRange; read it through ThroneRoomRange, which substitutes
    /// the default.
    /// </summary>
    private global::Sh.Settings.IntRange throneRoomRange_;
    public bool HasThroneRoomRange {
      get { return hasThroneRoomRange; }
    }
    /// <summary>
    /// Never returns null: an unset or cleared field yields IntRange.DefaultInstance, so check
    /// HasThroneRoomRange to tell unset from empty.
    /// </summary>
    public global::Sh.Settings.IntRange ThroneRoomRange {
      get { return throneRoomRange_ ?? global::Sh.Settings.IntRange.DefaultInstance; }
    }
    
    public const int ProfessionsFieldNumber = 2;
    private PopsicleList<global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance> professions_ = new PopsicleList<global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance>();
    public scg::IList<global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance> ProfessionsList {
      get { return professions_; }
    }
    public int ProfessionsCount {
      get { return professions_.Count; }
    }
    public global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance GetProfessions(int index) {
      return professions_[index];
    }
    
    /// <summary>
    /// Requires throneRoomRange to be set and itself initialized, then each profession initialized;
    /// one incomplete distribution deep in a profession makes the whole message report false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasThroneRoomRange) return false;
        if (!ThroneRoomRange.IsInitialized) return false;
        foreach (Types.ProfessionInheritance element in ProfessionsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override int SerializedSize {
      get {
        int sizeHolder = memoizedSerializedSize;
        if (sizeHolder != -1) return sizeHolder;
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Sums throneRoomRange and each profession, each as tag + length prefix + nested size.
    /// Example: a 4-byte range and professions of 9 and 11 bytes give (1+1+4) + (1+1+9) + (1+1+11)
    /// = 30.
    /// </summary>
    private int CalcSerializedSize() {
      int sizeHolder = memoizedSerializedSize;
      if (sizeHolder != -1) return sizeHolder;
      
      int size = 0;
      if (hasThroneRoomRange) {
        size += CodedOutputStream.ComputeMessageSize(1, ThroneRoomRange);
      }
      foreach (Types.ProfessionInheritance element in ProfessionsList) {
        size += CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Field 1 uses field_names[1] ("throneRoomRange") and field 2 uses field_names[0]
    /// ("professions"), because the array is sorted by name.
    /// </summary>
    public override void WriteTo(ICodedOutputStream output) {
      int size = CalcSerializedSize();
      string[] field_names = _childStatInheritanceFieldNames;
      if (hasThroneRoomRange) {
        output.WriteMessage(1, field_names[1], ThroneRoomRange);
      }
      if (professions_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], professions_);
      }
    }
    
    /// <summary>
    /// hasThroneRoomRange is true only while throneRoomRange_ holds a value, so this call is
    /// reached only with a non-null field.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasThroneRoomRange) hash ^= throneRoomRange_.GetHashCode();
      foreach(Types.ProfessionInheritance i in professions_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    #region Static Methods
    /// <summary>
    /// Each overload feeds a new builder and ends in BuildParsed, giving a read-only message.
    /// </summary>
    public static ChildStatInheritance ParseFrom(ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(ByteString data, ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(byte[] data, ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChildStatInheritance ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ChildStatInheritance ParseDelimitedFrom(global::System.IO.Stream input, ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChildStatInheritance ParseFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the professions list so the built message cannot be changed through ProfessionsList.
    /// </summary>
    private ChildStatInheritance MakeReadOnly() {
      professions_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChildStatInheritance prototype) {
      return new Builder(prototype);
    }
    #endregion
    /// <summary>
    /// Root copy-on-write builder; besides list operations it offers MergeThroneRoomRange, which
    /// combines two ranges field by field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : GeneratedBuilderLite<ChildStatInheritance, Builder> {
      private bool resultIsReadOnly;
      private ChildStatInheritance result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ChildStatInheritance cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// When copying, MergeFrom(original) goes through MergeThroneRoomRange; the new instance has
      /// no range yet, so the original's range object is reused as it is.
      /// </summary>
      private ChildStatInheritance PrepareBuilder() {
          if (resultIsReadOnly) {
            ChildStatInheritance original = result;
            result = new ChildStatInheritance();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ChildStatInheritance MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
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
      
      public override ChildStatInheritance DefaultInstanceForType {
        get { return global::Sh.Settings.ChildStatInheritance.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes professions and returns without checking IsInitialized; later changes through this
      /// builder work on a copy.
      /// </summary>
      public override ChildStatInheritance BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      public override Builder MergeFrom(IMessageLite other) {
        if (other is ChildStatInheritance) {
          return MergeFrom((ChildStatInheritance) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      /// <summary>
      /// throneRoomRange is merged into any existing range rather than replacing it; professions
      /// are appended after the existing ones.
      /// </summary>
      public override Builder MergeFrom(ChildStatInheritance other) {
        if (other == global::Sh.Settings.ChildStatInheritance.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasThroneRoomRange) {
          MergeThroneRoomRange(other.ThroneRoomRange);
        }
        if (other.professions_.Count != 0) {
          result.professions_.Add(other.professions_);
        }
        return this;
      }
      
      public override Builder MergeFrom(ICodedInputStream input) {
        return MergeFrom(input, ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Same loop as the nested builders; tag 10 merges throneRoomRange into the one already read
      /// and tag 18 appends professions.
      /// </summary>
      public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_childStatInheritanceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0) {
              tag = _childStatInheritanceFieldTags[field_ordinal];
            } else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            // If a range was already read, the sub-builder starts from it, so a second occurrence
            // of field 1 overwrites only the fields it carries. BuildPartial lets an incomplete
            // range through here; IsInitialized on the whole message reports it later.
            case 10: {
              global::Sh.Settings.IntRange.Builder subBuilder = global::Sh.Settings.IntRange.CreateBuilder();
              if (result.hasThroneRoomRange) {
                subBuilder.MergeFrom(ThroneRoomRange);
              }
              // ReadMessage reads a length prefix and then that many bytes into subBuilder.
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter runs SetThroneRoomRange, which also sets the presence flag.
              ThroneRoomRange = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.professions_, global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasThroneRoomRange {
         get { return result.hasThroneRoomRange; }
      }
      public global::Sh.Settings.IntRange ThroneRoomRange {
         get { return result.ThroneRoomRange; }
         set { SetThroneRoomRange(value); }
      }
      /// <summary>
      /// Replaces any existing range and sets the flag; null throws before the builder is touched.
      /// </summary>
      public Builder SetThroneRoomRange(global::Sh.Settings.IntRange value) {
        ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThroneRoomRange = true;
        result.throneRoomRange_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder at once, so later changes to it do not reach this message; Build
      /// throws if the range is not initialized.
      /// </summary>
      public Builder SetThroneRoomRange(global::Sh.Settings.IntRange.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThroneRoomRange = true;
        result.throneRoomRange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default range is already present, merges value into a copy of it, so fields
      /// unset in value keep their old values; otherwise stores value itself. Either way the field
      /// counts as set afterwards.
      /// </summary>
      public Builder MergeThroneRoomRange(global::Sh.Settings.IntRange value) {
        ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThroneRoomRange &&
            result.throneRoomRange_ != global::Sh.Settings.IntRange.DefaultInstance) {
          result.throneRoomRange_ = global::Sh.Settings.IntRange.CreateBuilder(result.throneRoomRange_).MergeFrom(value).BuildPartial();
        } else {
          result.throneRoomRange_ = value;
        }
        result.hasThroneRoomRange = true;
        return this;
      }
      /// <summary>
      /// Drops the flag and stores null; ThroneRoomRange then reads as IntRange.DefaultInstance and
      /// IsInitialized reports false.
      /// </summary>
      public Builder ClearThroneRoomRange() {
        PrepareBuilder();
        result.hasThroneRoomRange = false;
        result.throneRoomRange_ = null;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder first, so the returned list is the builder's private, changeable one.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance> ProfessionsList {
        get { return PrepareBuilder().professions_; }
      }
      public int ProfessionsCount {
        get { return result.ProfessionsCount; }
      }
      public global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance GetProfessions(int index) {
        return result.GetProfessions(index);
      }
      /// <summary>
      /// Replaces the entry at index after rejecting null; an index outside 0 to Count-1 throws
      /// from the list.
      /// </summary>
      public Builder SetProfessions(int index, global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance value) {
        ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.professions_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder at once, so later edits to builderForValue do not reach the stored
      /// entry.
      /// </summary>
      public Builder SetProfessions(int index, global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.professions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddProfessions(global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance value) {
        ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.professions_.Add(value);
        return this;
      }
      public Builder AddProfessions(global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.professions_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values, in order, after the existing professions.
      /// </summary>
      public Builder AddRangeProfessions(scg::IEnumerable<global::Sh.Settings.ChildStatInheritance.Types.ProfessionInheritance> values) {
        PrepareBuilder();
        result.professions_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the builder's private list; messages built earlier keep their entries.
      /// </summary>
      public Builder ClearProfessions() {
        PrepareBuilder();
        result.professions_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Makes UnitSettings initialize before ChildStatInheritance is first used; the comparison
    /// result is discarded.
    /// </summary>
    static ChildStatInheritance() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
