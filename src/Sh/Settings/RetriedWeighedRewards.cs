/*
 * Defines a protocol-buffers-lite message that holds a required try count, an optional no-reward
 * weight, an optional guarantee count and a list of WeighedReward entries, along with a Builder
 * that creates and parses it. Parsing goes through the Builder: ParseFrom creates one, MergeFrom
 * reads tagged fields into a mutable instance, and BuildParsed returns it frozen. The Builder
 * shares a read-only instance until its first write and then copies it, so later builder calls
 * never alter a message it already returned. Writing computes and caches the encoded size first,
 * then emits the fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  /// <summary>
  /// Immutable once built; every change goes through Builder, which copies before writing, so
  /// instances can be shared freely.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RetriedWeighedRewards : pb::GeneratedMessageLite<RetriedWeighedRewards, RetriedWeighedRewards.Builder> {
    /// <summary>
    /// The empty, frozen instance that every new Builder starts from; MergeFrom compares against it
    /// by reference to skip merging an empty message.
    /// </summary>
    private static readonly RetriedWeighedRewards defaultInstance = new RetriedWeighedRewards().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so MergeFrom can BinarySearch by name; each index lines up with
    /// the tag at the same index in the next array, e.g. "guaranteeCount" at 0 pairs with 32.
    /// </summary>
    private static readonly string[] _retriedWeighedRewardsFieldNames = new string[] { "guaranteeCount", "noRewardWeight", "tryCount", "weighedRewards" };
    /// <summary>
    /// Each tag is the field number shifted left three bits OR'd with the wire type: tryCount is
    /// 1&lt;&lt;3|0 = 8 (varint) and weighedRewards is 3&lt;&lt;3|2 = 26 (length-delimited).
    /// </summary>
    private static readonly uint[] _retriedWeighedRewardsFieldTags = new uint[] { 32, 16, 8, 26 };
    private RetriedWeighedRewards() { }
    
    /// <summary>
    /// Reads RewardTypes.Descriptor only so that RewardTypes' static initialization runs before
    /// this type is used; the comparison result is discarded.
    /// </summary>
    static RetriedWeighedRewards() {
      object.ReferenceEquals(global::Sh.Settings.RewardTypes.Descriptor, null);
    }
    
    public static RetriedWeighedRewards DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RetriedWeighedRewards DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RetriedWeighedRewards ThisMessage {
      get { return this; }
    }
    
    public const int TryCountFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 and an absent field stay
    /// distinguishable in writing, equality and hashing.
    /// </summary>
    private bool hasTryCount;
    private int tryCount_;
    public bool HasTryCount {
      get { return hasTryCount; }
    }
    public int TryCount {
      get { return tryCount_; }
    }
    
    public const int NoRewardWeightFieldNumber = 2;
    private bool hasNoRewardWeight;
    private int noRewardWeight_;
    public bool HasNoRewardWeight {
      get { return hasNoRewardWeight; }
    }
    public int NoRewardWeight {
      get { return noRewardWeight_; }
    }
    
    public const int WeighedRewardsFieldNumber = 3;
    private pbc::PopsicleList<global::Sh.Settings.WeighedReward> weighedRewards_ = new pbc::PopsicleList<global::Sh.Settings.WeighedReward>();
    public scg::IList<global::Sh.Settings.WeighedReward> WeighedRewardsList {
      get { return weighedRewards_; }
    }
    public int WeighedRewardsCount {
      get { return weighedRewards_.Count; }
    }
    public global::Sh.Settings.WeighedReward GetWeighedRewards(int index) {
      return weighedRewards_[index];
    }
    
    public const int GuaranteeCountFieldNumber = 4;
    private bool hasGuaranteeCount;
    private int guaranteeCount_;
    public bool HasGuaranteeCount {
      get { return hasGuaranteeCount; }
    }
    public int GuaranteeCount {
      get { return guaranteeCount_; }
    }
    
    /// <summary>
    /// Fails when tryCount was never set, or when any nested WeighedReward is itself incomplete; an
    /// empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTryCount) return false;
        foreach (global::Sh.Settings.WeighedReward element in WeighedRewardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so the size is computed at most once per instance
      // however often it is written.
      CalcSerializedSize();
      string[] field_names = _retriedWeighedRewardsFieldNames;
      if (hasTryCount) {
        // Names are looked up by their sorted index, not by field number: index 2 is "tryCount", 1
        // "noRewardWeight", 3 "weighedRewards", 0 "guaranteeCount".
        output.WriteInt32(1, field_names[2], TryCount);
      }
      if (hasNoRewardWeight) {
        output.WriteInt32(2, field_names[1], NoRewardWeight);
      }
      if (weighedRewards_.Count > 0) {
        output.WriteMessageArray(3, field_names[3], weighedRewards_);
      }
      if (hasGuaranteeCount) {
        output.WriteInt32(4, field_names[0], GuaranteeCount);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; any other value is the cached encoded byte count.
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
    /// Sums the tag-plus-value size of each present field and of every list element, then caches
    /// the total; e.g. tryCount 5 alone gives one tag byte plus one varint byte, so 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasTryCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TryCount);
      }
      if (hasNoRewardWeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, NoRewardWeight);
      }
      foreach (global::Sh.Settings.WeighedReward element in WeighedRewardsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasGuaranteeCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, GuaranteeCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// XOR makes the result independent of list order, and absent fields add nothing, so messages
    /// that Equals accepts always hash the same.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTryCount) hash ^= tryCount_.GetHashCode();
      if (hasNoRewardWeight) hash ^= noRewardWeight_.GetHashCode();
      foreach(var i in weighedRewards_)
        hash ^= i.GetHashCode();
      if (hasGuaranteeCount) hash ^= guaranteeCount_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only if each field's presence matches, present values match, and the
    /// lists match element by element in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      RetriedWeighedRewards other = obj as RetriedWeighedRewards;
      if (other == null) return false;
      if (hasTryCount != other.hasTryCount || (hasTryCount && !tryCount_.Equals(other.tryCount_))) return false;
      if (hasNoRewardWeight != other.hasNoRewardWeight || (hasNoRewardWeight && !noRewardWeight_.Equals(other.noRewardWeight_))) return false;
      if(weighedRewards_.Count != other.weighedRewards_.Count) return false;
      for(int ix=0; ix < weighedRewards_.Count; ix++)
        if(!weighedRewards_[ix].Equals(other.weighedRewards_[ix])) return false;
      if (hasGuaranteeCount != other.hasGuaranteeCount || (hasGuaranteeCount && !guaranteeCount_.Equals(other.guaranteeCount_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("tryCount", hasTryCount, tryCount_, writer);
      PrintField("noRewardWeight", hasNoRewardWeight, noRewardWeight_, writer);
      PrintField("weighedRewards", weighedRewards_, writer);
      PrintField("guaranteeCount", hasGuaranteeCount, guaranteeCount_, writer);
    }
    #region MessageLite Methods
    /// <summary>
    /// Some MergeFrom overloads return a base builder type, hence the cast back to Builder before
    /// BuildParsed.
    /// </summary>
    public static RetriedWeighedRewards ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then parses exactly that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static RetriedWeighedRewards ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static RetriedWeighedRewards ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RetriedWeighedRewards ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so the instance can no longer change; it returns this so it can be chained
    /// straight after construction.
    /// </summary>
    private RetriedWeighedRewards MakeReadOnly() {
      weighedRewards_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RetriedWeighedRewards prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result either is shared and frozen (resultIsReadOnly true) or is a
    /// private mutable copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RetriedWeighedRewards, Builder> {
      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance and so must
      /// not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private RetriedWeighedRewards result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RetriedWeighedRewards cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override RetriedWeighedRewards.Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Every mutator calls this first: it swaps a shared result for a new instance and copies the
      /// old contents in.
      /// </summary>
      private RetriedWeighedRewards PrepareBuilder() {
        if (resultIsReadOnly) {
          RetriedWeighedRewards original = result;
          result = new RetriedWeighedRewards();
          resultIsReadOnly = false;
          // Recursion stops here because resultIsReadOnly is already false; when original is
          // DefaultInstance, the merge returns at once and leaves the new instance empty.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override RetriedWeighedRewards MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets to the shared default without allocating; the next write copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A frozen result can be shared by both builders, but a mutable one is copied so the two
      /// builders never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override RetriedWeighedRewards DefaultInstanceForType {
        get { return global::Sh.Settings.RetriedWeighedRewards.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the current result; because the flag is set, the next mutation copies
      /// it, so the returned message stays unchanged. Required fields are not checked here.
      /// </summary>
      public override RetriedWeighedRewards BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Other message types fall back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RetriedWeighedRewards) {
          return MergeFrom((RetriedWeighedRewards) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Present scalars in other overwrite this builder's values, and list entries are appended:
      /// tryCount 3 merged with 5 gives 5, and list [a] merged with [b, c] gives [a, b, c].
      /// </summary>
      public override Builder MergeFrom(RetriedWeighedRewards other) {
        if (other == global::Sh.Settings.RetriedWeighedRewards.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTryCount) {
          TryCount = other.TryCount;
        }
        if (other.HasNoRewardWeight) {
          NoRewardWeight = other.NoRewardWeight;
        }
        if (other.weighedRewards_.Count != 0) {
          result.weighedRewards_.Add(other.weighedRewards_);
        }
        if (other.HasGuaranteeCount) {
          GuaranteeCount = other.GuaranteeCount;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; repeated scalar tags keep the
      /// last value, and repeated tag 26 appends.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a field name means the input identified the field by name, so the name is
          // mapped to its numeric tag; unknown names are passed to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_retriedWeighedRewardsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _retriedWeighedRewardsFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group, so parsing of this message stops here
              // and control returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 writes the value through the ref and returns whether it read one, and
              // that result becomes the presence flag.
              result.hasTryCount = input.ReadInt32(ref result.tryCount_);
              break;
            }
            case 16: {
              result.hasNoRewardWeight = input.ReadInt32(ref result.noRewardWeight_);
              break;
            }
            case 26: {
              // Appends the parsed entries to the list, using WeighedReward's default instance as
              // the prototype for each element.
              input.ReadMessageArray(tag, field_name, result.weighedRewards_, global::Sh.Settings.WeighedReward.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              result.hasGuaranteeCount = input.ReadInt32(ref result.guaranteeCount_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Getters read result directly, since reading a shared instance needs no copy.
      /// </summary>
      public bool HasTryCount {
        get { return result.hasTryCount; }
      }
      public int TryCount {
        get { return result.TryCount; }
        set { SetTryCount(value); }
      }
      public Builder SetTryCount(int value) {
        PrepareBuilder();
        result.hasTryCount = true;
        result.tryCount_ = value;
        return this;
      }
      /// <summary>
      /// Sets the value back to 0 along with the presence flag, so the getter reads 0 after
      /// clearing.
      /// </summary>
      public Builder ClearTryCount() {
        PrepareBuilder();
        result.hasTryCount = false;
        result.tryCount_ = 0;
        return this;
      }
      
      public bool HasNoRewardWeight {
        get { return result.hasNoRewardWeight; }
      }
      public int NoRewardWeight {
        get { return result.NoRewardWeight; }
        set { SetNoRewardWeight(value); }
      }
      public Builder SetNoRewardWeight(int value) {
        PrepareBuilder();
        result.hasNoRewardWeight = true;
        result.noRewardWeight_ = value;
        return this;
      }
      public Builder ClearNoRewardWeight() {
        PrepareBuilder();
        result.hasNoRewardWeight = false;
        result.noRewardWeight_ = 0;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder because callers may change the returned list, which must not be a
      /// shared frozen one.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.WeighedReward> WeighedRewardsList {
        get { return PrepareBuilder().weighedRewards_; }
      }
      public int WeighedRewardsCount {
        get { return result.WeighedRewardsCount; }
      }
      public global::Sh.Settings.WeighedReward GetWeighedRewards(int index) {
        return result.GetWeighedRewards(index);
      }
      /// <summary>
      /// Replaces an existing position only, and null is rejected before any copy is made.
      /// </summary>
      public Builder SetWeighedRewards(int index, global::Sh.Settings.WeighedReward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.weighedRewards_[index] = value;
        return this;
      }
      public Builder SetWeighedRewards(int index, global::Sh.Settings.WeighedReward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.weighedRewards_[index] = builderForValue.Build();
        return this;
      }
        public Builder AddWeighedRewards(global::Sh.Settings.WeighedReward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.weighedRewards_.Add(value);
        return this;
      }
      public Builder AddWeighedRewards(global::Sh.Settings.WeighedReward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.weighedRewards_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Unlike the single-item adds, values gets no null check of its own here.
      /// </summary>
      public Builder AddRangeWeighedRewards(scg::IEnumerable<global::Sh.Settings.WeighedReward> values) {
        PrepareBuilder();
        result.weighedRewards_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list; a frozen result is copied first, so messages already built keep their
      /// entries.
      /// </summary>
      public Builder ClearWeighedRewards() {
        PrepareBuilder();
        result.weighedRewards_.Clear();
        return this;
      }
      
      public bool HasGuaranteeCount {
        get { return result.hasGuaranteeCount; }
      }
      public int GuaranteeCount {
        get { return result.GuaranteeCount; }
        set { SetGuaranteeCount(value); }
      }
      /// <summary>
      /// Marks the field present even for 0, so it is written and compared like any other value.
      /// </summary>
      public Builder SetGuaranteeCount(int value) {
        PrepareBuilder();
        result.hasGuaranteeCount = true;
        result.guaranteeCount_ = value;
        return this;
      }
      public Builder ClearGuaranteeCount() {
        PrepareBuilder();
        result.hasGuaranteeCount = false;
        result.guaranteeCount_ = 0;
        return this;
      }
    }
  }
  
}

#endregion
