/*
 * Defines two immutable protocol buffer lite messages: the outer message holds a repeated list of
 * PotentialProbability entries plus two required scalars, and the nested PotentialProbability
 * holds one required int and one required float. Both constructors are private, so outside code
 * gets instances only from DefaultInstance, the ParseFrom methods or a Builder. Each Builder
 * starts from a shared read-only message, copies it on the first change and freezes it again in
 * BuildPartial. Parsing sends input through a new Builder's MergeFrom, which maps wire tags to
 * fields, and then through BuildParsed. Writing uses SerializedSize and WriteTo, in field-number
 * order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChildPotentialInheritance : pb::GeneratedMessageLite<ChildPotentialInheritance, ChildPotentialInheritance.Builder> {
    /// <summary>
    /// Private, so new instances come only from this class and its nested Builder, whose
    /// PrepareBuilder uses this constructor for its private working copy.
    /// </summary>
    private ChildPotentialInheritance() { }
    /// <summary>
    /// Shared frozen instance with every field unset and an empty list; builders start from it, and
    /// MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly ChildPotentialInheritance defaultInstance = new ChildPotentialInheritance().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order for the BinarySearch in MergeFrom, so the index is not the field
    /// number: index 1 is minPotential (field 3) and index 2 is minPotentialProbability (field 2).
    /// </summary>
    private static readonly string[] _childPotentialInheritanceFieldNames = new string[] { "increaseProbalilities", "minPotential", "minPotentialProbability" };
    /// <summary>
    /// Parallel to the names array; each tag is field number shifted left by 3 plus the wire type:
    /// 10 = 1&lt;&lt;3|2 (length-delimited message), 24 = 3&lt;&lt;3|0 (varint), 21 = 2&lt;&lt;3|5
    /// (32-bit float).
    /// </summary>
    private static readonly uint[] _childPotentialInheritanceFieldTags = new uint[] { 10, 24, 21 };
    public static ChildPotentialInheritance DefaultInstance {
      get { return defaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PotentialProbability : pb::GeneratedMessageLite<PotentialProbability, PotentialProbability.Builder> {
        private static readonly PotentialProbability defaultInstance = new PotentialProbability().MakeReadOnly();
        /// <summary>
        /// Sorted ordinally for the BinarySearch in the Builder's MergeFrom, and here also in field
        /// order.
        /// </summary>
        private static readonly string[] _potentialProbabilityFieldNames = new string[] { "potentialDiff", "probability" };
        /// <summary>
        /// 8 = 1&lt;&lt;3|0 (varint int32 for field 1) and 21 = 2&lt;&lt;3|5 (fixed 32-bit float
        /// for field 2).
        /// </summary>
        private static readonly uint[] _potentialProbabilityFieldTags = new uint[] { 8, 21 };
        private PotentialProbability() {}
        #region Constructors and property accessors
        public static PotentialProbability DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PotentialProbability DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override PotentialProbability ThisMessage {
          get { return this; }
        }
        #endregion
        
        public const int PotentialDiffFieldNumber = 1;
        /// <summary>
        /// Separates "never set" from an explicit 0, which the value field alone cannot show.
        /// </summary>
        private bool hasPotentialDiff;
        private int potentialDiff_;
        public bool HasPotentialDiff {
          get { return hasPotentialDiff; }
        }
        /// <summary>
        /// Returns 0 when the field is unset, so check HasPotentialDiff to tell that apart from a
        /// real 0.
        /// </summary>
        public int PotentialDiff {
          get { return potentialDiff_; }
        }
        
        public const int ProbabilityFieldNumber = 2;
        private bool hasProbability;
        private float probability_;
        public bool HasProbability {
          get { return hasProbability; }
        }
        public float Probability {
          get { return probability_; }
        }
        
        /// <summary>
        /// Both fields are required; a message missing either one reports false, and this is what
        /// the outer message checks for each list element.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasPotentialDiff) return false;
            if (!hasProbability) return false;
            return true;
          }
        }
        #region Unfrozen v3.5 code
        
        /// <summary>
        /// Reading SerializedSize first fills the memoized size before any bytes go out; only
        /// fields whose has-flag is set are written, in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _potentialProbabilityFieldNames;
          if (hasPotentialDiff) {
            output.WriteInt32(1, field_names[0], PotentialDiff);
          }
          if (hasProbability) {
            output.WriteFloat(2, field_names[1], Probability);
          }
        }
        
        /// <summary>
        /// -1 marks "not computed yet"; 0 cannot serve as the marker because a message with both
        /// fields unset really has size 0.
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
        /// Example: PotentialDiff 5 and Probability 0.5 give 1 tag byte plus 1 varint byte, then 1
        /// tag byte plus 4 float bytes, so 7; a negative PotentialDiff such as -1 takes a 10-byte
        /// varint, so its part becomes 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasPotentialDiff) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, PotentialDiff);
          }
          if (hasProbability) {
            size += pb::CodedOutputStream.ComputeFloatSize(2, Probability);
          }
          memoizedSerializedSize = size;
          return size;
        }
        
        
        /// <summary>
        /// Starts from the type's hash and XORs in only the set fields, matching Equals, which
        /// ignores the values of unset fields.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasPotentialDiff) hash ^= potentialDiff_.GetHashCode();
          if (hasProbability) hash ^= probability_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Presence must match before values are compared; float.Equals treats NaN as equal to NaN,
        /// so two messages holding NaN probabilities compare equal.
        /// </summary>
        public override bool Equals(object obj) {
          PotentialProbability other = obj as PotentialProbability;
          if (other == null) return false;
          if (hasPotentialDiff != other.hasPotentialDiff || hasPotentialDiff && !potentialDiff_.Equals(other.potentialDiff_)) return false;
          if (hasProbability != other.hasProbability || hasProbability && !probability_.Equals(other.probability_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("potentialDiff", hasPotentialDiff, potentialDiff_, writer);
          PrintField("probability", hasProbability, probability_, writer);
        }
        #endregion
        
        /// <summary>
        /// Each ParseFrom overload makes a fresh Builder, merges the whole input into it and
        /// finishes with BuildParsed.
        /// </summary>
        public static PotentialProbability ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Delimited variants first read a varint length prefix and then parse only that many
        /// bytes, so several messages can follow one another in one stream.
        /// </summary>
        public static PotentialProbability ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PotentialProbability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PotentialProbability ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PotentialProbability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Holds no collections, so there is nothing to freeze and the same instance is returned.
        /// </summary>
        private PotentialProbability MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new Builder shares this message as its read-only start, so nothing is copied until
        /// the first change.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PotentialProbability prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<PotentialProbability, Builder> {
          /// <summary>
          /// True while result may be shared (the default instance, a prototype or a message
          /// already returned by BuildPartial) and so must not be changed in place.
          /// </summary>
          private bool resultIsReadOnly;
          private PotentialProbability result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PotentialProbability cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          #region Unfrozen v3.5 code
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Copy-on-write step that every mutator calls first. The flag is cleared before
          /// MergeFrom because MergeFrom calls PrepareBuilder itself; with the flag still true the
          /// two would recurse without end.
          /// </summary>
          private PotentialProbability PrepareBuilder() {
            if (resultIsReadOnly) {
              PotentialProbability original = result;
              result = new PotentialProbability();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          /// <summary>
          /// Reads the current result directly, so asking does not force a copy.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// The base builder writes through this property, so it goes through PrepareBuilder to
          /// get a private copy.
          /// </summary>
          protected override PotentialProbability MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Drops every field by pointing back at the shared default; the next change will copy
          /// again.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders; a mutable one is copied through
          /// MergeFrom so the two builders never edit the same instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override PotentialProbability DefaultInstanceForType {
            get { return global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability.DefaultInstance; }
          }
          
          /// <summary>
          /// Does not check required fields. Setting the flag makes the returned message stay
          /// unchanged: the next setter on this builder copies first. Two calls with no change in
          /// between return the same instance.
          /// </summary>
          public override PotentialProbability BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Messages of this type take the typed merge below; any other message goes to the base
          /// implementation.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PotentialProbability) {
              return MergeFrom((PotentialProbability) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Set fields in other overwrite this builder's values and unset ones leave them alone.
          /// Example: a builder holding PotentialDiff 2 and Probability 0.1 merged with a message
          /// that has only Probability 0.3 ends with 2 and 0.3.
          /// </summary>
          public override Builder MergeFrom(PotentialProbability other) {
            if (other == global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasPotentialDiff) {
              PotentialDiff = other.PotentialDiff;
            }
            if (other.HasProbability) {
              Probability = other.Probability;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until ReadTag returns false at the end of input. A zero tag that comes with
          /// a field name is mapped through the sorted names array, and an unknown name is passed
          /// to ParseUnknownField; a zero tag with no name is invalid. An end-group tag returns
          /// early so an enclosing group's parse can carry on.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_potentialProbabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _potentialProbabilityFieldTags[field_ordinal];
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
                  // ReadInt32 reports whether a value was read, and that becomes the has-flag;
                  // when a field appears more than once, the last occurrence wins.
                  result.hasPotentialDiff = input.ReadInt32(ref result.potentialDiff_);
                  break;
                }
                case 21: {
                  result.hasProbability = input.ReadFloat(ref result.probability_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          /// <summary>
          /// Builder getters read result without PrepareBuilder, because reading never needs a
          /// private copy.
          /// </summary>
          public bool HasPotentialDiff {
            get { return result.hasPotentialDiff; }
          }
          public int PotentialDiff {
            get { return result.PotentialDiff; }
            set { SetPotentialDiff(value); }
          }
          /// <summary>
          /// PrepareBuilder runs first so a shared or already built message is never changed.
          /// </summary>
          public Builder SetPotentialDiff(int value) {
            PrepareBuilder();
            result.hasPotentialDiff = true;
            result.potentialDiff_ = value;
            return this;
          }
          /// <summary>
          /// Clearing also zeroes the value so an unset field reads 0, the same as on the default
          /// instance.
          /// </summary>
          public Builder ClearPotentialDiff() {
            PrepareBuilder();
            result.hasPotentialDiff = false;
            result.potentialDiff_ = 0;
            return this;
          }
          
          public bool HasProbability {
            get { return result.hasProbability; }
          }
          public float Probability {
            get { return result.Probability; }
            set { SetProbability(value); }
          }
          public Builder SetProbability(float value) {
            PrepareBuilder();
            result.hasProbability = true;
            result.probability_ = value;
            return this;
          }
          public Builder ClearProbability() {
            PrepareBuilder();
            result.hasProbability = false;
            result.probability_ = 0F;
            return this;
          }
        }
        #endregion
        
        /// <summary>
        /// Reading UnitSettings.Descriptor triggers that class's static initialization before this
        /// type is first used; the comparison's result is discarded.
        /// </summary>
        static PotentialProbability() {
          object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
        }
      }
      
    }
    #endregion
    
    public override ChildPotentialInheritance DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ChildPotentialInheritance ThisMessage {
      get { return this; }
    }
    
    public const int IncreaseProbalilitiesFieldNumber = 1;
    /// <summary>
    /// The list stays mutable only while inside a builder's private copy; MakeReadOnly freezes it
    /// when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability> increaseProbalilities_ = new pbc::PopsicleList<global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability>();
    /// <summary>
    /// Returns the list object itself, not a copy; on a built message it is the frozen list.
    /// </summary>
    public scg::IList<global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability> IncreaseProbalilitiesList {
      get { return increaseProbalilities_; }
    }
    public int IncreaseProbalilitiesCount {
      get { return increaseProbalilities_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..Count-1, as the list's indexer requires.
    /// </summary>
    public global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability GetIncreaseProbalilities(int index) {
      return increaseProbalilities_[index];
    }
    
    /// <summary>
    /// Field 2 is the float and field 3 the int, even though the names array sorts them the other
    /// way round.
    /// </summary>
    public const int MinPotentialProbabilityFieldNumber = 2;
    private bool hasMinPotentialProbability;
    private float minPotentialProbability_;
    public bool HasMinPotentialProbability {
      get { return hasMinPotentialProbability; }
    }
    public float MinPotentialProbability {
      get { return minPotentialProbability_; }
    }
    
    public const int MinPotentialFieldNumber = 3;
    private bool hasMinPotential;
    private int minPotential_;
    public bool HasMinPotential {
      get { return hasMinPotential; }
    }
    public int MinPotential {
      get { return minPotential_; }
    }
    
    /// <summary>
    /// Requires both scalars and every element's two fields; an empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMinPotentialProbability) return false;
        if (!hasMinPotential) return false;
        foreach (global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability element in IncreaseProbalilitiesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    #region Unfrozen v3.5 code
    
    /// <summary>
    /// The list is written only when it has elements, each as a length-delimited field 1.
    /// field_names is indexed by sorted position, so field 2 uses index 2 and field 3 uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _childPotentialInheritanceFieldNames;
      if (increaseProbalilities_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], increaseProbalilities_);
      }
      if (hasMinPotentialProbability) {
        output.WriteFloat(2, field_names[2], MinPotentialProbability);
      }
      if (hasMinPotential) {
        output.WriteInt32(3, field_names[1], MinPotential);
      }
    }
    
    /// <summary>
    /// -1 marks an uncomputed size; a message with nothing set has a real size of 0.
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
    /// Example: one element of 7 bytes costs 1 tag byte plus 1 length byte plus 7, so 9; a set
    /// MinPotentialProbability adds 5 and MinPotential 3 adds 2, for a total of 16.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability element in IncreaseProbalilitiesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasMinPotentialProbability) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, MinPotentialProbability);
      }
      if (hasMinPotential) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MinPotential);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// XOR over the list ignores order, and two equal elements cancel, so a list of [A, A] hashes
    /// like an empty list; Equals still tells them apart because it compares count and position.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability i in increaseProbalilities_)
        hash ^= i.GetHashCode();
      if (hasMinPotentialProbability) hash ^= minPotentialProbability_.GetHashCode();
      if (hasMinPotential) hash ^= minPotential_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Lists must match in length and element by element in the same order; scalars are compared by
    /// presence and then by value.
    /// </summary>
    public override bool Equals(object obj) {
      ChildPotentialInheritance other = obj as ChildPotentialInheritance;
      if (other == null) return false;
      if (increaseProbalilities_.Count != other.increaseProbalilities_.Count) return false;
      for (int ix=0; ix < increaseProbalilities_.Count; ix++) {
        if (!increaseProbalilities_[ix].Equals(other.increaseProbalilities_[ix])) return false;
      }
      if (hasMinPotentialProbability != other.hasMinPotentialProbability || hasMinPotentialProbability && !minPotentialProbability_.Equals(other.minPotentialProbability_)) return false;
      if (hasMinPotential != other.hasMinPotential || hasMinPotential && !minPotential_.Equals(other.minPotential_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("increaseProbalilities", increaseProbalilities_, writer);
      PrintField("minPotentialProbability", hasMinPotentialProbability, minPotentialProbability_, writer);
      PrintField("minPotential", hasMinPotential, minPotential_, writer);
    }
    #endregion
    
    public static ChildPotentialInheritance ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ChildPotentialInheritance ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChildPotentialInheritance ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is what keeps a built message, which may be shared by several builders,
    /// from changing afterwards.
    /// </summary>
    private ChildPotentialInheritance MakeReadOnly() {
      increaseProbalilities_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChildPotentialInheritance prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ChildPotentialInheritance, Builder> {
      private bool resultIsReadOnly;
      private ChildPotentialInheritance result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ChildPotentialInheritance cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      #region Unfrozen v3.5 code
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Same copy-on-write step as in the nested Builder; the fresh instance has its own empty
      /// list, which MergeFrom then fills with the original's element references.
      /// </summary>
      private ChildPotentialInheritance PrepareBuilder() {
        if (resultIsReadOnly) {
          ChildPotentialInheritance original = result;
          result = new ChildPotentialInheritance();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base builder gets a private copy through this property before it writes.
      /// </summary>
      protected override ChildPotentialInheritance MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Sharing is fine while the result is read-only; otherwise the new builder gets its own
      /// copy, list included.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ChildPotentialInheritance DefaultInstanceForType {
        get { return global::Sh.Settings.ChildPotentialInheritance.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the list through MakeReadOnly and flags the result as shared, so later changes on
      /// this builder copy first.
      /// </summary>
      public override ChildPotentialInheritance BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ChildPotentialInheritance) {
          return MergeFrom((ChildPotentialInheritance) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// The list is appended to rather than replaced: a builder with 1 element merged with a
      /// message holding 2 ends with 3. Scalars set in other overwrite this builder's values.
      /// </summary>
      public override Builder MergeFrom(ChildPotentialInheritance other) {
        if (other == global::Sh.Settings.ChildPotentialInheritance.DefaultInstance) return this;
        PrepareBuilder();
        if (other.increaseProbalilities_.Count != 0) {
          result.increaseProbalilities_.Add(other.increaseProbalilities_);
        }
        if (other.HasMinPotentialProbability) {
          MinPotentialProbability = other.MinPotentialProbability;
        }
        if (other.HasMinPotential) {
          MinPotential = other.MinPotential;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same tag loop as in the nested Builder. For tag 10, ReadMessageArray parses elements with
      /// PotentialProbability.DefaultInstance as the prototype and appends them to the builder's
      /// list.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_childPotentialInheritanceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _childPotentialInheritanceFieldTags[field_ordinal];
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
              input.ReadMessageArray(tag, field_name, result.increaseProbalilities_, global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability.DefaultInstance, extensionRegistry);
              break;
            }
            case 21: {
              result.hasMinPotentialProbability = input.ReadFloat(ref result.minPotentialProbability_);
              break;
            }
            case 24: {
              result.hasMinPotential = input.ReadInt32(ref result.minPotential_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder so the caller gets the builder's private list and can edit it
      /// directly; after BuildPartial that same list object is frozen, and reading this property
      /// again copies into a new list.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability> IncreaseProbalilitiesList {
        get { return PrepareBuilder().increaseProbalilities_; }
      }
      public int IncreaseProbalilitiesCount {
        // Reads result without copying, so it is valid even while the result is still shared.
        get { return result.IncreaseProbalilitiesCount; }
      }
      public global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability GetIncreaseProbalilities(int index) {
        return result.GetIncreaseProbalilities(index);
      }
      /// <summary>
      /// Replaces the element at an existing index; a null value is rejected before any copy is
      /// made.
      /// </summary>
      public Builder SetIncreaseProbalilities(int index, global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.increaseProbalilities_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder now, so later changes to that builder do not reach this list,
      /// because its BuildPartial freezes what it returns.
      /// </summary>
      public Builder SetIncreaseProbalilities(int index, global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.increaseProbalilities_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddIncreaseProbalilities(global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.increaseProbalilities_.Add(value);
        return this;
      }
      public Builder AddIncreaseProbalilities(global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.increaseProbalilities_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order; unlike the single-item adders, there is no null
      /// check on values here.
      /// </summary>
      public Builder AddRangeIncreaseProbalilities(scg::IEnumerable<global::Sh.Settings.ChildPotentialInheritance.Types.PotentialProbability> values) {
        PrepareBuilder();
        result.increaseProbalilities_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private copy; messages already built keep their frozen lists.
      /// </summary>
      public Builder ClearIncreaseProbalilities() {
        PrepareBuilder();
        result.increaseProbalilities_.Clear();
        return this;
      }
      
      public bool HasMinPotentialProbability {
        get { return result.hasMinPotentialProbability; }
      }
      public float MinPotentialProbability {
        get { return result.MinPotentialProbability; }
        set { SetMinPotentialProbability(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so the shared or built message is left untouched.
      /// </summary>
      public Builder SetMinPotentialProbability(float value) {
        PrepareBuilder();
        result.hasMinPotentialProbability = true;
        result.minPotentialProbability_ = value;
        return this;
      }
      /// <summary>
      /// Zeroes the value along with the flag so an unset field reads 0.
      /// </summary>
      public Builder ClearMinPotentialProbability() {
        PrepareBuilder();
        result.hasMinPotentialProbability = false;
        result.minPotentialProbability_ = 0F;
        return this;
      }
      
      public bool HasMinPotential {
        get { return result.hasMinPotential; }
      }
      public int MinPotential {
        get { return result.MinPotential; }
        set { SetMinPotential(value); }
      }
      public Builder SetMinPotential(int value) {
        PrepareBuilder();
        result.hasMinPotential = true;
        result.minPotential_ = value;
        return this;
      }
      /// <summary>
      /// Zeroes the value along with the flag, matching the default instance.
      /// </summary>
      public Builder ClearMinPotential() {
        PrepareBuilder();
        result.hasMinPotential = false;
        result.minPotential_ = 0;
        return this;
      }
    }
    #endregion
    /// <summary>
    /// Touches UnitSettings.Descriptor so that class's static initialization runs before this
    /// message type is used.
    /// </summary>
    static ChildPotentialInheritance() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }
  }
  
}
