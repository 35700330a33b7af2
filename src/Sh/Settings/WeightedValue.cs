/*
 * Stores a required integer value paired with a required integer weight, and encodes them as two
 * varint fields in the protocol buffers wire format. Readers use the immutable message's Has and
 * value properties. All writes go through the nested Builder, which shares a read-only instance
 * until the first change and then copies it. Parsing runs bytes or streams through
 * Builder.MergeFrom and BuildParsed, while WriteTo, together with the memoized SerializedSize,
 * handles output.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class WeightedValue : pb::GeneratedMessageLite<WeightedValue, WeightedValue.Builder> {
    /// <summary>
    /// Shared empty instance; new builders start from it, and merging it is skipped by reference.
    /// </summary>
    private static readonly WeightedValue defaultInstance = new WeightedValue().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom; here that order matches the field
    /// numbers, so index 0 is value and index 1 is weight.
    /// </summary>
    private static readonly string[] _weightedValueFieldNames = new string[] { "value", "weight" };
    /// <summary>
    /// Wire tags in the same order: 8 is field 1 and 16 is field 2, both with wire type 0 (varint).
    /// </summary>
    private static readonly uint[] _weightedValueFieldTags = new uint[] { 8, 16 };
    
    public const int ValueFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the number, so an explicit 0 differs from an absent field.
    /// </summary>
    private bool hasValue;
    private int value_;
    public const int WeightFieldNumber = 2;
    private bool hasWeight;
    private int weight_;

    private WeightedValue() { }
    static WeightedValue() {
      // Touching the descriptor makes BattleSettings initialize before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public static WeightedValue DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override WeightedValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override WeightedValue ThisMessage {
      get { return this; }
    }
    
    public bool HasValue {
      get { return hasValue; }
    }
    public int Value {
      get { return value_; }
    }
    
    public bool HasWeight {
      get { return hasWeight; }
    }
    public int Weight {
      get { return weight_; }
    }
    
    /// <summary>
    /// -1 marks the size as not computed yet; CalcSerializedSize stores the result here.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override bool IsInitialized {
      get {
        // Both fields must be set; a message with a weight but no value is incomplete.
        if (!hasValue) return false;
        if (!hasWeight) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before the fields are written.
      int size = SerializedSize;
      string[] field_names = _weightedValueFieldNames;
      if (hasValue) {
        output.WriteInt32(1, field_names[0], Value);
      }
      if (hasWeight) {
        output.WriteInt32(2, field_names[1], Weight);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each present field costs a one-byte tag plus its varint. Example: Value 3 and Weight 300
    /// give (1 + 1) + (1 + 2) = 5; a negative number takes ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Value);
      }
      if (hasWeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Weight);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // Int32.GetHashCode is the number itself, so Value 3 and Weight 5 give the type hash XOR 3
      // XOR 5; absent fields are left out, as in Equals.
      int hash = GetType().GetHashCode();
      if (hasValue) hash ^= value_.GetHashCode();
      if (hasWeight) hash ^= weight_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      WeightedValue other = obj as WeightedValue;
      if (other == null) return false;
      // Presence must agree first; values are compared only when both sides have the field.
      if (hasValue != other.hasValue || (hasValue && !value_.Equals(other.value_))) return false;
      if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("value", hasValue, value_, writer);
      PrintField("weight", hasWeight, weight_, writer);
    }

    public static WeightedValue ParseFrom(pb::ByteString data) {
      // Every ParseFrom creates a fresh builder, merges the input and calls BuildParsed; the
      // overloads vary only by input type and extension registry.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WeightedValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static WeightedValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WeightedValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static WeightedValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WeightedValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static WeightedValue ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then only that many bytes, for streams that hold several
      // messages in a row.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static WeightedValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static WeightedValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WeightedValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this; whether the instance may still change is tracked by the builder's flag.
    /// </summary>
    private WeightedValue MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this instance until its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    
    public static Builder CreateBuilder(WeightedValue prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<WeightedValue, Builder> {
      /// <summary>
      /// True while result is shared with the default, a prototype or a message already returned by
      /// BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private WeightedValue result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(WeightedValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Runs before each change: replaces a shared result with a new instance and copies the old
      /// fields in. The flag is cleared first because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private WeightedValue PrepareBuilder() {
        if (resultIsReadOnly) {
          WeightedValue original = result;
          result = new WeightedValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override WeightedValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A private result is copied so the clone and this builder can change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override WeightedValue DefaultInstanceForType {
        get { return global::Sh.Settings.WeightedValue.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result shared again, so edits after this point copy first and the returned
      /// message keeps its values.
      /// </summary>
      public override WeightedValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is WeightedValue) {
          return MergeFrom((WeightedValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(WeightedValue other) {
        // The default has nothing to copy, so the copy-on-write step is skipped too.
        if (other == global::Sh.Settings.WeightedValue.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          // Both fields are scalars, so values present in other overwrite those here, and fields
          // other lacks are kept.
          Value = other.Value;
        }
        if (other.HasWeight) {
          Weight = other.Weight;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is resolved to its numeric tag through the sorted
          // names; unmatched names go to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_weightedValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _weightedValueFieldTags[field_ordinal];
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
              // An end-group tag ends a group this message was read in, so parsing stops here.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any other tag, such as a field number this type does not declare, is handed to
              // ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read stores into value_ directly, and its result sets the presence flag; a
              // repeated tag 8 overwrites the earlier value.
              result.hasValue = input.ReadInt32(ref result.value_);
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
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        // Zero matches what Value returns when the field is unset.
        result.value_ = 0;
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
        // Zero matches what Weight returns when the field is unset.
        result.weight_ = 0;
        return this;
      }
    }
  }
  
  #endregion
  
}
