/*
 * Defines an immutable protocol buffer message with a required float receiveChance and a repeated
 * list of Reward messages, plus a Builder that edits it copy-on-write. Parsing runs through the
 * Builder: each static ParseFrom merges input into a fresh Builder, whose tag loop fills a private
 * copy, and BuildParsed then freezes that copy. After the Builder hands a message out, it copies
 * the result again before any further change, so built messages never change under their holders.
 * Size, equality, hashing and printing all read the same presence flag and list.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProbableRewards : pb::GeneratedMessageLite<ProbableRewards, ProbableRewards.Builder> {
    /// <summary>
    /// Shared empty instance, frozen when the type loads. New builders and Clear point at it
    /// instead of allocating, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly ProbableRewards defaultInstance = new ProbableRewards().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because the parse loop binary-searches them. Each
    /// name's wire tag sits at the same index in the next array.
    /// </summary>
    private static readonly string[] _probableRewardsFieldNames = new string[] { "receiveChance", "rewards" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type: 13 is field 1 as
    /// a 32-bit float (1*8+5), and 18 is field 2 as a length-delimited message (2*8+2).
    /// </summary>
    private static readonly uint[] _probableRewardsFieldTags = new uint[] { 13, 18 };

    private ProbableRewards() { }

    public static ProbableRewards DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProbableRewards DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProbableRewards ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reading RewardTypes.Descriptor runs that type's static initialization before this class is
    /// used; the comparison result is discarded.
    /// </summary>
    static ProbableRewards() {
      object.ReferenceEquals(global::Sh.Settings.RewardTypes.Descriptor, null);
    }
    
    public const int ReceiveChanceFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 and an unset field can be told
    /// apart; IsInitialized requires this flag.
    /// </summary>
    private bool hasReceiveChance;
    private float receiveChance_;
    public bool HasReceiveChance {
      get { return hasReceiveChance; }
    }
    public float ReceiveChance {
      get { return receiveChance_; }
    }
    
    public const int RewardsFieldNumber = 2;
    /// <summary>
    /// Once MakeReadOnly freezes this list it rejects changes, which keeps a built message
    /// immutable even though RewardsList returns the list itself.
    /// </summary>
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
    
    /// <summary>
    /// The message is valid only when receiveChance is present and each reward is itself
    /// initialized; an empty reward list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasReceiveChance) return false;
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the memoized size before writing; the local is not used
      // afterwards.
      int size = SerializedSize;
      string[] field_names = _probableRewardsFieldNames;
      if (hasReceiveChance) {
        output.WriteFloat(1, field_names[0], ReceiveChance);
      }
      // An empty list writes nothing; otherwise each reward goes out as its own length-delimited
      // field-2 record, in list order.
      if (rewards_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], rewards_);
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
    /// -1 means not yet computed. The cached value is never reset, which relies on a built message
    /// not being changed afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums tag bytes and payload bytes for each present field. Example: receiveChance alone is 1
    /// tag byte + 4 float bytes = 5; adding one reward whose body is 3 bytes adds 1 tag + 1 length
    /// + 3 = 5, giving 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasReceiveChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ReceiveChance);
      }
      foreach (global::Sh.Settings.Reward element in RewardsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// XOR makes the hash ignore reward order, while Equals compares by position; equal messages
    /// still always get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasReceiveChance) hash ^= receiveChance_.GetHashCode();
      foreach(Reward i in rewards_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ProbableRewards other = obj as ProbableRewards;
      if (other == null) return false;
      // Presence must match first, and values are compared only when both are set. float.Equals
      // treats NaN as equal to NaN.
      if (hasReceiveChance != other.hasReceiveChance || (hasReceiveChance && !receiveChance_.Equals(other.receiveChance_))) return false;
      // Rewards are compared by count, then pairwise in order, so the same rewards in a different
      // order are not equal.
      if(rewards_.Count != other.rewards_.Count) return false;
	  for(int ix=0; ix < rewards_.Count; ix++)
        if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("receiveChance", hasReceiveChance, receiveChance_, writer);
      PrintField("rewards", rewards_, writer);
    }

    /// <summary>
    /// Each overload merges into a fresh Builder and ends with BuildParsed, which checks
    /// IsInitialized, so input without receiveChance is rejected rather than returned.
    /// </summary>
    public static ProbableRewards ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProbableRewards ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProbableRewards ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProbableRewards ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the reward list and returns this so the call can end an expression, as in the
    /// default instance and BuildPartial.
    /// </summary>
    private ProbableRewards MakeReadOnly() {
      rewards_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProbableRewards prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Holds either a shared read-only message (the default, a prototype, or one already built) or
    /// a private copy it may change; resultIsReadOnly says which.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ProbableRewards, Builder> {
      private bool resultIsReadOnly;
      private ProbableRewards result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProbableRewards cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step, called before every change. resultIsReadOnly is cleared before
      /// MergeFrom because MergeFrom calls PrepareBuilder itself and would otherwise recurse.
      /// Merging a default original returns at once, leaving the fresh empty message.
      /// </summary>
      private ProbableRewards PrepareBuilder() {
            if (resultIsReadOnly) {
              ProbableRewards original = result;
              result = new ProbableRewards();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProbableRewards MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any edits by pointing back at the shared default; nothing is copied until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
            return this;
      }
      
      /// <summary>
      /// A read-only result can be shared with the clone. A private one is copied so that the two
      /// builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override ProbableRewards DefaultInstanceForType {
        get { return global::Sh.Settings.ProbableRewards.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private result and returns it without checking IsInitialized. Any later edit
      /// on this builder makes PrepareBuilder copy again, so the returned message stays as it was.
      /// </summary>
      public override ProbableRewards BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ProbableRewards) {
          return MergeFrom((ProbableRewards) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// A present receiveChance in other overwrites this one, while rewards are appended: [a]
      /// merged with [b, c] gives [a, b, c].
      /// </summary>
      public override Builder MergeFrom(ProbableRewards other) {
        if (other == global::Sh.Settings.ProbableRewards.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasReceiveChance) {
          ReceiveChance = other.ReceiveChance;
        }
        if (other.rewards_.Count != 0) {
          result.rewards_.Add(other.rewards_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports the end. A zero tag with a field name comes from
      /// name-keyed input and is mapped to its wire tag through the sorted names. Unknown names and
      /// unknown tags go to ParseUnknownField, a bare zero tag is invalid, and an end-group tag
      /// returns so an enclosing group parse can continue.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_probableRewardsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _probableRewardsFieldTags[field_ordinal];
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
            case 13: {
              // ReadFloat's result sets the presence flag; a repeated field 1 overwrites the
              // earlier value.
              result.hasReceiveChance = input.ReadFloat(ref result.receiveChance_);
              break;
            }
            case 18: {
              // Parsed rewards are appended, so field-2 records accumulate on top of whatever the
              // list already held.
              input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasReceiveChance {
        get { return result.hasReceiveChance; }
      }
      public float ReceiveChance {
        get { return result.ReceiveChance; }
        set { SetReceiveChance(value); }
      }
      public Builder SetReceiveChance(float value) {
        PrepareBuilder();
        result.hasReceiveChance = true;
        result.receiveChance_ = value;
        return this;
      }
      /// <summary>
      /// Clearing the flag makes IsInitialized fail until a new value is set.
      /// </summary>
      public Builder ClearReceiveChance() {
        PrepareBuilder();
        result.hasReceiveChance = false;
        result.receiveChance_ = 0F;
        return this;
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so edits made through the returned list land in the private
      /// copy, not in a shared message.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.Reward> RewardsList {
        get { return PrepareBuilder().rewards_; }
      }
      /// <summary>
      /// Reads need no copy, so the count and indexed lookup read the current result directly.
      /// </summary>
      public int RewardsCount {
        get { return result.RewardsCount; }
      }
      public global::Sh.Settings.Reward GetRewards(int index) {
        return result.GetRewards(index);
      }
      /// <summary>
      /// The index must already exist; this replaces an entry and never grows the list.
      /// </summary>
      public Builder SetRewards(int index, global::Sh.Settings.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rewards_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder is turned into a message with Build at call time, and that message is what
      /// gets stored.
      /// </summary>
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
        result.rewards_.Add(values);
        return this;
      }
      public Builder ClearRewards() {
        PrepareBuilder();
        result.rewards_.Clear();
        return this;
      }
    }
  }
  
}
