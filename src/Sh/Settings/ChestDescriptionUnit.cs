/*
 * Defines an immutable protocol buffer message with one required field: an IntRange called
 * valueRandom, stored as field 1. A nested Builder creates and changes copies of it. The static
 * ParseFrom and ParseDelimitedFrom helpers create a Builder, merge the input into it and call
 * BuildParsed. A Builder shares its result with the message it came from until the first change,
 * when PrepareBuilder swaps in a private copy. Serialization writes field 1 only when it is set,
 * and the computed size is cached on the instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChestDescriptionUnit : pb::GeneratedMessageLite<ChestDescriptionUnit, ChestDescriptionUnit.Builder> {
    private ChestDescriptionUnit() { }
    /// <summary>
    /// Shared empty instance: new builders start from it, and the ValueRandom getter falls back to
    /// it. MakeReadOnly returns the object unchanged.
    /// </summary>
    private static readonly ChestDescriptionUnit defaultInstance = new ChestDescriptionUnit().MakeReadOnly();
    /// <summary>
    /// Parallel to the tag array: index i of the names matches index i of the tags. The binary
    /// search in MergeFrom needs these names sorted in ordinal order.
    /// </summary>
    private static readonly string[] _chestDescriptionUnitFieldNames = new string[] { "valueRandom" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left by 3, or-ed with wire type 2 (length-delimited): (1
    /// &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _chestDescriptionUnitFieldTags = new uint[] { 10 };
    
    public static ChestDescriptionUnit DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChestDescriptionUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ChestDescriptionUnit ThisMessage {
      get { return this; }
    }
    
    static ChestDescriptionUnit() { 
      // Reading Chest.Descriptor makes that class's static initialization run before this type is
      // used; the comparison result is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Proto.Chest.Descriptor, null);
    }
    
    public const int ValueRandomFieldNumber = 1;
    private bool hasValueRandom;
    private global::Sh.Settings.IntRange valueRandom_;
    public bool HasValueRandom {
      get { return hasValueRandom; }
    }
    public global::Sh.Settings.IntRange ValueRandom {
      // An unset field reads as the shared empty IntRange, never null, so only HasValueRandom
      // tells unset apart from empty.
      get { return valueRandom_ ?? global::Sh.Settings.IntRange.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        // The field is required, so a message without it, or with an incomplete range, is not
        // initialized.
        if (!hasValueRandom) return false;
        if (!ValueRandom.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _chestDescriptionUnitFieldNames;
      if (hasValueRandom) {
        output.WriteMessage(1, field_names[0], ValueRandom);
      }
    }
    
    /// <summary>
    /// memoizedSerializedSize holds -1 until the first computation; after that the cached value is
    /// returned and never recomputed.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasValueRandom) {
        // The computed size covers the tag, the length prefix and the nested message bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(1, ValueRandom);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // An unset field adds nothing, so every empty instance hashes to the type's own hash.
      if (hasValueRandom) hash ^= valueRandom_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChestDescriptionUnit other = obj as ChestDescriptionUnit;
      if (other == null) return false;
      // Two messages are equal when both lack the field, or both have it with equal ranges.
      if (hasValueRandom != other.hasValueRandom || (hasValueRandom && !valueRandom_.Equals(other.valueRandom_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("valueRandom", hasValueRandom, valueRandom_, writer);
    }
    #region MessageLite-style Parse helpers
    
    public static ChestDescriptionUnit ParseFrom(pb::ByteString data) {
      // BuildParsed fails when the parsed message is not initialized, so input without valueRandom
      // raises an error.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a length prefix, then exactly that many bytes as one message.
    /// </summary>
    public static ChestDescriptionUnit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ChestDescriptionUnit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ChestDescriptionUnit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    private ChestDescriptionUnit MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype until its first change, so creating it copies nothing.
    /// </summary>
    public static Builder CreateBuilder(ChestDescriptionUnit prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ChestDescriptionUnit, Builder> {
      /// <summary>
      /// When true, result may be shared with the default instance, a built message or another
      /// builder, and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private ChestDescriptionUnit result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ChestDescriptionUnit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy on write. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
      /// again; otherwise the call would recurse without end. Merging from DefaultInstance returns
      /// at once, leaving a fresh empty instance.
      /// </summary>
      private ChestDescriptionUnit PrepareBuilder() {
        if (resultIsReadOnly) {
          ChestDescriptionUnit original = result;
          result = new ChestDescriptionUnit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ChestDescriptionUnit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Goes back to the shared default without allocating; the next setter copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is copied, so edits in
        // one builder don't show in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ChestDescriptionUnit DefaultInstanceForType {
        get { return global::Sh.Settings.ChestDescriptionUnit.DefaultInstance; }
      }
      
      
      /// <summary>
      /// Skips the required-field check. Marking the result read-only means later setters copy
      /// first, so the returned message stays unchanged.
      /// </summary>
      public override ChestDescriptionUnit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ChestDescriptionUnit) {
          return MergeFrom((ChestDescriptionUnit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ChestDescriptionUnit other) {
        // Compares by reference. Merging the default instance does nothing and does not trigger a
        // copy.
        if (other == global::Sh.Settings.ChestDescriptionUnit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValueRandom) {
          // Merges the incoming range into any existing one instead of replacing it.
          MergeValueRandom(other.ValueRandom);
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
          // Input that names fields by text gives tag 0 and a name. The name is mapped to its tag
          // through the sorted arrays, and unknown names are passed to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_chestDescriptionUnitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _chestDescriptionUnitFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name that maps to a field is not valid wire data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside an
              // outer message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // When the field occurs more than once, each new occurrence is merged onto the value
              // read so far, as the wire format defines.
              global::Sh.Settings.IntRange.Builder subBuilder = global::Sh.Settings.IntRange.CreateBuilder();
              if (result.hasValueRandom) {
                subBuilder.MergeFrom(ValueRandom);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the property setter, which also sets hasValueRandom.
              ValueRandom = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasValueRandom {
        get { return result.hasValueRandom; }
      }
      public global::Sh.Settings.IntRange ValueRandom {
        get { return result.ValueRandom; }
        set { SetValueRandom(value); }
      }
      public Builder SetValueRandom(global::Sh.Settings.IntRange value) {
        // Null is rejected; ClearValueRandom is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValueRandom = true;
        result.valueRandom_ = value;
        return this;
      }
      public Builder SetValueRandom(global::Sh.Settings.IntRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasValueRandom = true;
        result.valueRandom_ = builderForValue.Build();
        return this;
      }
      public Builder MergeValueRandom(global::Sh.Settings.IntRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Example: if the existing value is a real range, the incoming range is merged into it
        // field by field. If the field is unset or holds the shared default, the incoming object
        // is stored as it is.
        if (result.hasValueRandom &&
            result.valueRandom_ != global::Sh.Settings.IntRange.DefaultInstance) {
            result.valueRandom_ = global::Sh.Settings.IntRange.CreateBuilder(result.valueRandom_).MergeFrom(value).BuildPartial();
        } else {
          result.valueRandom_ = value;
        }
        result.hasValueRandom = true;
        return this;
      }
      public Builder ClearValueRandom() {
        PrepareBuilder();
        result.hasValueRandom = false;
        // Resetting to null makes the getter fall back to the default instance again.
        result.valueRandom_ = null;
        return this;
      }
    }
  }
  
}
