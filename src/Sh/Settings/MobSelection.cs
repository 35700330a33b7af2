/*
 * Defines an immutable message made of a required integer count and an ordered list of string
 * tags, along with a Builder that creates, merges and parses it using the Google.ProtocolBuffers
 * lite runtime. Instances are frozen once built, and the tag list becomes read-only at the same
 * time. The Builder starts from a shared instance and copies it on the first write. Serialization
 * writes the count only when set and the tags only when the list is non-empty, and it caches the
 * computed size. Parsing and merging both add tags to the end of the list.
 */
using pb = global::Google.ProtocolBuffers;
using proto = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// An immutable message with a required field 1 that holds an integer named Count and a repeated
  /// string field 2 for tags. Count is the stored field value, not the number of tags; TagsCount
  /// gives the number of tags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobSelection : proto::GeneratedMessageLite<MobSelection, MobSelection.Builder> {
    private MobSelection() { }
    /// <summary>
    /// A single shared empty instance with its tag list already frozen. Builders start from it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly MobSelection defaultInstance = new MobSelection().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order and index-aligned with the tag array, because the parser
    /// looks names up with Array.BinarySearch and reuses the index to pick the tag.
    /// </summary>
    private static readonly string[] _mobSelectionFieldNames = new string[] { "count", "tags" };
    /// <summary>
    /// A varint field 1 gives 1&lt;&lt;3|0 = 8, and a length-delimited string field 2 gives
    /// 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _mobSelectionFieldTags = new uint[] { 8, 18 };
    
    public const int CountFieldNumber = 1;
    private bool hasCount;
    private int count_;
    
    public const int TagsFieldNumber = 2;
    /// <summary>
    /// Repeated fields have no presence flag: an empty list means the field is absent, and nothing
    /// is written for it.
    /// </summary>
    private pbc::PopsicleList<string> tags_ = new pbc::PopsicleList<string>();
    public static MobSelection DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MobSelection DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MobSelection ThisMessage {
      get { return this; }
    }
    
    static MobSelection() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Returns a read-only view so callers can't change a built message. To change the tags, use
    /// the Builder's TagsList.
    /// </summary>
    public scg::IList<string> TagsList {
      get { return pbc::Lists.AsReadOnly(tags_); }
    }
    public int TagsCount {
      get { return tags_.Count; }
    }
    public string GetTags(int index) {
      // The index must be in the range 0 to TagsCount - 1.
      return tags_[index];
    }
    
    /// <summary>
    /// Only the count is required, so a message with no tags is still initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCount) return false;
        return true;
      }
    }
    private int memoizedSerializedSize = -1;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize fills the size cache before writing. The tags are written in list
      // order, one entry per element with tag 18.
      int size = SerializedSize;
      string[] field_names = _mobSelectionFieldNames;
      if (hasCount) {
        output.WriteInt32(1, field_names[0], Count);
      }
      if (tags_.Count > 0) {
        output.WriteStringArray(2, field_names[1], tags_);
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
    /// Each tag costs its length prefix plus its UTF-8 bytes, plus one byte for tag 18, since field
    /// 2 fits a one-byte tag. Example: count 5 and tags "a" and "bc" give 2 + (2 + 3) + 2 = 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Count);
      }
      {
        int dataSize = 0;
        foreach (string element in TagsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * tags_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// XORs in the count when present and every tag. The tag part doesn't depend on order, and two
    /// identical tags cancel each other out, while Equals still tells such lists apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasCount) hash ^= count_.GetHashCode();
      foreach(string i in tags_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Requires the same presence and value for count, the same number of tags, and equal tags at
    /// each position in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      MobSelection other = obj as MobSelection;
      if (other == null) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      if(tags_.Count != other.tags_.Count) return false;
      for(int ix=0; ix < tags_.Count; ix++) {
        if(!tags_[ix].Equals(other.tags_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("count", hasCount, count_, writer);
      PrintField("tags", tags_, writer);
    }
    
    #region MessageLite methods
    /// <summary>
    /// Every parse overload merges the input into a fresh Builder and finishes it with BuildParsed.
    /// The overloads differ only in the input source and in whether an extension registry is
    /// passed.
    /// </summary>
    public static MobSelection ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static MobSelection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobSelection ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static MobSelection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobSelection ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static MobSelection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobSelection ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MobSelection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobSelection ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static MobSelection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the tag list so that any later attempt to change it through the list fails.
    /// BuildPartial calls this when it hands out the message.
    /// </summary>
    private MobSelection MakeReadOnly() {
      tags_.MakeReadOnly();
      return this;
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MobSelection prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder. result may point at a frozen or shared message until PrepareBuilder
    /// replaces it with an editable copy, so built messages and their tag lists stay unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : proto::GeneratedBuilderLite<MobSelection, Builder> {
      private bool resultIsReadOnly;
      private MobSelection result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MobSelection cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Swaps in a new message and merges the old one into it. The copy's own tag list receives
      /// the old tags, leaving the frozen list untouched.
      /// </summary>
      private MobSelection PrepareBuilder() {
        if (resultIsReadOnly) {
          MobSelection original = result;
          result = new MobSelection();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      protected override MobSelection MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A read-only result is shared as is. An editable result is copied by merging it into a new
      /// Builder, so each Builder then has its own tag list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override MobSelection DefaultInstanceForType {
        get { return global::Sh.Settings.MobSelection.DefaultInstance; }
      }
      /// <summary>
      /// Returns result without checking that count is set, then freezes it. Any later change
      /// through this Builder works on a new copy.
      /// </summary>
      public override MobSelection BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MobSelection) {
          return MergeFrom((MobSelection) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      /// <summary>
      /// A present count in other overwrites this one, and other's tags are added after the
      /// existing ones, so merging two messages that each hold tag "x" leaves "x" twice.
      /// </summary>
      public override Builder MergeFrom(MobSelection other) {
        if (other == global::Sh.Settings.MobSelection.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCount) {
          Count = other.Count;
        }
        if (other.tags_.Count != 0) {
          result.tags_.Add(other.tags_);
        }
        return this;
      }
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Recognised fields go into
      /// the working copy, and anything else goes to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a field name is mapped to its numeric tag through the
          // sorted name table, and an unknown name is skipped through ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mobSelectionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mobSelectionFieldTags[field_ordinal];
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
              // Count counts as present only when the read call reports a value.
              result.hasCount = input.ReadInt32(ref result.count_);
              break;
            }
            case 18: {
              // Adds the strings read for this field to the end of the current tag list instead of
              // replacing it.
              input.ReadStringArray(tag, field_name, result.tags_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasCount {
        get { return result.hasCount; }
      }
      public int Count {
        get { return result.Count; }
        set { SetCount(value); }
      }
      public Builder SetCount(int value) {
        PrepareBuilder();
        result.hasCount = true;
        result.count_ = value;
        return this;
      }
      public Builder ClearCount() {
        PrepareBuilder();
        result.hasCount = false;
        result.count_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<string> TagsList {
        // Calls PrepareBuilder first, so the returned list is the working copy's editable list.
        // Changes made through it show up in the next BuildPartial.
        get { return PrepareBuilder().tags_; }
      }
      public int TagsCount {
        get { return result.TagsCount; }
      }
      public string GetTags(int index) {
        return result.GetTags(index);
      }
      public Builder SetTags(int index, string value) {
        // Null tags are refused at entry. The index must already exist in the list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tags_[index] = value;
        return this;
      }
      public Builder AddTags(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tags_.Add(value);
        return this;
      }
      public Builder AddRangeTags(scg::IEnumerable<string> values) {
        // Appends every element of values after the existing tags.
        PrepareBuilder();
        result.tags_.Add(values);
        return this;
      }
      public Builder ClearTags() {
        // Empties only the working copy's list. Any message already built keeps its own frozen
        // tags.
        PrepareBuilder();
        result.tags_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}
