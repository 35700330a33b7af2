/*
 * Defines an immutable protocol buffer message with two optional int32 values
 * (pointCount_DEPRECATED and mobLevelDiff), a repeated list of Reward messages and a repeated
 * int32 list, together with its Builder. Callers fill a Builder by setters or merges, then build.
 * Parsing follows the same path: MergeFrom reads wire tags into the builder's private result, and
 * BuildParsed hands that result out. The Builder shares a read-only instance until its first
 * change, when PrepareBuilder copies it into a fresh mutable one, and building freezes that
 * instance again. The encoded byte size is cached in memoizedSerializedSize, and WriteTo fills
 * that cache before writing the fields in field-number order.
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
  public sealed class PointCoefficient : pb::GeneratedMessageLite<PointCoefficient, PointCoefficient.Builder> {
    private PointCoefficient() { }
    /// <summary>
    /// Shared empty instance, frozen at type load; builders start from it, and MergeFrom returns
    /// early when handed it by reference.
    /// </summary>
    private static readonly PointCoefficient defaultInstance = new PointCoefficient().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the stream parser looks names up with Array.BinarySearch;
    /// the entries of _pointCoefficientFieldTags line up by index, so adding a field means
    /// inserting its name and tag at the same sorted position.
    /// </summary>
    private static readonly string[] _pointCoefficientFieldNames = new string[] { "mobLevelDiff", "pointCount_DEPRECATED", "pointOrders", "rewards" };
    /// <summary>
    /// Wire tags are (field number &lt;&lt; 3) | wire type: 16 is field 2 varint, 8 is field 1
    /// varint, 32 is field 4 varint and 26 is field 3 length-delimited, matching the names above by
    /// index.
    /// </summary>
    private static readonly uint[] _pointCoefficientFieldTags = new uint[] { 16, 8, 32, 26 };
    public static PointCoefficient DefaultInstance {
      get { return defaultInstance; }
    }

    public override PointCoefficient DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PointCoefficient ThisMessage {
      get { return this; }
    }

    public const int PointCountDEPRECATEDFieldNumber = 1;
    private bool hasPointCountDEPRECATED;
    private int pointCountDEPRECATED_;
    public bool HasPointCountDEPRECATED {
      get { return hasPointCountDEPRECATED; }
    }
    public int PointCountDEPRECATED {
      get { return pointCountDEPRECATED_; }
    }

    public const int MobLevelDiffFieldNumber = 2;
    private bool hasMobLevelDiff;
    private int mobLevelDiff_;
    public bool HasMobLevelDiff {
      get { return hasMobLevelDiff; }
    }
    public int MobLevelDiff {
      get { return mobLevelDiff_; }
    }

    public const int RewardsFieldNumber = 3;
    /// <summary>
    /// Unlike PointOrdersList, RewardsList hands out this list itself; it is frozen by MakeReadOnly
    /// once the message is built.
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

    public const int PointOrdersFieldNumber = 4;
    private pbc::PopsicleList<int> pointOrders_ = new pbc::PopsicleList<int>();
    /// <summary>
    /// Wrapped with Lists.AsReadOnly so callers cannot change the message's list through this
    /// property.
    /// </summary>
    public scg::IList<int> PointOrdersList {
      get { return pbc::Lists.AsReadOnly(pointOrders_); }
    }
    public int PointOrdersCount {
      get { return pointOrders_.Count; }
    }
    public int GetPointOrders(int index) {
      return pointOrders_[index];
    }

    /// <summary>
    /// No fields here are required, so this only asks each nested Reward; an empty rewards list
    /// counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here runs CalcSerializedSize and stores its result in
      // memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      // Names are picked by their sorted index, not by field number, so field 1 uses
      // field_names[1] and field 4 uses field_names[2].
      string[] field_names = _pointCoefficientFieldNames;
      if (hasPointCountDEPRECATED) {
        output.WriteInt32(1, field_names[1], PointCountDEPRECATED);
      }
      if (hasMobLevelDiff) {
        output.WriteInt32(2, field_names[0], MobLevelDiff);
      }
      if (rewards_.Count > 0) {
        output.WriteMessageArray(3, field_names[3], rewards_);
      }
      if (pointOrders_.Count > 0) {
        output.WriteInt32Array(4, field_names[2], pointOrders_);
      }
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more, so the sentinel cannot clash with
    /// a stored value.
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
    /// Sums tag plus value bytes for each present field. Example: mobLevelDiff 5 alone gives 1 tag
    /// byte plus 1 value byte, so 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPointCountDEPRECATED) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PointCountDEPRECATED);
      }
      if (hasMobLevelDiff) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MobLevelDiff);
      }
      foreach (global::Sh.Settings.Reward element in RewardsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      {
        // pointOrders is written unpacked, one tag per element. Example: [1, 300] gives dataSize 1
        // + 2 = 3, and the line below adds one tag byte each (tag 32 fits in one byte), so 5; a
        // negative value takes 10 varint bytes.
        int dataSize = 0;
        foreach (int element in PointOrdersList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += pointOrders_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Combines the type hash with each present value by XOR, so messages equal under Equals
    /// produce the same hash; list order does not change the result.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasPointCountDEPRECATED) hash ^= pointCountDEPRECATED_.GetHashCode();
      if (hasMobLevelDiff) hash ^= mobLevelDiff_.GetHashCode();
      foreach(global::Sh.Settings.Reward i in rewards_)
        hash ^= i.GetHashCode();
      foreach(int i in pointOrders_)
        hash ^= i.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Scalars match only if presence flags agree and, when present, values agree; lists must have
    /// the same length and equal elements in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      PointCoefficient other = obj as PointCoefficient;
      if (other == null) return false;
      if (hasPointCountDEPRECATED != other.hasPointCountDEPRECATED ||
          hasPointCountDEPRECATED && !pointCountDEPRECATED_.Equals(other.pointCountDEPRECATED_)) {
        return false;
      }
      if (hasMobLevelDiff != other.hasMobLevelDiff ||
          hasMobLevelDiff && !mobLevelDiff_.Equals(other.mobLevelDiff_)) {
        return false;
      }
      if(rewards_.Count != other.rewards_.Count) return false;
      for(int ix=0; ix < rewards_.Count; ix++)
        if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
      if(pointOrders_.Count != other.pointOrders_.Count) return false;
      for(int ix=0; ix < pointOrders_.Count; ix++)
        if(!pointOrders_[ix].Equals(other.pointOrders_[ix])) return false;
      return true;
    }

    /// <summary>
    /// Prints scalars by name together with their presence flag, then both lists, in the same order
    /// as the fields are declared.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("pointCount_DEPRECATED", hasPointCountDEPRECATED, pointCountDEPRECATED_, writer);
      PrintField("mobLevelDiff", hasMobLevelDiff, mobLevelDiff_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("pointOrders", pointOrders_, writer);
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh Builder, merges the input into it and returns the
    /// result of BuildParsed; overloads without a registry cast back to Builder because the
    /// MergeFrom they call returns the base builder type.
    /// </summary>
    public static PointCoefficient ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PointCoefficient ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static PointCoefficient ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PointCoefficient ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static PointCoefficient ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PointCoefficient ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can be read one after another from a single
    /// stream.
    /// </summary>
    public static PointCoefficient ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PointCoefficient ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    public static PointCoefficient ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PointCoefficient ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists in place and returns the same instance; called once for the default
    /// instance and from BuildPartial.
    /// </summary>
    private PointCoefficient MakeReadOnly() {
      rewards_.MakeReadOnly();
      pointOrders_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PointCoefficient prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<PointCoefficient, Builder> {
      private bool resultIsReadOnly;
      private PointCoefficient result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PointCoefficient cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override PointCoefficient.Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// On the first write after construction, Clear or BuildPartial, copies the frozen result
      /// into a new instance so the shared one is never changed. When original is DefaultInstance,
      /// the MergeFrom call below returns at once and leaves the copy empty.
      /// </summary>
      private PointCoefficient PrepareBuilder() {
        if (resultIsReadOnly) {
          PointCoefficient original = result;
          result = new PointCoefficient();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PointCoefficient MessageBeingBuilt {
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
      /// A frozen result can be shared by the clone; a mutable one is copied by merging, so later
      /// edits to either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override PointCoefficient DefaultInstanceForType {
        get { return global::Sh.Settings.PointCoefficient.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the builder read-only and freezes result; further setter calls then go through
      /// PrepareBuilder and work on a copy, leaving the returned message unchanged.
      /// </summary>
      public override PointCoefficient BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PointCoefficient) {
          return MergeFrom((PointCoefficient) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PointCoefficient other) {
        // Reference comparison against the empty default instance, which has nothing to merge.
        if (other == global::Sh.Settings.PointCoefficient.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars present in other overwrite this builder's values; absent ones leave them as they
        // are.
        if (other.HasPointCountDEPRECATED) {
          PointCountDEPRECATED = other.PointCountDEPRECATED;
        }
        if (other.HasMobLevelDiff) {
          MobLevelDiff = other.MobLevelDiff;
        }
        // Lists are appended, not replaced. Example: builder pointOrders [1] merged with [2, 3]
        // becomes [1, 2, 3].
        if (other.rewards_.Count != 0) {
          result.rewards_.Add(other.rewards_);
        }
        if (other.pointOrders_.Count != 0) {
          result.pointOrders_.Add(other.pointOrders_);
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, storing each known field
      /// straight into result's fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name; the name is mapped to its
          // binary tag through the two parallel arrays, and unknown names are skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pointCoefficientFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pointCoefficientFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag of 0 is never valid on the wire, so it is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group nested in another
              // message; other unknown tags are skipped or kept by ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // A repeated scalar tag overwrites the earlier value, so the last occurrence wins.
              result.hasPointCountDEPRECATED = input.ReadInt32(ref result.pointCountDEPRECATED_);
              break;
            }
            case 16: {
              result.hasMobLevelDiff = input.ReadInt32(ref result.mobLevelDiff_);
              break;
            }
            case 26: {
              // Each occurrence appends one Reward to the list.
              input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 34 is field 4 in length-delimited (packed) form and 32 is the plain varint form;
            // both are read into the same list, so either encoding is accepted.
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.pointOrders_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasPointCountDEPRECATED {
        get { return result.hasPointCountDEPRECATED; }
      }
      public int PointCountDEPRECATED {
        get { return result.PointCountDEPRECATED; }
        set { SetPointCountDEPRECATED(value); }
      }
      public Builder SetPointCountDEPRECATED(int value) {
        PrepareBuilder();
        result.hasPointCountDEPRECATED = true;
        result.pointCountDEPRECATED_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the presence flag and the stored value, so Equals, hashing and writing all
      /// treat the field as absent.
      /// </summary>
      public Builder ClearPointCountDEPRECATED() {
        PrepareBuilder();
        result.hasPointCountDEPRECATED = false;
        result.pointCountDEPRECATED_ = 0;
        return this;
      }
      
      public bool HasMobLevelDiff {
        get { return result.hasMobLevelDiff; }
      }
      public int MobLevelDiff {
        get { return result.MobLevelDiff; }
        set { SetMobLevelDiff(value); }
      }
      public Builder SetMobLevelDiff(int value) {
        PrepareBuilder();
        result.hasMobLevelDiff = true;
        result.mobLevelDiff_ = value;
        return this;
      }
      public Builder ClearMobLevelDiff() {
        PrepareBuilder();
        result.hasMobLevelDiff = false;
        result.mobLevelDiff_ = 0;
        return this;
      }
      
      /// <summary>
      /// Returns result's own list after PrepareBuilder, so changes made through it change the
      /// message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.Reward> RewardsList {
        get { return PrepareBuilder().rewards_; }
      }
      public int RewardsCount {
        get { return result.RewardsCount; }
      }
      public global::Sh.Settings.Reward GetRewards(int index) {
        return result.GetRewards(index);
      }
      /// <summary>
      /// Rejects null before copying the result; an index outside the list fails on the assignment.
      /// </summary>
      public Builder SetRewards(int index, global::Sh.Settings.Reward value) {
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
      /// <summary>
      /// The nested builder is built at the moment of the call, so later changes to that builder
      /// are not reflected in this list.
      /// </summary>
      public Builder AddRewards(global::Sh.Settings.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rewards_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each value to the current list; existing entries are kept.
      /// </summary>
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
      
      public pbc::IPopsicleList<int> PointOrdersList {
        get { return PrepareBuilder().pointOrders_; }
      }
      public int PointOrdersCount {
        get { return result.PointOrdersCount; }
      }
      public int GetPointOrders(int index) {
        return result.GetPointOrders(index);
      }
      public Builder SetPointOrders(int index, int value) {
        PrepareBuilder();
        result.pointOrders_[index] = value;
        return this;
      }
      public Builder AddPointOrders(int value) {
        PrepareBuilder();
        result.pointOrders_.Add(value);
        return this;
      }
      public Builder AddRangePointOrders(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pointOrders_.Add(values);
        return this;
      }
      public Builder ClearPointOrders() {
        PrepareBuilder();
        result.pointOrders_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading Invasion.Descriptor forces that type's static setup to run before this class is
    /// first used; the comparison result itself is discarded.
    /// </summary>
    static PointCoefficient() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Invasion.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
