/*
 * Defines an extendable protocol buffer message with a single optional enum field, type, whose
 * only defined value is CHANGE_UNIT_STATS, plus its Builder. Extension values are merged,
 * compared, hashed, sized and written alongside the type field by the ExtendableMessageLite and
 * ExtendableBuilderLite base classes. The Builder uses copy-on-write: it shares a frozen instance
 * until PrepareBuilder makes a mutable copy, and BuildPartial freezes that copy. The message
 * counts as initialized only when type is present and its extensions are initialized, and parsing
 * stores a type value only when ReadEnum reports success.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UseAction : pb::ExtendableMessageLite<UseAction, UseAction.Builder> {
    private UseAction() { }
    private static readonly UseAction defaultInstance = new UseAction().MakeReadOnly();
    private static readonly string[] _useActionFieldNames = new string[] { "type" };
    private static readonly uint[] _useActionFieldTags = new uint[] { 8 };
    public static UseAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override UseAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UseAction ThisMessage {
      get { return this; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Enum numbers are what go on the wire; CHANGE_UNIT_STATS is written as 1.
      /// </summary>
      public enum Type {
        CHANGE_UNIT_STATS = 1,
      }
      
    }
    #endregion
    
    public const int TypeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Starts at CHANGE_UNIT_STATS, so Type reads that value even when HasType is false; callers
    /// check HasType to tell the two cases apart.
    /// </summary>
    private global::Sh.Settings.UseAction.Types.Type type_ = global::Sh.Settings.UseAction.Types.Type.CHANGE_UNIT_STATS;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.Settings.UseAction.Types.Type Type {
      get { return type_; }
    }

    /// <summary>
    /// type is treated as required: a message without it fails this check, so paths that test
    /// IsInitialized before building reject it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasType) return false;
        if (!ExtensionsAreInitialized) return false;
        return true;
      }
    }

    /// <summary>
    /// Reading SerializedSize caches the size first; the extension writer is created before the
    /// type field is written and then adds extension fields after it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _useActionFieldNames;
      pb::ExtendableMessageLite<UseAction, UseAction.Builder>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (hasType) {
        output.WriteEnum(1, field_names[0], (int) Type, Type);
      }
      // 536870912 is 2^29, one past the largest allowed field number, so every extension is
      // written here.
      extensionWriter.WriteUntil(536870912, output);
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
    /// Type adds one tag byte and one value byte, 2 in all when present, and the extensions' own
    /// size is added on top.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      size += ExtensionsSerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Adds the base hash so extension values affect the result, matching Equals below.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasType) hash ^= type_.GetHashCode();
      hash ^= base.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      UseAction other = obj as UseAction;
      if (other == null) return false;
      if (hasType != other.hasType ||
          hasType && !type_.Equals(other.type_)) {
        return false;
      }
      // After type, the base class compares extension values; any difference makes the messages
      // unequal.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("type", hasType, type_, writer);
      // Extension fields print after type through the base class.
      base.PrintTo(writer);
    }

    public static UseAction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UseAction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static UseAction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UseAction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static UseAction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UseAction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    public static UseAction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static UseAction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    public static UseAction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UseAction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// With no list fields there is nothing to freeze, so the instance is returned as it is.
    /// </summary>
    private UseAction MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UseAction prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::ExtendableBuilderLite<UseAction, Builder> {
      private bool resultIsReadOnly;
      private UseAction result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(UseAction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override UseAction.Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// First write after construction, Clear or BuildPartial copies the frozen result so the
      /// shared instance stays unchanged; a DefaultInstance original merges as nothing.
      /// </summary>
      private UseAction PrepareBuilder() {
        if (resultIsReadOnly) {
          UseAction original = result;
          result = new UseAction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UseAction MessageBeingBuilt {
        get {
          return PrepareBuilder();
        }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is shared with the clone; a mutable one is copied by merging.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override UseAction DefaultInstanceForType {
        get { return global::Sh.Settings.UseAction.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns result; later setters then work on a fresh copy, leaving the returned
      /// message unchanged.
      /// </summary>
      public override UseAction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UseAction) {
          return MergeFrom((UseAction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns early for the shared empty instance; otherwise a present type overwrites this
      /// builder's type.
      /// </summary>
      public override Builder MergeFrom(UseAction other) {
        if (other == global::Sh.Settings.UseAction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        // Extension values from other are merged in through the base builder after the ordinary
        // field.
        this.MergeExtensionFields(other);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag is met; the registry is passed on to
      /// ParseUnknownField for tags outside field 1.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name maps the name to tag 8 through the parallel arrays; unknown
          // names are skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_useActionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _useActionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is parsed as a nested group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // Only a successful read sets hasType. Example: wire value 1 stores
              // CHANGE_UNIT_STATS; when ReadEnum reports failure, the empty branch discards the
              // value and type_ and hasType keep what they had.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
              }
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasType {
        get { return result.hasType; }
      }
      public global::Sh.Settings.UseAction.Types.Type Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::Sh.Settings.UseAction.Types.Type value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Resets the presence flag and restores the default enum value, so the field is treated as
      /// absent again.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::Sh.Settings.UseAction.Types.Type.CHANGE_UNIT_STATS;
        return this;
      }
    }
    /// <summary>
    /// Reading Item.Descriptor forces that type's static setup to run before this class is first
    /// used; the comparison result itself is discarded.
    /// </summary>
    static UseAction() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
