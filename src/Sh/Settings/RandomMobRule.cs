/*
 * Defines a rule made of three repeated lists: weighted troop sizes, weighted mob levels and
 * weighted tag sets. The tag sets use the nested WeightedTags message, which pairs a required
 * integer weight with a list of strings. Built instances have their lists frozen, so all changes
 * go through a Builder that copies its message on the first write, appends to or replaces list
 * items, and freezes the copy when it builds. Bytes come in through the ParseFrom overloads, which
 * fill a new Builder by reading protocol buffer tags in a loop. Bytes go out through WriteTo,
 * which fills the cached size first. Equality, hashing and printing all walk the same lists in
 * field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RandomMobRule : pb::GeneratedMessageLite<RandomMobRule, RandomMobRule.Builder> {
    private RandomMobRule() {}
    /// <summary>
    /// The shared empty instance is frozen when it is created. Builders start from it, and
    /// MergeFrom compares against it by reference to skip empty merges.
    /// </summary>
    private static readonly RandomMobRule defaultInstance = new RandomMobRule().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so the parse loop can binary-search them. The tag at
    /// the same index is (field number &lt;&lt; 3) | 2, the length-delimited wire type: mobLevels
    /// is field 2 → 18, mobTags is field 3 → 26 and troopSize is field 1 → 10.
    /// </summary>
    private static readonly string[] _randomMobRuleFieldNames = new string[] { "mobLevels", "mobTags", "troopSize" };
    private static readonly uint[] _randomMobRuleFieldTags = new uint[] { 18, 26, 10 };
    
    
    public static RandomMobRule DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RandomMobRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RandomMobRule ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// These field numbers must agree with _randomMobRuleFieldTags, the WriteTo calls and the case
    /// labels in Builder.MergeFrom; changing one alone breaks reading or writing.
    /// </summary>
    public const int TroopSizeFieldNumber = 1;
    private pbc::PopsicleList<global::Sh.Settings.WeightedValue> troopSize_ = new pbc::PopsicleList<global::Sh.Settings.WeightedValue>();
    /// <summary>
    /// Returns the internal list itself. For built instances MakeReadOnly has frozen it, so the
    /// list refuses writes made through it.
    /// </summary>
    public scg::IList<global::Sh.Settings.WeightedValue> TroopSizeList {
      get { return troopSize_; }
    }
    public int TroopSizeCount {
      get { return troopSize_.Count; }
    }
    /// <summary>
    /// Index must lie within 0..TroopSizeCount-1; the list indexer does the bounds check.
    /// </summary>
    public global::Sh.Settings.WeightedValue GetTroopSize(int index) {
      return troopSize_[index];
    }
    
    public const int MobLevelsFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.Settings.WeightedValue> mobLevels_ = new pbc::PopsicleList<global::Sh.Settings.WeightedValue>();
    public scg::IList<global::Sh.Settings.WeightedValue> MobLevelsList {
      get { return mobLevels_; }
    }
    public int MobLevelsCount {
      get { return mobLevels_.Count; }
    }
    public global::Sh.Settings.WeightedValue GetMobLevels(int index) {
      return mobLevels_[index];
    }
    
    public const int MobTagsFieldNumber = 3;
    private pbc::PopsicleList<global::Sh.Settings.RandomMobRule.Types.WeightedTags> mobTags_ = new pbc::PopsicleList<global::Sh.Settings.RandomMobRule.Types.WeightedTags>();
    public scg::IList<global::Sh.Settings.RandomMobRule.Types.WeightedTags> MobTagsList {
      get { return mobTags_; }
    }
    public int MobTagsCount {
      get { return mobTags_.Count; }
    }
    public global::Sh.Settings.RandomMobRule.Types.WeightedTags GetMobTags(int index) {
      return mobTags_[index];
    }
    
    /// <summary>
    /// A rule is complete only when every nested message is. A single WeightedTags without a weight
    /// anywhere in mobTags makes the whole rule report false, while a rule with three empty lists
    /// reports true.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.Settings.WeightedValue element in TroopSizeList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.WeightedValue element in MobLevelsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.RandomMobRule.Types.WeightedTags element in MobTagsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes each non-empty list as repeated length-delimited entries in field-number order 1, 2,
    /// 3. Empty lists write nothing, so an empty rule serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      // These indexes point into the sorted name array, not field order: [2] is troopSize, [0] is
      // mobLevels and [1] is mobTags.
      string[] field_names = _randomMobRuleFieldNames;
      if (troopSize_.Count > 0) {
        output.WriteMessageArray(1, field_names[2], troopSize_);
      }
      if (mobLevels_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], mobLevels_);
      }
      if (mobTags_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], mobTags_);
      }
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet. The cached value is only right while
    /// the lists stay as they were at the first read, which holds once MakeReadOnly has frozen
    /// them.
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
    /// For each element, adds its tag byte, its length prefix and its body size, as given by
    /// ComputeMessageSize. For example, one troop-size entry whose body is 4 bytes adds 1 + 1 + 4 =
    /// 6, and the result is stored for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.Settings.WeightedValue element in TroopSizeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.WeightedValue element in MobLevelsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.Settings.RandomMobRule.Types.WeightedTags element in MobTagsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// XORs the type hash with every element hash, so the order of elements does not matter and two
    /// equal elements in one list cancel out. This still agrees with Equals, because equal messages
    /// always get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach (global::Sh.Settings.WeightedValue i in troopSize_)
        hash ^= i.GetHashCode();
        // Despite the indentation, this loop is not nested in the one above. Each foreach governs
        // only the single statement after it, so the three loops run one after another.
        foreach (global::Sh.Settings.WeightedValue i in mobLevels_)
        hash ^= i.GetHashCode();
        foreach (global::Sh.Settings.RandomMobRule.Types.WeightedTags i in mobTags_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares the three lists element by element and in order, so the same entries in a different
    /// order are not equal. A null argument, or an object of another type, gives false.
    /// </summary>
    public override bool Equals(object obj) {
      RandomMobRule other = obj as RandomMobRule;
      if (other == null) return false;
      if (troopSize_.Count != other.troopSize_.Count) return false;
      for (int ix=0; ix < troopSize_.Count; ix++) {
        if (!troopSize_[ix].Equals(other.troopSize_[ix])) return false;
      }
      if (mobLevels_.Count != other.mobLevels_.Count) return false;
      for (int ix=0; ix < mobLevels_.Count; ix++) {
        if (!mobLevels_[ix].Equals(other.mobLevels_[ix])) return false;
      }
      if (mobTags_.Count != other.mobTags_.Count) return false;
      for (int ix=0; ix < mobTags_.Count; ix++) {
        if (!mobTags_[ix].Equals(other.mobTags_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints the fields by name in field-number order, using the base class printer.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("troopSize", troopSize_, writer);
      PrintField("mobLevels", mobLevels_, writer);
      PrintField("mobTags", mobTags_, writer);
    }
    
    /// <summary>
    /// Each ParseFrom variant merges the input into a new Builder and finishes with BuildParsed, so
    /// the returned message is frozen and not shared with any builder the caller holds.
    /// </summary>
    public static RandomMobRule ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The registry is passed on to the nested ReadMessageArray calls, so extensions can be
    /// recognized inside entries as well as at this level.
    /// </summary>
    public static RandomMobRule ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RandomMobRule ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RandomMobRule ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RandomMobRule ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RandomMobRule ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes, so several messages can
    /// sit back to back in one stream.
    /// </summary>
    public static RandomMobRule ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static RandomMobRule ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RandomMobRule ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RandomMobRule ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all three lists in place and returns the same instance. It is used for the default
    /// instance and by Builder.BuildPartial.
    /// </summary>
    private RandomMobRule MakeReadOnly() {
      troopSize_.MakeReadOnly();
      mobLevels_.MakeReadOnly();
      mobTags_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given message instead of copying it; the
    /// copy happens only on the builder's first write.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RandomMobRule prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Holds the nested message type whose instances fill the mobTags list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    /// <summary>
    /// A single weighted set of tags. The weight is required, so IsInitialized fails without it,
    /// while the tag list may be empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WeightedTags : pb::GeneratedMessageLite<WeightedTags, WeightedTags.Builder> {
        private WeightedTags() {}
        private static readonly WeightedTags defaultInstance = new WeightedTags().MakeReadOnly();
        /// <summary>
        /// Names are kept sorted for binary search, and each tag pairs with the name at the same
        /// index. The tags field is field 2, length-delimited: 2 &lt;&lt; 3 | 2 = 18. The weight
        /// field is field 1, a varint: 1 &lt;&lt; 3 | 0 = 8.
        /// </summary>
        private static readonly string[] _weightedTagsFieldNames = new string[] { "tags", "weight" };
        private static readonly uint[] _weightedTagsFieldTags = new uint[] { 18, 8 };
        
        
        public static WeightedTags DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override WeightedTags DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override WeightedTags ThisMessage {
          get { return this; }
        }
        
        public const int WeightFieldNumber = 1;
        /// <summary>
        /// hasWeight tells an unset weight apart from an explicit 0, since weight_ alone reads 0 in
        /// both cases.
        /// </summary>
        private bool hasWeight;
        private int weight_;
        public bool HasWeight {
          get { return hasWeight; }
        }
        public int Weight {
          get { return weight_; }
        }
        
        public const int TagsFieldNumber = 2;
        private pbc::PopsicleList<string> tags_ = new pbc::PopsicleList<string>();
        /// <summary>
        /// Returns a read-only view of the list rather than the list itself.
        /// </summary>
        public scg::IList<string> TagsList {
          get { return pbc::Lists.AsReadOnly(tags_); }
        }
        public int TagsCount {
          get { return tags_.Count; }
        }
        public string GetTags(int index) {
          return tags_[index];
        }
        
        public override bool IsInitialized {
          get {
            // weight is the only field that must be present; tags may be empty.
            if (!hasWeight) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes the weight first as a varint, then each tag as its own length-delimited entry
        /// under field 2. An unset weight is left out rather than written as 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _weightedTagsFieldNames;
          if (hasWeight) {
            // field_names[1] is weight and field_names[0] is tags, following the sorted name
            // array.
            output.WriteInt32(1, field_names[1], Weight);
          }
          if (tags_.Count > 0) {
            output.WriteStringArray(2, field_names[0], tags_);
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
        /// Example: weight 5 with tags ["ab", "c"] gives (1 + 1) for the weight, (1 + 2) + (1 + 1)
        /// for the strings with their length prefixes, and 2 tag bytes, for 9 bytes in all.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // A negative weight is sign-extended to a 10-byte varint, so it costs 11 bytes including
          // the tag.
          if (hasWeight) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Weight);
          }
          {
            int dataSize = 0;
            foreach (string element in TagsList) {
              // Each string counts its varint length prefix plus its UTF-8 bytes, but not its tag.
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Tag 18 fits in one varint byte, so each tag entry adds exactly 1 more byte for its
            // tag.
            size += 1 * tags_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
        
        /// <summary>
        /// An unset weight adds nothing to the hash. This matches Equals, which ignores weight_
        /// when neither side has a weight.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasWeight) hash ^= weight_.GetHashCode();
          foreach (string i in tags_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          WeightedTags other = obj as WeightedTags;
          if (other == null) return false;
          // Weights match when both are unset, or when both are set to the same value. If one is
          // set and the other is not, they do not match, even when the set value is 0.
          if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
          if (tags_.Count != other.tags_.Count) return false;
          for (int ix=0; ix < tags_.Count; ix++) {
            // Tags are compared in order, using string equality, which is case-sensitive.
            if (!tags_[ix].Equals(other.tags_[ix])) return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          // hasWeight is passed along so that an unset weight is not printed.
          PrintField("weight", hasWeight, weight_, writer);
          PrintField("tags", tags_, writer);
        }
        
        public static WeightedTags ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static WeightedTags ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static WeightedTags ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static WeightedTags ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static WeightedTags ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static WeightedTags ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static WeightedTags ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static WeightedTags ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static WeightedTags ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static WeightedTags ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Only tags_ needs freezing, because the message offers no setter for the weight.
        /// </summary>
        private WeightedTags MakeReadOnly() {
          tags_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(WeightedTags prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// The mutable companion of WeightedTags. It keeps result shared and unchanged until the
        /// first write, as PrepareBuilder describes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<WeightedTags, Builder> {
    
    /// <summary>
    /// True while result may be shared and must not be changed in place. This covers the default
    /// instance, a prototype, and any message already returned by BuildPartial.
    /// </summary>
    private bool resultIsReadOnly;
    private WeightedTags result;
    
    public Builder() {
      result = WeightedTags.DefaultInstance;
      resultIsReadOnly = true;
    }
    
    /// <summary>
    /// Shares cloneFrom without copying it. The first write through this builder makes a copy, so
    /// the source message stays unchanged.
    /// </summary>
    internal Builder(WeightedTags cloneFrom) {
      result = cloneFrom;
      resultIsReadOnly = true;
    }
    
    protected override Builder ThisBuilder {
      get { return this; }
    }
    
    /// <summary>
    /// Copy-on-write: on the first write after sharing, this swaps in a new message and merges the
    /// old contents into it. resultIsReadOnly is cleared before MergeFrom because MergeFrom calls
    /// PrepareBuilder again, and if the flag were still true that would recurse forever. When the
    /// old result is the default instance, MergeFrom returns at once and the copy stays empty.
    /// </summary>
    private WeightedTags PrepareBuilder() {
      if (resultIsReadOnly) {
        WeightedTags original = result;
        result = new WeightedTags();
        resultIsReadOnly = false;
        MergeFrom(original);
      }
      return result;
    }
    
    public override bool IsInitialized {
      get { return result.IsInitialized; }
    }
    
    /// <summary>
    /// Going through PrepareBuilder here makes the copy happen before the base class gets the
    /// message, so the base class can change it.
    /// </summary>
    protected override WeightedTags MessageBeingBuilt {
      get { return PrepareBuilder(); }
    }
    
    /// <summary>
    /// Drops the current contents by pointing back at the shared default instance. No copy is made
    /// until the next write.
    /// </summary>
    public override Builder Clear() {
      result = WeightedTags.DefaultInstance;
      resultIsReadOnly = true;
      return this;
    }
    
    /// <summary>
    /// A shared result can be shared again. A private, still-mutable result is copied, so the two
    /// builders never write to the same message.
    /// </summary>
    public override Builder Clone() {
      if (resultIsReadOnly) {
        return new Builder(result);
      } else {
        return new Builder().MergeFrom(result);
      }
    }
    
    public override WeightedTags DefaultInstanceForType {
      get { return global::Sh.Settings.RandomMobRule.Types.WeightedTags.DefaultInstance; }
    }
    
    /// <summary>
    /// Freezes and returns result, then marks it shared, so any later write through this builder
    /// copies first and cannot change the returned message. It does not check IsInitialized, so a
    /// missing weight passes here.
    /// </summary>
    public override WeightedTags BuildPartial() {
      if (resultIsReadOnly) {
        return result;
      }
      resultIsReadOnly = true;
      return result.MakeReadOnly();
    }
    
    /// <summary>
    /// Messages of any other type go to the base class merge.
    /// </summary>
    public override Builder MergeFrom(pb::IMessageLite other) {
      if (other is WeightedTags) {
        return MergeFrom((WeightedTags) other);
      } else {
        base.MergeFrom(other);
        return this;
      }
    }
    
    /// <summary>
    /// A set weight in other overwrites this one, and an unset weight leaves it alone. Tags are
    /// appended, not replaced: ["a"] merged with ["b", "a"] gives ["a", "b", "a"]. Merging the
    /// default instance, found by reference comparison, changes nothing and does not even trigger a
    /// copy.
    /// </summary>
    public override Builder MergeFrom(WeightedTags other) {
      if (other == global::Sh.Settings.RandomMobRule.Types.WeightedTags.DefaultInstance) return this;
      PrepareBuilder();
      if (other.HasWeight) {
        Weight = other.Weight;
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
    /// Reads tags until the input ends or an end-group tag closes an enclosing group. Fields may
    /// arrive in any order and may repeat: a later weight overwrites an earlier one, and tags keep
    /// being appended.
    /// </summary>
    public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      PrepareBuilder();
      uint tag;
      string field_name;
      while (input.ReadTag(out tag, out field_name)) {
        // A tag of 0 that comes with a name means the input named the field instead of numbering
        // it. The name is mapped to its wire tag through the sorted arrays, and an unknown name
        // goes to ParseUnknownField and is passed over.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_weightedTagsFieldNames, field_name, global::System.StringComparer.Ordinal);
          if(field_ordinal >= 0)
            tag = _weightedTagsFieldTags[field_ordinal];
          else {
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            continue;
          }
        }
        switch (tag) {
          // A tag of 0 without a name is never valid, and it ends parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is read as a group; any other
            // unrecognized tag goes to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            break;
          }
          case 8: {
            // ReadInt32 reports whether a value was read, and that result becomes hasWeight.
            result.hasWeight = input.ReadInt32(ref result.weight_);
            break;
          }
          case 18: {
            // Appends to the list, so a tag repeated in the input adds another string instead of
            // replacing the earlier one.
            input.ReadStringArray(tag, field_name, result.tags_);
            break;
          }
        }
      }
      
      return this;
    }
    
    
    public bool HasWeight {
      get { return result.hasWeight; }
    }
    public int Weight {
      get { return result.Weight; }
      set { SetWeight(value); }
    }
    /// <summary>
    /// Setting 0 still marks the weight as present, unlike ClearWeight.
    /// </summary>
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
    
    /// <summary>
    /// Returns the builder's own mutable list after making the copy, so edits through it affect
    /// only this builder.
    /// </summary>
    public pbc::IPopsicleList<string> TagsList {
      get { return PrepareBuilder().tags_; }
    }
    /// <summary>
    /// Reads go straight to result and never trigger a copy.
    /// </summary>
    public int TagsCount {
      get { return result.TagsCount; }
    }
    public string GetTags(int index) {
      return result.GetTags(index);
    }
    /// <summary>
    /// The null check runs before PrepareBuilder, so a rejected value causes no copy. index must
    /// name an existing tag, because this replaces and never appends.
    /// </summary>
    public Builder SetTags(int index, string value) {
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
    /// <summary>
    /// Appends every string in values, in order, after the existing tags.
    /// </summary>
    public Builder AddRangeTags(scg::IEnumerable<string> values) {
      PrepareBuilder();
      result.tags_.Add(values);
      return this;
    }
    public Builder ClearTags() {
      PrepareBuilder();
      result.tags_.Clear();
      return this;
    }
  }
        /// <summary>
        /// Reading BattleSettings.Descriptor makes that class run its static initialization before
        /// WeightedTags is used. The result of the comparison is discarded.
        /// </summary>
        static WeightedTags() {
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
      }
    }
    
    /// <summary>
    /// The mutable companion of RandomMobRule. It follows the same copy-on-write rule as
    /// WeightedTags.Builder: result stays shared until the first write.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RandomMobRule, Builder> {
    
    private bool resultIsReadOnly;
    private RandomMobRule result;
    
    public Builder() {
      result = RandomMobRule.DefaultInstance;
      resultIsReadOnly = true;
    }
    
    internal Builder(RandomMobRule cloneFrom) {
      result = cloneFrom;
      resultIsReadOnly = true;
    }
    
    protected override Builder ThisBuilder {
      get { return this; }
    }
    
    /// <summary>
    /// As in WeightedTags.Builder, the flag is cleared before the merge that copies the old lists,
    /// so the nested PrepareBuilder call returns at once.
    /// </summary>
    private RandomMobRule PrepareBuilder() {
      if (resultIsReadOnly) {
        RandomMobRule original = result;
        result = new RandomMobRule();
        resultIsReadOnly = false;
        MergeFrom(original);
      }
      return result;
    }
    
    public override bool IsInitialized {
      get { return result.IsInitialized; }
    }
    
    protected override RandomMobRule MessageBeingBuilt {
      get { return PrepareBuilder(); }
    }
    
    public override Builder Clear() {
      result = RandomMobRule.DefaultInstance;
      resultIsReadOnly = true;
      return this;
    }
    
    /// <summary>
    /// Sharing is only safe while result is frozen. Otherwise the new builder gets its own copy of
    /// the three lists.
    /// </summary>
    public override Builder Clone() {
      if (resultIsReadOnly) {
        return new Builder(result);
      } else {
        return new Builder().MergeFrom(result);
      }
    }
    
    public override RandomMobRule DefaultInstanceForType {
      get { return global::Sh.Settings.RandomMobRule.DefaultInstance; }
    }
    
    /// <summary>
    /// Returns the frozen message without checking that every mobTags entry has a weight.
    /// </summary>
    public override RandomMobRule BuildPartial() {
      if (resultIsReadOnly) {
        return result;
      }
      resultIsReadOnly = true;
      return result.MakeReadOnly();
    }
    
    public override Builder MergeFrom(pb::IMessageLite other) {
      if (other is RandomMobRule) {
        return MergeFrom((RandomMobRule) other);
      } else {
        base.MergeFrom(other);
        return this;
      }
    }
    
    /// <summary>
    /// All three lists are appended to and never replaced. For example, 2 troop-size entries merged
    /// with a rule holding 3 give 5, and merging a built rule into a builder holding that same rule
    /// doubles each list.
    /// </summary>
    public override Builder MergeFrom(RandomMobRule other) {
      if (other == global::Sh.Settings.RandomMobRule.DefaultInstance) return this;
      PrepareBuilder();
      if (other.troopSize_.Count != 0) {
        result.troopSize_.Add(other.troopSize_);
      }
      if (other.mobLevels_.Count != 0) {
        result.mobLevels_.Add(other.mobLevels_);
      }
      if (other.mobTags_.Count != 0) {
        result.mobTags_.Add(other.mobTags_);
      }
      return this;
    }
    
    public override Builder MergeFrom(pb::ICodedInputStream input) {
      return MergeFrom(input, pb::ExtensionRegistry.Empty);
    }
    
    /// <summary>
    /// Each case reads one length-delimited entry into its list, parsing it against the element
    /// type's default instance. Entries of one field need not be next to each other, and each list
    /// keeps the order in which its entries arrived.
    /// </summary>
    public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      PrepareBuilder();
      uint tag;
      string field_name;
      while (input.ReadTag(out tag, out field_name)) {
        // A named field is looked up in _randomMobRuleFieldNames, and the index found picks its
        // tag from _randomMobRuleFieldTags.
        if(tag == 0 && field_name != null) {
          int field_ordinal = global::System.Array.BinarySearch(_randomMobRuleFieldNames, field_name, global::System.StringComparer.Ordinal);
          if(field_ordinal >= 0)
            tag = _randomMobRuleFieldTags[field_ordinal];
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
            // An end-group tag ends this rule when it is read as a group; any other unrecognized
            // tag goes to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            ParseUnknownField(input, extensionRegistry, tag, field_name);
            break;
          }
          // Tag 10 is troopSize, 18 is mobLevels and 26 is mobTags, each a length-delimited nested
          // message.
          case 10: {
            input.ReadMessageArray(tag, field_name, result.troopSize_, global::Sh.Settings.WeightedValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            input.ReadMessageArray(tag, field_name, result.mobLevels_, global::Sh.Settings.WeightedValue.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadMessageArray(tag, field_name, result.mobTags_, global::Sh.Settings.RandomMobRule.Types.WeightedTags.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      return this;
    }
    
    
    /// <summary>
    /// The getter makes the copy first, so edits to the returned list stay in this builder.
    /// </summary>
    public pbc::IPopsicleList<global::Sh.Settings.WeightedValue> TroopSizeList {
      get { return PrepareBuilder().troopSize_; }
    }
    public int TroopSizeCount {
      get { return result.TroopSizeCount; }
    }
    public global::Sh.Settings.WeightedValue GetTroopSize(int index) {
      return result.GetTroopSize(index);
    }
    /// <summary>
    /// Replaces an existing entry; index must lie within 0..TroopSizeCount-1. The null check runs
    /// before any copy is made.
    /// </summary>
    public Builder SetTroopSize(int index, global::Sh.Settings.WeightedValue value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.troopSize_[index] = value;
      return this;
    }
    /// <summary>
    /// builderForValue is built at the time of the call, so later changes to that builder do not
    /// reach this list.
    /// </summary>
    public Builder SetTroopSize(int index, global::Sh.Settings.WeightedValue.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.troopSize_[index] = builderForValue.Build();
      return this;
    }
    public Builder AddTroopSize(global::Sh.Settings.WeightedValue value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.troopSize_.Add(value);
      return this;
    }
    public Builder AddTroopSize(global::Sh.Settings.WeightedValue.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.troopSize_.Add(builderForValue.Build());
      return this;
    }
    /// <summary>
    /// Appends values in order after the existing entries.
    /// </summary>
    public Builder AddRangeTroopSize(scg::IEnumerable<global::Sh.Settings.WeightedValue> values) {
      PrepareBuilder();
      result.troopSize_.Add(values);
      return this;
    }
    public Builder ClearTroopSize() {
      PrepareBuilder();
      result.troopSize_.Clear();
      return this;
    }
    
    /// <summary>
    /// Same copy-first rule as TroopSizeList: edits to the returned list stay in this builder.
    /// </summary>
    public pbc::IPopsicleList<global::Sh.Settings.WeightedValue> MobLevelsList {
      get { return PrepareBuilder().mobLevels_; }
    }
    public int MobLevelsCount {
      get { return result.MobLevelsCount; }
    }
    public global::Sh.Settings.WeightedValue GetMobLevels(int index) {
      return result.GetMobLevels(index);
    }
    /// <summary>
    /// Replaces an existing mob-level entry and never appends; index must lie within
    /// 0..MobLevelsCount-1.
    /// </summary>
    public Builder SetMobLevels(int index, global::Sh.Settings.WeightedValue value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.mobLevels_[index] = value;
      return this;
    }
    public Builder SetMobLevels(int index, global::Sh.Settings.WeightedValue.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.mobLevels_[index] = builderForValue.Build();
      return this;
    }
    public Builder AddMobLevels(global::Sh.Settings.WeightedValue value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.mobLevels_.Add(value);
      return this;
    }
    public Builder AddMobLevels(global::Sh.Settings.WeightedValue.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.mobLevels_.Add(builderForValue.Build());
      return this;
    }
    /// <summary>
    /// Appends values in order after the existing mob-level entries.
    /// </summary>
    public Builder AddRangeMobLevels(scg::IEnumerable<global::Sh.Settings.WeightedValue> values) {
      PrepareBuilder();
      result.mobLevels_.Add(values);
      return this;
    }
    public Builder ClearMobLevels() {
      PrepareBuilder();
      result.mobLevels_.Clear();
      return this;
    }
    
    /// <summary>
    /// Same copy-first rule as TroopSizeList: edits to the returned list stay in this builder.
    /// </summary>
    public pbc::IPopsicleList<global::Sh.Settings.RandomMobRule.Types.WeightedTags> MobTagsList {
      get { return PrepareBuilder().mobTags_; }
    }
    public int MobTagsCount {
      get { return result.MobTagsCount; }
    }
    public global::Sh.Settings.RandomMobRule.Types.WeightedTags GetMobTags(int index) {
      return result.GetMobTags(index);
    }
    /// <summary>
    /// A stored WeightedTags without a weight is accepted here; only IsInitialized on the rule
    /// reports it.
    /// </summary>
    public Builder SetMobTags(int index, global::Sh.Settings.RandomMobRule.Types.WeightedTags value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.mobTags_[index] = value;
      return this;
    }
    public Builder SetMobTags(int index, global::Sh.Settings.RandomMobRule.Types.WeightedTags.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.mobTags_[index] = builderForValue.Build();
      return this;
    }
    public Builder AddMobTags(global::Sh.Settings.RandomMobRule.Types.WeightedTags value) {
      pb::ThrowHelper.ThrowIfNull(value, "value");
      PrepareBuilder();
      result.mobTags_.Add(value);
      return this;
    }
    /// <summary>
    /// builderForValue is built at the time of the call, so later changes to that builder do not
    /// reach mobTags.
    /// </summary>
    public Builder AddMobTags(global::Sh.Settings.RandomMobRule.Types.WeightedTags.Builder builderForValue) {
      pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
      PrepareBuilder();
      result.mobTags_.Add(builderForValue.Build());
      return this;
    }
    /// <summary>
    /// Appends values in order after the existing tag sets.
    /// </summary>
    public Builder AddRangeMobTags(scg::IEnumerable<global::Sh.Settings.RandomMobRule.Types.WeightedTags> values) {
      PrepareBuilder();
      result.mobTags_.Add(values);
      return this;
    }
    public Builder ClearMobTags() {
      PrepareBuilder();
      result.mobTags_.Clear();
      return this;
    }
  }
    /// <summary>
    /// Reading BattleSettings.Descriptor makes that class run its static initialization before
    /// RandomMobRule is used. The result of the comparison is discarded.
    /// </summary>
    static RandomMobRule() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
  }
  
}

#endregion Designer generated code
