/*
 * Defines an immutable protocol buffer message that pairs one nested Reward with an int weight,
 * both required, plus a copy-on-write Builder. The Builder's tag loop reads input into a private
 * copy, and BuildPartial or BuildParsed then hands that copy out read-only; the static ParseFrom
 * overloads wrap this sequence. When the same message arrives more than once, the nested Reward is
 * combined field by field, while weight is simply overwritten. Size, equality, hashing and
 * printing follow the same presence flags.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeighedReward : pb::GeneratedMessageLite<WeighedReward, WeighedReward.Builder> {
    /// <summary>
    /// Shared empty instance. Builders start from it, and MergeFrom returns early when given it by
    /// reference.
    /// </summary>
    private static readonly WeighedReward defaultInstance = new WeighedReward().MakeReadOnly();
    /// <summary>
    /// Names are sorted by ordinal for the binary search in the parse loop, with the matching tags
    /// at the same indexes.
    /// </summary>
    private static readonly string[] _weighedRewardFieldNames = new string[] { "reward", "weight" };
    /// <summary>
    /// 10 is field 1 as a length-delimited message (1*8+2); 16 is field 2 as a varint (2*8+0).
    /// </summary>
    private static readonly uint[] _weighedRewardFieldTags = new uint[] { 10, 16 };

    private WeighedReward() { }

    public static WeighedReward DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeighedReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override WeighedReward ThisMessage {
      get { return this; }
    }

    static WeighedReward() {
      // Reading RewardTypes.Descriptor runs that type's static initialization first; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.RewardTypes.Descriptor, null);
    }
    
    public const int RewardFieldNumber = 1;
    private bool hasReward;
    private global::Sh.Settings.Reward reward_;
    public bool HasReward {
      get { return hasReward; }
    }
    public global::Sh.Settings.Reward Reward {
      // Falls back to the default Reward when none is stored, so callers never get null; HasReward
      // tells whether one was actually set.
      get { return reward_ ?? global::Sh.Settings.Reward.DefaultInstance; }
    }
    
    public const int WeightFieldNumber = 2;
    private bool hasWeight;
    private int weight_;
    public bool HasWeight {
      get { return hasWeight; }
    }
    public int Weight {
      get { return weight_; }
    }
    
    /// <summary>
    /// Both fields must be present and the nested reward must be initialized too. An unset reward
    /// would read as the default, but the presence check fails first.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasReward) return false;
        if (!hasWeight) return false;
        if (!Reward.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize fills the memoized size before writing; the local is not used
      // afterwards.
      int size = SerializedSize;
      string[] field_names = _weighedRewardFieldNames;
      if (hasReward) {
        output.WriteMessage(1, field_names[0], Reward);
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
    /// -1 means not yet computed; the cached size is kept for the life of the message.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: weight 300 alone costs 1 tag byte + 2 varint bytes = 3, while a negative weight
    /// takes 10 varint bytes, giving 11. A reward adds its tag, its length prefix and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasReward) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
      }
      if (hasWeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Weight);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasReward) hash ^= reward_.GetHashCode();
      if (hasWeight) hash ^= weight_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      WeighedReward other = obj as WeighedReward;
      if (other == null) return false;
      // Presence must match before values are compared; the stored rewards are compared with the
      // nested message's Equals.
      if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
      if (hasWeight != other.hasWeight || (hasWeight && !weight_.Equals(other.weight_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("reward", hasReward, reward_, writer);
      PrintField("weight", hasWeight, weight_, writer);
    }

    public static WeighedReward ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WeighedReward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WeighedReward ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WeighedReward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WeighedReward ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WeighedReward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WeighedReward ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static WeighedReward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WeighedReward ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WeighedReward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is no repeated field to freeze, and the stored Reward is already a built message, so
    /// nothing needs doing.
    /// </summary>
    private WeighedReward MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(WeighedReward prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<WeighedReward, Builder> {
      /// <summary>
      /// True while result is shared (the default, a prototype or an already built message) and
      /// must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private WeighedReward result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(WeighedReward cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom, which calls back into
      /// PrepareBuilder and would otherwise recurse.
      /// </summary>
      private WeighedReward PrepareBuilder() {
            if (resultIsReadOnly) {
              WeighedReward original = result;
              result = new WeighedReward();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override WeighedReward MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops edits by pointing back at the shared default; copying waits for the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
            return this;
      }
      
      /// <summary>
      /// A shared result can go to the clone as is; a private one is copied so the builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override WeighedReward DefaultInstanceForType {
        get { return global::Sh.Settings.WeighedReward.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the result without checking IsInitialized. Later edits copy first, so
      /// the returned message stays unchanged.
      /// </summary>
      public override WeighedReward BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is WeighedReward) {
          return MergeFrom((WeighedReward) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Weight in other overwrites this one, but a present reward is merged into the existing one
      /// through MergeReward.
      /// </summary>
      public override Builder MergeFrom(WeighedReward other) {
        if (other == global::Sh.Settings.WeighedReward.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasReward) {
          MergeReward(other.Reward);
        }
        if (other.HasWeight) {
          Weight = other.Weight;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until ReadTag reports the end. A named zero tag is mapped through the sorted names,
      /// unknown names and tags go to ParseUnknownField, a bare zero tag throws, and an end-group
      /// tag returns to the caller.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_weighedRewardFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _weighedRewardFieldTags[field_ordinal];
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
            case 10: {
              // If a reward is already present, the new bytes are merged onto it, so field 1 seen
              // twice combines both rather than keeping the last. BuildPartial skips the nested
              // check; the outer IsInitialized covers it.
              global::Sh.Settings.Reward.Builder subBuilder = global::Sh.Settings.Reward.CreateBuilder();
              if (result.hasReward) {
                subBuilder.MergeFrom(Reward);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Reward = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // The last weight read wins.
              result.hasWeight = input.ReadInt32(ref result.weight_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasReward {
        get { return result.hasReward; }
      }
      public global::Sh.Settings.Reward Reward {
        get { return result.Reward; }
        set { SetReward(value); }
      }
      /// <summary>
      /// Replaces any existing reward outright, unlike MergeReward.
      /// </summary>
      public Builder SetReward(global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReward = true;
        result.reward_ = value;
        return this;
      }
      public Builder SetReward(global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReward = true;
        result.reward_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// With a non-default existing reward, the present fields of value are laid over it through a
      /// Reward builder; otherwise value is stored as given. Either way, the field counts as
      /// present afterwards.
      /// </summary>
      public Builder MergeReward(global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReward &&
            result.reward_ != global::Sh.Settings.Reward.DefaultInstance) {
            result.reward_ = global::Sh.Settings.Reward.CreateBuilder(result.reward_).MergeFrom(value).BuildPartial();
        } else {
          result.reward_ = value;
        }
        result.hasReward = true;
        return this;
      }
      public Builder ClearReward() {
        PrepareBuilder();
        result.hasReward = false;
        // Storing null leaves readers safe, because the Reward getter substitutes the default.
        result.reward_ = null;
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
      /// <summary>
      /// Resets the value to 0 and marks it absent, so IsInitialized fails until SetWeight is
      /// called.
      /// </summary>
      public Builder ClearWeight() {
        PrepareBuilder();
        result.hasWeight = false;
        result.weight_ = 0;
        return this;
      }
    }
  }
  
}
