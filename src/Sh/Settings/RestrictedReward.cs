/*
 * Holds two ordered lists, one of Restriction messages and one of Reward messages, and converts
 * them to and from the protocol buffer wire format. Neither list is required, so an instance with
 * both lists empty is valid and serializes to zero bytes. A built instance is frozen. The nested
 * Builder shares a read-only instance until its first edit, then copies it and edits the copy.
 * Parsing appends each incoming element to the matching list through Builder.MergeFrom. Writing
 * emits all restrictions before all rewards and caches the byte total on the instance.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RestrictedReward : pb::GeneratedMessageLite<RestrictedReward, RestrictedReward.Builder> {
    /// <summary>
    /// Empty shared instance with both lists frozen; new builders point at it, and merges skip it
    /// by reference comparison.
    /// </summary>
    private static readonly RestrictedReward defaultInstance = new RestrictedReward().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so a binary search can find a name; the tag array below is parallel to it.
    /// </summary>
    private static readonly string[] _restrictedRewardFieldNames = new string[] { "restrictions", "rewards" };
    /// <summary>
    /// Both fields are length-delimited messages: restrictions is (1&lt;&lt;3)|2 = 10 and rewards
    /// is (2&lt;&lt;3)|2 = 18.
    /// </summary>
    private static readonly uint[] _restrictedRewardFieldTags = new uint[] { 10, 18 };
    
    static RestrictedReward() {
      // Touching RewardTypes.Descriptor runs that type's static initializer before this class is
      // used; the comparison's result is discarded.
      object.ReferenceEquals(global::Sh.Settings.RewardTypes.Descriptor, null);
    }
    
    private RestrictedReward() {}
    
    public static RestrictedReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RestrictedReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RestrictedReward ThisMessage {
      get { return this; }
    }
    
    public const int RestrictionsFieldNumber = 1;
    private pbc::PopsicleList<global::Sh.Settings.Restriction> restrictions_ = new pbc::PopsicleList<global::Sh.Settings.Restriction>();
    public scg::IList<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    public int RestrictionsCount {
      get { return restrictions_.Count; }
    }
    public global::Sh.Settings.Restriction GetRestrictions(int index) {
      return restrictions_[index];
    }
    
    public const int RewardsFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.Settings.Reward> rewards_ = new pbc::PopsicleList<global::Sh.Settings.Reward>();
    public scg::IList<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    public int RewardsCount {
      get { return rewards_.Count; }
    }
    public global::Sh.Settings.Reward GetRewards(int index) {
      return rewards_[index];
    }
    
    public override bool IsInitialized {
      get {
        // With no required fields of its own, the check passes only when every element of both
        // lists passes its own check; two empty lists pass.
        foreach (global::Sh.Settings.Restriction element in RestrictionsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _restrictedRewardFieldNames;
      // Each non-empty list is written as repeated length-delimited elements, with restrictions
      // always before rewards; empty lists produce no bytes.
      if (restrictions_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], restrictions_);
      }
      if (rewards_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], rewards_);
      }
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // ComputeMessageSize counts the tag, the length prefix and the element's body, so each
      // element costs at least two bytes. For example, a Restriction whose body is 0 bytes adds
      // exactly 2.
      foreach (global::Sh.Settings.Restriction element in RestrictionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.Reward element in RewardsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // Element hashes are XORed, so the hash ignores element order and two equal instances always
      // agree.
      int hash = GetType().GetHashCode();
      foreach(global::Sh.Settings.Restriction i in restrictions_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.Reward i in rewards_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      RestrictedReward other = obj as RestrictedReward;
      if (other == null) return false;
      // Lists are compared by length and then element by element in order, so the same elements in
      // a different order are not equal.
      if(restrictions_.Count != other.restrictions_.Count) return false;
      for (int ix=0; ix < restrictions_.Count; ix++)
        if(!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
      if(rewards_.Count != other.rewards_.Count) return false;
      for (int ix=0; ix < rewards_.Count; ix++)
        if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("restrictions", restrictions_, writer);
      PrintField("rewards", rewards_, writer);
    }
    #region MergeFrom(pb::IMessageLite other) methods are placed here to workaround CS1061
    /// <summary>
    /// Every overload goes through a fresh builder and BuildParsed; the registry variants pass the
    /// extension registry to the nested element parsing.
    /// </summary>
    public static RestrictedReward ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The input starts with a varint byte count; only that many bytes are read, which leaves the
    /// rest of the stream for the next message.
    /// </summary>
    public static RestrictedReward ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }

    public static RestrictedReward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static RestrictedReward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    /// <summary>
    /// Freezes both lists; runs for the static default and whenever a builder releases its result.
    /// </summary>
    private RestrictedReward MakeReadOnly() {
      restrictions_.MakeReadOnly();
      rewards_.MakeReadOnly();
      
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RestrictedReward prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RestrictedReward, Builder> {
      /// <summary>
      /// Set while result may be the default or an instance already handed out by BuildPartial, so
      /// it must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private RestrictedReward result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RestrictedReward cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Every editing member calls this first. The flag goes false before MergeFrom(original)
      /// because that merge calls back here and would otherwise copy again. When the original is
      /// the default, the merge returns at once and the fresh instance stays empty.
      /// </summary>
      private RestrictedReward PrepareBuilder() {
        if (resultIsReadOnly) {
          RestrictedReward original = result;
          result = new RestrictedReward();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        // Checks result directly, without forcing a copy.
        get { return result.IsInitialized; }
      }
      
      protected override RestrictedReward MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Discards all added elements by returning to the shared default; nothing is allocated.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Hands over a shared result as is, but copies a private one so the clone and this builder
      /// never write to the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override RestrictedReward DefaultInstanceForType {
        get { return global::Sh.Settings.RestrictedReward.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and shares the result, so a later edit on this builder copies first and the
      /// returned message stays unchanged. Element checks are not run here.
      /// </summary>
      public override RestrictedReward BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RestrictedReward) {
          return MergeFrom((RestrictedReward) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(RestrictedReward other) {
        // This is a reference test only: an empty instance that is distinct from the default still
        // goes through the copy.
        if (other == global::Sh.Settings.RestrictedReward.DefaultInstance) return this;
        PrepareBuilder();
        // Both lists are appended, never replaced: a builder holding rewards [a] merged with
        // rewards [b, c] ends with [a, b, c].
        if (other.restrictions_.Count != 0) {
          result.restrictions_.Add(other.restrictions_);
        }
        if (other.rewards_.Count != 0) {
          result.rewards_.Add(other.rewards_);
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
        // Loops until the input ends or an end-group tag closes an embedded group.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag plus a name comes from input keyed by field name. The name picks its tag
          // from the parallel arrays, and names that are not found go to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_restrictedRewardFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _restrictedRewardFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Zero is never a valid tag on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Field numbers other than 1 and 2 go to ParseUnknownField instead of failing the
              // parse.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Parses elements with the default Restriction as the prototype and appends them; if
              // the field appears several times, every element is kept in arrival order.
              input.ReadMessageArray(tag, field_name, result.restrictions_, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // Same handling for rewards, with the default Reward as the prototype.
              input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public pbc::IPopsicleList<global::Sh.Settings.Restriction> RestrictionsList {
        // Copies first, then exposes the live list, so edits through it change the builder's
        // message directly.
        get { return PrepareBuilder().restrictions_; }
      }
      public int RestrictionsCount {
        // Reads without copying, unlike RestrictionsList.
        get { return result.RestrictionsCount; }
      }
      public global::Sh.Settings.Restriction GetRestrictions(int index) {
        return result.GetRestrictions(index);
      }
      public Builder SetRestrictions(int index, global::Sh.Settings.Restriction value) {
        // Null is rejected before the copy happens, which leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.restrictions_[index] = value;
        return this;
      }
      public Builder SetRestrictions(int index, global::Sh.Settings.Restriction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the element builder at this point and stores the finished message at the index.
        result.restrictions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRestrictions(global::Sh.Settings.Restriction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.restrictions_.Add(value);
        return this;
      }
      public Builder AddRestrictions(global::Sh.Settings.Restriction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.restrictions_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in order; existing elements stay.
      /// </summary>
      public Builder AddRangeRestrictions(scg::IEnumerable<global::Sh.Settings.Restriction> values) {
        PrepareBuilder();
        result.restrictions_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the restrictions; rewards are untouched.
      /// </summary>
      public Builder ClearRestrictions() {
        PrepareBuilder();
        result.restrictions_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.Settings.Reward> RewardsList {
        // Same live-list access for rewards, which also forces the copy.
        get { return PrepareBuilder().rewards_; }
      }
      public int RewardsCount {
        get { return result.RewardsCount; }
      }
      public global::Sh.Settings.Reward GetRewards(int index) {
        return result.GetRewards(index);
      }
      public Builder SetRewards(int index, global::Sh.Settings.Reward value) {
        // Null is rejected before any copy or change.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rewards_[index] = value;
        return this;
      }
      public Builder SetRewards(int index, global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rewards_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRewards(global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rewards_.Add(value);
        return this;
      }
      public Builder AddRewards(global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rewards_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRewards(scg::IEnumerable<global::Sh.Settings.Reward> values) {
        PrepareBuilder();
        // Appends after the existing rewards without replacing them.
        result.rewards_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the rewards; restrictions are untouched.
      /// </summary>
      public Builder ClearRewards() {
        PrepareBuilder();
        result.rewards_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
