/*
 * Holds a settings record that pairs an integer level with a nested AbilityEntry message, and
 * converts it to and from the protocol buffers wire format. Readers use the immutable message's
 * Has and value properties. Every change goes through the nested Builder, which keeps a shared
 * read-only instance until the first write and then works on a private copy. The ParseFrom
 * overloads create a builder, feed it bytes, a stream or a coded stream, and finish with
 * BuildParsed, while WriteTo and SerializedSize handle output. IsInitialized holds only when both
 * fields are present.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MobAbilityInfo : pb::GeneratedMessageLite<MobAbilityInfo, MobAbilityInfo.Builder> {
    /// <summary>
    /// Shared empty instance: builders start from it, and MergeFrom treats it, by reference, as
    /// having nothing to copy.
    /// </summary>
    private static readonly MobAbilityInfo defaultInstance = new MobAbilityInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so MergeFrom can binary-search a field name; 'abilityEntry' sorts
    /// before 'level', which is why WriteTo takes index 1 for level and index 0 for the entry.
    /// </summary>
    private static readonly string[] _mobAbilityInfoFieldNames = new string[] { "abilityEntry", "level" };
    /// <summary>
    /// Parallel to the names array: 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), a
    /// length-delimited message, and 8 is field 1 with wire type 0 (1 &lt;&lt; 3 | 0), a varint.
    /// </summary>
    private static readonly uint[] _mobAbilityInfoFieldTags = new uint[] { 18, 8 };
    
    public const int LevelFieldNumber = 1;
    /// <summary>
    /// Presence flags are kept apart from the values, so a Level of 0 that was set is still written
    /// and compared, unlike one that was never set.
    /// </summary>
    private bool hasLevel;
    private int level_;
    public const int AbilityEntryFieldNumber = 2;
    private bool hasAbilityEntry;
    /// <summary>
    /// Stays null until set; the AbilityEntry property substitutes the shared default, so readers
    /// never see null.
    /// </summary>
    private global::Sh.Settings.AbilityEntry abilityEntry_;

    private MobAbilityInfo() { }
    static MobAbilityInfo() {
      // Reading the descriptor runs BattleSettings' static initialization before this type is
      // used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public static MobAbilityInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MobAbilityInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MobAbilityInfo ThisMessage {
      get { return this; }
    }
    
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
    }
    
    public bool HasAbilityEntry {
      get { return hasAbilityEntry; }
    }
    public global::Sh.Settings.AbilityEntry AbilityEntry {
      get { return abilityEntry_ ?? global::Sh.Settings.AbilityEntry.DefaultInstance; }
    }
    
    /// <summary>
    /// -1 means not yet computed; CalcSerializedSize fills it on first use, and later calls return
    /// the stored value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override bool IsInitialized {
      get {
        // Both fields are required and the nested entry must itself be complete, so a message with
        // only Level set reports false.
        if (!hasLevel) return false;
        if (!hasAbilityEntry) return false;
        if (!AbilityEntry.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the memoized size before any field is written.
      int size = SerializedSize;
      string[] field_names = _mobAbilityInfoFieldNames;
      if (hasLevel) {
        output.WriteInt32(1, field_names[1], Level);
      }
      if (hasAbilityEntry) {
        output.WriteMessage(2, field_names[0], AbilityEntry);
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
    /// Sums the encoded length of each present field. Example: Level 5 alone costs one tag byte
    /// plus one varint byte, 2 in all; a negative Level takes ten varint bytes, 11 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Level);
      }
      if (hasAbilityEntry) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, AbilityEntry);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in only present fields, matching Equals, which
      // ignores the values of absent fields.
      int hash = GetType().GetHashCode();
      if (hasLevel) hash ^= level_.GetHashCode();
      if (hasAbilityEntry) hash ^= abilityEntry_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MobAbilityInfo other = obj as MobAbilityInfo;
      if (other == null) return false;
      if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
      // Every path that sets hasAbilityEntry stores a non-null entry (the setters reject null), so
      // Equals here is only called on an object.
      if (hasAbilityEntry != other.hasAbilityEntry || (hasAbilityEntry && !abilityEntry_.Equals(other.abilityEntry_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("level", hasLevel, level_, writer);
      PrintField("abilityEntry", hasAbilityEntry, abilityEntry_, writer);
    }

    public static MobAbilityInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom starts a fresh builder, merges the whole input into it and finishes with
      // BuildParsed; the overloads differ only in input type and in whether an extension registry
      // is supplied.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobAbilityInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and consumes only that many bytes, so several messages can
      // follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MobAbilityInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MobAbilityInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only status lives in the builder's resultIsReadOnly flag,
    /// not in the message.
    /// </summary>
    private MobAbilityInfo MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so editing the builder leaves
    /// this message as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    
    public static Builder CreateBuilder(MobAbilityInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<MobAbilityInfo, Builder> {
      /// <summary>
      /// True while result is shared (the default, a prototype or an already built message) and
      /// must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private MobAbilityInfo result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MobAbilityInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step run before every mutation: swaps a shared result for a new instance and
      /// copies the old fields into it via MergeFrom. The flag is cleared before that merge because
      /// MergeFrom calls PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private MobAbilityInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          MobAbilityInfo original = result;
          result = new MobAbilityInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MobAbilityInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops back to the shared default without allocating; the next change copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared by the clone too; a private one is copied into a new builder
      /// so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override MobAbilityInfo DefaultInstanceForType {
        get { return global::Sh.Settings.MobAbilityInfo.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current result and marks it shared, so any later change on this builder
      /// first copies it and the returned message keeps its values.
      /// </summary>
      public override MobAbilityInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MobAbilityInfo) {
          return MergeFrom((MobAbilityInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MobAbilityInfo other) {
        // Reference check: merging the default adds nothing, and returning here also skips the
        // copy that PrepareBuilder could make.
        if (other == global::Sh.Settings.MobAbilityInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasAbilityEntry) {
          // The entry is merged into any existing entry rather than replaced, while Level from
          // other simply overwrites.
          MergeAbilityEntry(other.AbilityEntry);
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
        // Loops until ReadTag reports that no more input is left.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is from input that identifies fields by name; the
          // name is mapped to its numeric tag, and unknown names are passed to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mobAbilityInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mobAbilityInfoFieldTags[field_ordinal];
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
              // An end-group tag closes an enclosing group, so reading stops here and control
              // returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 writes straight into the field, and its return value becomes the
              // presence flag.
              result.hasLevel = input.ReadInt32(ref result.level_);
              break;
            }
            case 18: {
              // Seeding the sub-builder with the existing entry makes a repeated field 2 merge
              // into the earlier one: if the first occurrence set one sub-field and the second set
              // another, both end up set.
              global::Sh.Settings.AbilityEntry.Builder subBuilder = global::Sh.Settings.AbilityEntry.CreateBuilder();
              if (result.hasAbilityEntry) {
                subBuilder.MergeFrom(AbilityEntry);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the setter, which copies on write and marks the field present.
              AbilityEntry = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasLevel {
        get { return result.hasLevel; }
      }
      public int Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      public Builder SetLevel(int value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        // Resets to 0 so the stored value matches what Level returns for an unset field.
        result.level_ = 0;
        return this;
      }
      
      public bool HasAbilityEntry {
        get { return result.hasAbilityEntry; }
      }
      public global::Sh.Settings.AbilityEntry AbilityEntry {
        get { return result.AbilityEntry; }
        set { SetAbilityEntry(value); }
      }
      public Builder SetAbilityEntry(global::Sh.Settings.AbilityEntry value) {
        // Null is rejected; ClearAbilityEntry is the way to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAbilityEntry = true;
        result.abilityEntry_ = value;
        return this;
      }
      public Builder SetAbilityEntry(global::Sh.Settings.AbilityEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAbilityEntry = true;
        // Stores the message built from builderForValue at this moment, not the builder itself.
        result.abilityEntry_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAbilityEntry(global::Sh.Settings.AbilityEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A field-wise merge happens only when a non-default entry is already present; otherwise
        // value is stored as is. Example: with no entry set, merging E stores E itself.
        if (result.hasAbilityEntry &&
            result.abilityEntry_ != global::Sh.Settings.AbilityEntry.DefaultInstance) {
            result.abilityEntry_ = global::Sh.Settings.AbilityEntry.CreateBuilder(result.abilityEntry_).MergeFrom(value).BuildPartial();
        } else {
          result.abilityEntry_ = value;
        }
        result.hasAbilityEntry = true;
        return this;
      }
      public Builder ClearAbilityEntry() {
        PrepareBuilder();
        result.hasAbilityEntry = false;
        // Null is allowed here because the getter falls back to the default entry.
        result.abilityEntry_ = null;
        return this;
      }
    }
  }
  
  #endregion
  
}
