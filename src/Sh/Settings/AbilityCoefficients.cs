/*
 * Holds one ability's coefficient settings as a message with a required Type, a required
 * BaseCoefficient and an optional AreaCoefficient, plus a nested Builder that creates and edits
 * instances. Parsing always goes through a Builder: each ParseFrom overload creates one, MergeFrom
 * reads tags from the input into the builder's working message, and BuildParsed hands the message
 * back. The Builder shares its current message until the first edit, when PrepareBuilder copies
 * it, and BuildPartial marks it shared again, so a message already handed out is not changed by
 * later builder calls. Only fields whose has-flag is set are written, hashed, compared or merged.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityCoefficients : pb::GeneratedMessageLite<AbilityCoefficients, AbilityCoefficients.Builder> {
    private AbilityCoefficients() { }
    /// <summary>
    /// Reading Power.Descriptor makes that class's static initialization run before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static AbilityCoefficients() {
      object.ReferenceEquals(global::Sh.Settings.Power.Descriptor, null);
    }
    
    /// <summary>
    /// Shared empty instance with no has-flag set; new Builders start from it, and MergeFrom treats
    /// it as having nothing to copy.
    /// </summary>
    private static readonly AbilityCoefficients defaultInstance = new AbilityCoefficients().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch; each name's tag sits at the same index in the tag array, so the two
    /// arrays must be reordered together.
    /// </summary>
    private static readonly string[] _abilityCoefficientsFieldNames = new string[] { "areaCoefficient", "baseCoefficient", "type" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint, 21 is field 2
    /// and 29 is field 3, both as 32-bit values, matching the case labels in MergeFrom.
    /// </summary>
    private static readonly uint[] _abilityCoefficientsFieldTags = new uint[] { 29, 21, 8 };
    
    public static AbilityCoefficients DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AbilityCoefficients DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override AbilityCoefficients ThisMessage {
      get { return this; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// No member has the value 0, and an unset Type reads as HEAL, its initial value, so only
      /// HasType tells an unset Type from an explicit HEAL.
      /// </summary>
      public enum Type {
        HEAL = 1,
        DAMAGE = 2,
        BUFF = 3,
        REVIVE = 4,
        DISABLE = 5,
        SUMMON = 6,
        DEBUFF = 7,
        SHIELD = 8,
      }
      
    }
    #region Nested types
    #endregion
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    private global::Sh.Settings.AbilityCoefficients.Types.Type type_ = global::Sh.Settings.AbilityCoefficients.Types.Type.HEAL;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.Settings.AbilityCoefficients.Types.Type Type {
      get { return type_; }
    }
    
    public const int BaseCoefficientFieldNumber = 2;
    private bool hasBaseCoefficient;
    private float baseCoefficient_;
    public bool HasBaseCoefficient {
      get { return hasBaseCoefficient; }
    }
    public float BaseCoefficient {
      get { return baseCoefficient_; }
    }
    
    public const int AreaCoefficientFieldNumber = 3;
    private bool hasAreaCoefficient;
    private float areaCoefficient_;
    public bool HasAreaCoefficient {
      get { return hasAreaCoefficient; }
    }
    public float AreaCoefficient {
      get { return areaCoefficient_; }
    }
    
    /// <summary>
    /// Type and BaseCoefficient must both be present; AreaCoefficient is optional and does not
    /// affect the result.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasType) return false;
        if (!hasBaseCoefficient) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written; the returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _abilityCoefficientsFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[2], (int) Type, Type);
      }
      if (hasBaseCoefficient) {
        output.WriteFloat(2, field_names[1], BaseCoefficient);
      }
      if (hasAreaCoefficient) {
        output.WriteFloat(3, field_names[0], AreaCoefficient);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; once a size is stored, later calls return it without looking at
    /// the fields again.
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
    /// Adds the encoded size of each present field, so an empty message gives 0. Example: with only
    /// Type set to DAMAGE, one tag byte plus one varint byte for 2 gives 2; each present float adds
    /// 1 tag byte and 4 data bytes, so all three fields give 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasBaseCoefficient) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, BaseCoefficient);
      }
      if (hasAreaCoefficient) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, AreaCoefficient);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from the runtime type's hash and XORs in each present field. Equal hashes cancel:
    /// with both coefficients set to 1.5 and Type unset, the result equals that of an empty
    /// message, though Equals still tells the two apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasType) hash ^= type_.GetHashCode();
      if (hasBaseCoefficient) hash ^= baseCoefficient_.GetHashCode();
      if (hasAreaCoefficient) hash ^= areaCoefficient_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only when every has-flag matches and each present value matches; float.Equals treats
    /// two NaNs as equal and 0 as equal to -0.
    /// </summary>
    public override bool Equals(object obj) {
      AbilityCoefficients other = obj as AbilityCoefficients;
      if (other == null) return false;
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (hasBaseCoefficient != other.hasBaseCoefficient || (hasBaseCoefficient && !baseCoefficient_.Equals(other.baseCoefficient_))) return false;
      if (hasAreaCoefficient != other.hasAreaCoefficient || (hasAreaCoefficient && !areaCoefficient_.Equals(other.areaCoefficient_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("type", hasType, type_, writer);
      PrintField("baseCoefficient", hasBaseCoefficient, baseCoefficient_, writer);
      PrintField("areaCoefficient", hasAreaCoefficient, areaCoefficient_, writer);
    }

    /// <summary>
    /// Each overload starts a fresh Builder, merges the whole input into it and finishes with
    /// BuildParsed; the overloads differ only in input type and in whether an extension registry is
    /// passed.
    /// </summary>
    public static AbilityCoefficients ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static AbilityCoefficients ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static AbilityCoefficients ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static AbilityCoefficients ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private AbilityCoefficients MakeReadOnly() {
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
    public static Builder CreateBuilder(AbilityCoefficients prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<AbilityCoefficients, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype, or a message BuildPartial
      /// already returned) and must be copied before any field is written.
      /// </summary>
      private bool resultIsReadOnly;
      private AbilityCoefficients result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(AbilityCoefficients cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write step that every setter and clearer calls first: a shared result is replaced
      /// by a fresh message, and the old one's set fields are copied in. The flag must be cleared
      /// before MergeFrom, because MergeFrom calls PrepareBuilder again and would otherwise loop.
      /// </summary>
      private AbilityCoefficients PrepareBuilder() {
        if (resultIsReadOnly) {
          AbilityCoefficients original = result;
          result = new AbilityCoefficients();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override AbilityCoefficients MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared by the copy as well; a private one is copied, so the two
      /// builders never write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override AbilityCoefficients DefaultInstanceForType {
        get { return global::Sh.Settings.AbilityCoefficients.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result shared and returns it, so the next edit copies it instead of changing the
      /// returned message. Required fields are not checked; a repeat call without edits returns the
      /// same instance.
      /// </summary>
      public override AbilityCoefficients BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is AbilityCoefficients) {
          return MergeFrom((AbilityCoefficients) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(AbilityCoefficients other) {
        // Merging the default instance returns at once, skipping the copy. Fields set in other
        // overwrite this builder's values, and fields unset in other are left alone.
        if (other == global::Sh.Settings.AbilityCoefficients.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasBaseCoefficient) {
          BaseCoefficient = other.BaseCoefficient;
        }
        if (other.HasAreaCoefficient) {
          AreaCoefficient = other.AreaCoefficient;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until ReadTag returns false or an end-group tag closes an enclosing group. A field
      /// seen more than once keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {

        // A zero tag carrying a name comes from input that identifies fields by name: the name is
        // found in the sorted name array and replaced by its wire tag, and a name not found is
        // passed to ParseUnknownField.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_abilityCoefficientsFieldNames, field_name, global::System.StringComparer.Ordinal);
          if (field_ordinal >= 0)
            tag = _abilityCoefficientsFieldTags[field_ordinal];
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
              // hasType is set only when ReadEnum succeeds; a number that is not a Type member
              // comes back in unknown, and the empty branch leaves HasType false.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
              }
              break;
            }
            case 21: {
              // The has-flag takes ReadFloat's result, so a failed read leaves the field marked
              // absent.
              result.hasBaseCoefficient = input.ReadFloat(ref result.baseCoefficient_);
              break;
            }
            case 29: {
              result.hasAreaCoefficient = input.ReadFloat(ref result.areaCoefficient_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public global::Sh.Settings.AbilityCoefficients.Types.Type Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::Sh.Settings.AbilityCoefficients.Types.Type value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Resetting the value to HEAL makes a cleared Type read the same as one that was never
        // set.
        result.type_ = global::Sh.Settings.AbilityCoefficients.Types.Type.HEAL;
        return this;
      }
      
      public bool HasBaseCoefficient {
        get { return result.hasBaseCoefficient; }
      }
      public float BaseCoefficient {
        get { return result.BaseCoefficient; }
        set { SetBaseCoefficient(value); }
      }
      public Builder SetBaseCoefficient(float value) {
        PrepareBuilder();
        result.hasBaseCoefficient = true;
        result.baseCoefficient_ = value;
        return this;
      }
      public Builder ClearBaseCoefficient() {
        PrepareBuilder();
        result.hasBaseCoefficient = false;
        result.baseCoefficient_ = 0F;
        return this;
      }
      
      public bool HasAreaCoefficient {
        get { return result.hasAreaCoefficient; }
      }
      public float AreaCoefficient {
        get { return result.AreaCoefficient; }
        set { SetAreaCoefficient(value); }
      }
      public Builder SetAreaCoefficient(float value) {
        PrepareBuilder();
        result.hasAreaCoefficient = true;
        result.areaCoefficient_ = value;
        return this;
      }
      public Builder ClearAreaCoefficient() {
        PrepareBuilder();
        result.hasAreaCoefficient = false;
        result.areaCoefficient_ = 0F;
        return this;
      }
    }
  }
  
}
