/*
 * Holds one resource-steal setting as a message with four required fields: a ResourceType, two
 * float coefficients and a nested IntRange cap, plus a nested Builder that creates and edits
 * instances. Parsing creates a Builder, MergeFrom reads tags into its working message, and
 * BuildParsed returns it. The Builder copies its shared message on the first edit and marks it
 * shared again in BuildPartial, so messages already handed out do not change. Cap differs from the
 * scalar fields: merging combines an existing cap with the incoming one through IntRange's own
 * builder instead of replacing it, both when merging messages and when field 4 repeats in the
 * input.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourceSteal : pb::GeneratedMessageLite<ResourceSteal, ResourceSteal.Builder> {
    private ResourceSteal() { }
    static ResourceSteal() {
      // Reading PvpSettings.Descriptor makes that class's static initialization run before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Shared empty instance; new Builders start from it, and MergeFrom returns at once when given
    /// it.
    /// </summary>
    private static readonly ResourceSteal defaultInstance = new ResourceSteal().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom; the tag for each name sits at the same
    /// index in the tag array, so the two arrays must be reordered together.
    /// </summary>
    private static readonly string[] _resourceStealFieldNames = new string[] { "cap", "productionCoeff", "resourceType", "storageCoeff" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint, 21 and 29 are
    /// fields 2 and 3 as 32-bit floats, and 34 is field 4 as a length-delimited nested message.
    /// </summary>
    private static readonly uint[] _resourceStealFieldTags = new uint[] { 34, 29, 8, 21 };
    
    public static ResourceSteal DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ResourceSteal DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ResourceSteal ThisMessage {
      get { return this; }
    }
    
    public const int ResourceTypeFieldNumber = 1;
    private bool hasResourceType;
    /// <summary>
    /// An unset ResourceType reads as MANA; only HasResourceType tells it apart from an explicit
    /// MANA.
    /// </summary>
    private global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    public bool HasResourceType {
      get { return hasResourceType; }
    }
    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }
    
    public const int StorageCoeffFieldNumber = 2;
    private bool hasStorageCoeff;
    private float storageCoeff_;
    public bool HasStorageCoeff {
      get { return hasStorageCoeff; }
    }
    public float StorageCoeff {
      get { return storageCoeff_; }
    }
    
    public const int ProductionCoeffFieldNumber = 3;
    private bool hasProductionCoeff;
    private float productionCoeff_;
    public bool HasProductionCoeff {
      get { return hasProductionCoeff; }
    }
    public float ProductionCoeff {
      get { return productionCoeff_; }
    }
    
    public const int CapFieldNumber = 4;
    private bool hasCap;
    private global::Sh.Settings.IntRange cap_;
    public bool HasCap {
      get { return hasCap; }
    }
    public global::Sh.Settings.IntRange Cap {
      // Never returns null: with no cap stored it falls back to IntRange's default instance, so
      // callers can read Cap without checking HasCap.
      get { return cap_ ?? global::Sh.Settings.IntRange.DefaultInstance; }
    }
    
    /// <summary>
    /// All four fields must be present, and the cap must itself report complete; HasCap is checked
    /// first, so the nested check only runs on a stored cap.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResourceType) return false;
        if (!hasStorageCoeff) return false;
        if (!hasProductionCoeff) return false;
        if (!hasCap) return false;
        if (!Cap.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, which through ComputeMessageSize also asks
      // Cap for its size; the returned value is not used here.
      CalcSerializedSize();
      // Indices follow the sorted name array: 2 is resourceType, 3 storageCoeff, 1 productionCoeff
      // and 0 cap.
      string[] field_names = _resourceStealFieldNames;
      if (hasResourceType) {
        output.WriteEnum(1, field_names[2], (int) ResourceType, ResourceType);
      }
      if (hasStorageCoeff) {
        output.WriteFloat(2, field_names[3], StorageCoeff);
      }
      if (hasProductionCoeff) {
        output.WriteFloat(3, field_names[1], ProductionCoeff);
      }
      if (hasCap) {
        output.WriteMessage(4, field_names[0], Cap);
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
    /// Adds the size of each present field; -1 in the cache means not yet computed. Example: the
    /// two floats add 1 tag byte and 4 data bytes each, 10 in all; Cap adds its tag byte, a length
    /// varint and Cap's own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasResourceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
      }
      if (hasStorageCoeff) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, StorageCoeff);
      }
      if (hasProductionCoeff) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, ProductionCoeff);
      }
      if (hasCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Cap);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResourceType) hash ^= resourceType_.GetHashCode();
      if (hasStorageCoeff) hash ^= storageCoeff_.GetHashCode();
      if (hasProductionCoeff) hash ^= productionCoeff_.GetHashCode();
      // cap_ is hashed only when hasCap is set, and every path that sets hasCap stores a non-null
      // value. Fields with equal hashes cancel under XOR.
      if (hasCap) hash ^= cap_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ResourceSteal other = obj as ResourceSteal;
      if (other == null) return false;
      if (hasResourceType != other.hasResourceType || (hasResourceType && !resourceType_.Equals(other.resourceType_))) return false;
      if (hasStorageCoeff != other.hasStorageCoeff || (hasStorageCoeff && !storageCoeff_.Equals(other.storageCoeff_))) return false;
      if (hasProductionCoeff != other.hasProductionCoeff || (hasProductionCoeff && !productionCoeff_.Equals(other.productionCoeff_))) return false;
      // Caps are compared with IntRange's own Equals, not by reference; floats use float.Equals,
      // which counts two NaNs as equal.
      if (hasCap != other.hasCap || (hasCap && !cap_.Equals(other.cap_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("resourceType", hasResourceType, resourceType_, writer);
      PrintField("storageCoeff", hasStorageCoeff, storageCoeff_, writer);
      PrintField("productionCoeff", hasProductionCoeff, productionCoeff_, writer);
      PrintField("cap", hasCap, cap_, writer);
    }

    public static ResourceSteal ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ResourceSteal ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ResourceSteal ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ResourceSteal ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ResourceSteal ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ResourceSteal ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, reads a length prefix first and stops after that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static ResourceSteal ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ResourceSteal ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ResourceSteal ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ResourceSteal ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private ResourceSteal MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() {
      return new Builder();
    }
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }
    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    public static Builder CreateBuilder(ResourceSteal prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ResourceSteal, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype, or a message BuildPartial
      /// returned) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ResourceSteal result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ResourceSteal cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step called before every write: a shared result is replaced by a fresh
      /// message and the old one's set fields are merged in. The flag is cleared before MergeFrom
      /// because MergeFrom calls PrepareBuilder again. The cap itself is not copied; the new
      /// message refers to the same IntRange.
      /// </summary>
      private ResourceSteal PrepareBuilder() {
        if (resultIsReadOnly) {
          ResourceSteal original = result;
          result = new ResourceSteal();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ResourceSteal MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared by the copy too; a private one is copied so the two builders
      /// never edit one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ResourceSteal DefaultInstanceForType {
        get { return global::Sh.Settings.ResourceSteal.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message without checking required fields and marks it shared, so the next edit
      /// copies it instead of changing the returned one.
      /// </summary>
      public override ResourceSteal BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ResourceSteal) {
          return MergeFrom((ResourceSteal) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalar fields set in other overwrite this builder's values, while a set cap goes through
      /// MergeCap and is combined with any cap already here. Fields unset in other leave this
      /// builder unchanged.
      /// </summary>
      public override Builder MergeFrom(ResourceSteal other) {
        if (other == global::Sh.Settings.ResourceSteal.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasResourceType) {
          ResourceType = other.ResourceType;
        }
        if (other.HasStorageCoeff) {
          StorageCoeff = other.StorageCoeff;
        }
        if (other.HasProductionCoeff) {
          ProductionCoeff = other.ProductionCoeff;
        }
        if (other.HasCap) {
          MergeCap(other.Cap);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until ReadTag returns false or an end-group tag closes an enclosing group; a zero
      /// tag with a name is turned into a wire tag by a name lookup, and a zero tag without one is
      /// rejected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {

        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_resourceStealFieldNames, field_name, global::System.StringComparer.Ordinal);
          if (field_ordinal >= 0)
            tag = _resourceStealFieldTags[field_ordinal];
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
              object unknown;
              // hasResourceType is set only when ReadEnum succeeds; a number that is not a
              // ResourceType member leaves the field marked absent.
              if(input.ReadEnum(ref result.resourceType_, out unknown)) {
                result.hasResourceType = true;
              } else if(unknown is int) {
              }
              break;
            }
            case 21: {
              result.hasStorageCoeff = input.ReadFloat(ref result.storageCoeff_);
              break;
            }
            case 29: {
              result.hasProductionCoeff = input.ReadFloat(ref result.productionCoeff_);
              break;
            }
            // When field 4 appears again, the cap already read is loaded into the sub-builder
            // first, so the later occurrence is merged into it rather than replacing it.
            // BuildPartial lets an incomplete cap through here; IsInitialized checks it later.
            // Assigning Cap goes through SetCap, which sets hasCap.
            case 34: {
              global::Sh.Settings.IntRange.Builder subBuilder = global::Sh.Settings.IntRange.CreateBuilder();
              if (result.hasCap) {
                subBuilder.MergeFrom(Cap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Cap = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasResourceType {
        get { return result.hasResourceType; }
      }
      public global::Sh.Settings.ResourceType ResourceType {
        get { return result.ResourceType; }
        set { SetResourceType(value); }
      }
      public Builder SetResourceType(global::Sh.Settings.ResourceType value) {
        PrepareBuilder();
        result.hasResourceType = true;
        result.resourceType_ = value;
        return this;
      }
      public Builder ClearResourceType() {
        PrepareBuilder();
        result.hasResourceType = false;
        result.resourceType_ = global::Sh.Settings.ResourceType.MANA;
        return this;
      }
      
      public bool HasStorageCoeff {
        get { return result.hasStorageCoeff; }
      }
      public float StorageCoeff {
        get { return result.StorageCoeff; }
        set { SetStorageCoeff(value); }
      }
      public Builder SetStorageCoeff(float value) {
        PrepareBuilder();
        result.hasStorageCoeff = true;
        result.storageCoeff_ = value;
        return this;
      }
      public Builder ClearStorageCoeff() {
        PrepareBuilder();
        result.hasStorageCoeff = false;
        result.storageCoeff_ = 0F;
        return this;
      }
      
      public bool HasProductionCoeff {
        get { return result.hasProductionCoeff; }
      }
      public float ProductionCoeff {
        get { return result.ProductionCoeff; }
        set { SetProductionCoeff(value); }
      }
      public Builder SetProductionCoeff(float value) {
        PrepareBuilder();
        result.hasProductionCoeff = true;
        result.productionCoeff_ = value;
        return this;
      }
      public Builder ClearProductionCoeff() {
        PrepareBuilder();
        result.hasProductionCoeff = false;
        result.productionCoeff_ = 0F;
        return this;
      }
      
      public bool HasCap {
        get { return result.hasCap; }
      }
      public global::Sh.Settings.IntRange Cap {
        get { return result.Cap; }
        set { SetCap(value); }
      }
      /// <summary>
      /// Rejects null and stores the given instance as the cap, replacing any earlier one.
      /// </summary>
      public Builder SetCap(global::Sh.Settings.IntRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCap = true;
        result.cap_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build returns at the time of the call, replacing
      /// any earlier cap.
      /// </summary>
      public Builder SetCap(global::Sh.Settings.IntRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCap = true;
        result.cap_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// With a stored, non-default cap, the two are merged field by field through IntRange's
      /// builder, the incoming value winning where both set a field; otherwise the incoming cap is
      /// stored as given. Either way hasCap ends up true.
      /// </summary>
      public Builder MergeCap(global::Sh.Settings.IntRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCap &&
            result.cap_ != global::Sh.Settings.IntRange.DefaultInstance) {
            result.cap_ = global::Sh.Settings.IntRange.CreateBuilder(result.cap_).MergeFrom(value).BuildPartial();
        } else {
          result.cap_ = value;
        }
        result.hasCap = true;
        return this;
      }
      /// <summary>
      /// Storing null is allowed here because the Cap getter falls back to the default instance and
      /// HasCap reports false.
      /// </summary>
      public Builder ClearCap() {
        PrepareBuilder();
        result.hasCap = false;
        result.cap_ = null;
        return this;
      }
    }
  }
  
}
