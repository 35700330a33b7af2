/*
 * Holds one caravan slot record as a protocol buffers lite message: an immutable message class
 * plus a mutable Builder, with five optional int32 fields (index, travel time, required caravan
 * grade, reward pack id, bonus reward pack id). Messages come from the static ParseFrom overloads,
 * which merge the input into a new Builder and build it, or from setting fields on a Builder and
 * calling BuildPartial. The Builder shares its current message until the first change, then copies
 * it, so later Builder calls do not alter a message it has already returned. Each field has a
 * presence flag that IsInitialized, Equals, GetHashCode and serialization check before using the
 * value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  /// <summary>
  /// Instances have only getters, so once built they are changed only through the nested Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ZoneCaravanSlot : pb::GeneratedMessageLite<ZoneCaravanSlot, ZoneCaravanSlot.Builder> {
    /// <summary>
    /// Shared empty message with no field set; DefaultInstance returns it, and a new or cleared
    /// Builder starts from it.
    /// </summary>
    private static readonly ZoneCaravanSlot defaultInstance = new ZoneCaravanSlot().MakeReadOnly();
    /// <summary>
    /// Field names are held in ordinal sort order, not field-number order, so the parser can
    /// binary-search them. Entry i pairs with the tag at the same position in
    /// _zoneCaravanSlotFieldTags.
    /// </summary>
    private static readonly string[] _zoneCaravanSlotFieldNames = new string[] { "bonusRewardPackId", "index", "requiredCaravanGrade", "rewardPackId", "travelTime" };
    /// <summary>
    /// Wire tags parallel to the names above. Each tag is the field number shifted left three bits,
    /// with wire type 0 (varint). For example, bonusRewardPackId is field 5, so its tag is 5
    /// &lt;&lt; 3 = 40.
    /// </summary>
    private static readonly uint[] _zoneCaravanSlotFieldTags = new uint[] { 40, 8, 24, 32, 16 };
    
    /// <summary>
    /// Each field has a number constant, a presence flag and a value. The flag lets HasIndex tell
    /// an explicit 0 from a field that was never set.
    /// </summary>
    public const int IndexFieldNumber = 1;
    private bool hasIndex;
    private int index_;
    
    public const int TravelTimeFieldNumber = 2;
    private bool hasTravelTime;
    private int travelTime_;
    
    public const int RequiredCaravanGradeFieldNumber = 3;
    private bool hasRequiredCaravanGrade;
    private int requiredCaravanGrade_;
    
    public const int RewardPackIdFieldNumber = 4;
    private bool hasRewardPackId;
    private int rewardPackId_;
    
    public const int BonusRewardPackIdFieldNumber = 5;
    private bool hasBonusRewardPackId;
    private int bonusRewardPackId_;
    
    /// <summary>
    /// Cached encoded length. The value -1 means it has not been computed yet; CalcSerializedSize
    /// stores its first sum here and later calls return that sum directly.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    private ZoneCaravanSlot() { }
    
    public static ZoneCaravanSlot DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ZoneCaravanSlot DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ZoneCaravanSlot ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reading the Caravan descriptor forces that class's static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static ZoneCaravanSlot() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Caravan.Descriptor, null);
    }
    public bool HasIndex {
      get { return hasIndex; }
    }
    public int Index {
      get { return index_; }
    }
    
    public bool HasTravelTime {
      get { return hasTravelTime; }
    }
    public int TravelTime {
      get { return travelTime_; }
    }
    
    public bool HasRequiredCaravanGrade {
      get { return hasRequiredCaravanGrade; }
    }
    public int RequiredCaravanGrade {
      get { return requiredCaravanGrade_; }
    }
    
    public bool HasRewardPackId {
      get { return hasRewardPackId; }
    }
    public int RewardPackId {
      get { return rewardPackId_; }
    }
    
    public bool HasBonusRewardPackId {
      get { return hasBonusRewardPackId; }
    }
    public int BonusRewardPackId {
      get { return bonusRewardPackId_; }
    }
    
    /// <summary>
    /// True only when all five presence flags are set. A message parsed from bytes that carry just
    /// the index field reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIndex) return false;
        if (!hasTravelTime) return false;
        if (!hasRequiredCaravanGrade) return false;
        if (!hasRewardPackId) return false;
        if (!hasBonusRewardPackId) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only the fields whose flag is set, in field-number order 1 to 5. The name index
    /// differs from the field number because the names array is sorted alphabetically; for example,
    /// travelTime (field 2) is field_names[4].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The result is discarded; the call only fills memoizedSerializedSize before writing.
      CalcSerializedSize();
      string[] field_names = _zoneCaravanSlotFieldNames;
      if (hasIndex) {
        output.WriteInt32(1, field_names[1], Index);
      }
      if (hasTravelTime) {
        output.WriteInt32(2, field_names[4], TravelTime);
      }
      if (hasRequiredCaravanGrade) {
        output.WriteInt32(3, field_names[2], RequiredCaravanGrade);
      }
      if (hasRewardPackId) {
        output.WriteInt32(4, field_names[3], RewardPackId);
      }
      if (hasBonusRewardPackId) {
        output.WriteInt32(5, field_names[0], BonusRewardPackId);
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
    /// Adds up the tag size plus varint size of each set field. If all five are set to values from
    /// 0 to 127, each costs one tag byte and one value byte, 10 bytes in total. A negative int32 is
    /// written as a ten-byte varint, so that field costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
      }
      if (hasTravelTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TravelTime);
      }
      if (hasRequiredCaravanGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, RequiredCaravanGrade);
      }
      if (hasRewardPackId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RewardPackId);
      }
      if (hasBonusRewardPackId) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, BonusRewardPackId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each set field, so unset fields have no
    /// effect. With only Index set to 5, the result is the type hash XOR 5, because int.GetHashCode
    /// returns the value itself.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasIndex) hash ^= index_.GetHashCode();
      if (hasTravelTime) hash ^= travelTime_.GetHashCode();
      if (hasRequiredCaravanGrade) hash ^= requiredCaravanGrade_.GetHashCode();
      if (hasRewardPackId) hash ^= rewardPackId_.GetHashCode();
      if (hasBonusRewardPackId) hash ^= bonusRewardPackId_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two slots are equal when every field has the same presence flag and, where set, the same
    /// value. A field set to 0 does not equal the same field left unset.
    /// </summary>
    public override bool Equals(object obj) {
      ZoneCaravanSlot other = obj as ZoneCaravanSlot;
      if (other == null) return false;
      if (hasIndex != other.hasIndex || (hasIndex && !index_.Equals(other.index_))) return false;
      if (hasTravelTime != other.hasTravelTime || (hasTravelTime && !travelTime_.Equals(other.travelTime_))) return false;
      if (hasRequiredCaravanGrade != other.hasRequiredCaravanGrade || (hasRequiredCaravanGrade && !requiredCaravanGrade_.Equals(other.requiredCaravanGrade_))) return false;
      if (hasRewardPackId != other.hasRewardPackId || (hasRewardPackId && !rewardPackId_.Equals(other.rewardPackId_))) return false;
      if (hasBonusRewardPackId != other.hasBonusRewardPackId || (hasBonusRewardPackId && !bonusRewardPackId_.Equals(other.bonusRewardPackId_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("index", hasIndex, index_, writer);
      PrintField("travelTime", hasTravelTime, travelTime_, writer);
      PrintField("requiredCaravanGrade", hasRequiredCaravanGrade, requiredCaravanGrade_, writer);
      PrintField("rewardPackId", hasRewardPackId, rewardPackId_, writer);
      PrintField("bonusRewardPackId", hasBonusRewardPackId, bonusRewardPackId_, writer);
    }
    #region MessageLite support methods
    /// <summary>
    /// Each ParseFrom overload merges its input into a fresh Builder and builds it. The delimited
    /// forms below first read a length prefix, then read that many bytes as the message.
    /// </summary>
    public static ZoneCaravanSlot ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ZoneCaravanSlot ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ZoneCaravanSlot ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not on the message.
    /// </summary>
    private ZoneCaravanSlot MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) start a Builder that shares the given message until
    /// its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ZoneCaravanSlot prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ZoneCaravanSlot, Builder> {
      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or a message already
      /// returned by BuildPartial, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ZoneCaravanSlot result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ZoneCaravanSlot cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step run before every change: if result is shared, a new message replaces it
      /// and the old values are merged in. The nested MergeFrom calls PrepareBuilder again, but the
      /// flag is already false, so it does not recurse. If the old result was DefaultInstance, that
      /// merge returns at once and every field stays unset.
      /// </summary>
      private ZoneCaravanSlot PrepareBuilder() {
        if (resultIsReadOnly) {
          ZoneCaravanSlot original = result;
          result = new ZoneCaravanSlot();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ZoneCaravanSlot MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared empty message without allocating; the next setter copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again by the clone. An owned result is copied so the two
      /// builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ZoneCaravanSlot DefaultInstanceForType {
        get { return global::Sh.Settings.ZoneCaravanSlot.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result and marks it shared, so later setters on this Builder work on a copy and
      /// the returned message keeps its values. It returns the message even when IsInitialized is
      /// false.
      /// </summary>
      public override ZoneCaravanSlot BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of this type takes the field-by-field path below; any other message goes to the
      /// base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ZoneCaravanSlot) {
          return MergeFrom((ZoneCaravanSlot) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set in other, overwriting this Builder's values for those fields
      /// and leaving the rest. For example, a Builder with Index 3 merged with an other holding
      /// Index 7 and no TravelTime ends with Index 7 and its old TravelTime. Merging
      /// DefaultInstance is skipped because it has nothing set.
      /// </summary>
      public override Builder MergeFrom(ZoneCaravanSlot other) {
        if (other == global::Sh.Settings.ZoneCaravanSlot.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIndex) {
          Index = other.Index;
        }
        if (other.HasTravelTime) {
          TravelTime = other.TravelTime;
        }
        if (other.HasRequiredCaravanGrade) {
          RequiredCaravanGrade = other.RequiredCaravanGrade;
        }
        if (other.HasRewardPackId) {
          RewardPackId = other.RewardPackId;
        }
        if (other.HasBonusRewardPackId) {
          BonusRewardPackId = other.BonusRewardPackId;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports the end of input, storing each known field directly into
      /// result. If a field appears more than once, the last value read wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from input that identifies fields by name. The name is
          // mapped to its tag through the sorted arrays, and unknown names go to
          // ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_zoneCaravanSlotFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _zoneCaravanSlotFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A true zero tag is never valid in protocol buffers, so it stops the parse with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag ends this message when it is nested inside a group. Any other
            // unknown tag goes to ParseUnknownField and the loop continues.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32 fills the field by reference, and its return value becomes the presence
            // flag.
            case 8: {
              result.hasIndex = input.ReadInt32(ref result.index_);
              break;
            }
            case 16: {
              result.hasTravelTime = input.ReadInt32(ref result.travelTime_);
              break;
            }
            case 24: {
              result.hasRequiredCaravanGrade = input.ReadInt32(ref result.requiredCaravanGrade_);
              break;
            }
            case 32: {
              result.hasRewardPackId = input.ReadInt32(ref result.rewardPackId_);
              break;
            }
            case 40: {
              result.hasBonusRewardPackId = input.ReadInt32(ref result.bonusRewardPackId_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read the current result without copying it; only setters and clears call
      /// PrepareBuilder.
      /// </summary>
      public bool HasIndex {
        get { return result.hasIndex; }
      }
      public int Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }
      /// <summary>
      /// Each setter marks its field present and returns the Builder, so calls can be chained.
      /// </summary>
      public Builder SetIndex(int value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }
      /// <summary>
      /// Each clear marks its field absent and sets the value to 0, so Equals, GetHashCode and
      /// serialization treat it as never set.
      /// </summary>
      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0;
        return this;
      }
      
      public bool HasTravelTime {
        get { return result.hasTravelTime; }
      }
      public int TravelTime {
        get { return result.TravelTime; }
        set { SetTravelTime(value); }
      }
      public Builder SetTravelTime(int value) {
        PrepareBuilder();
        result.hasTravelTime = true;
        result.travelTime_ = value;
        return this;
      }
      public Builder ClearTravelTime() {
        PrepareBuilder();
        result.hasTravelTime = false;
        result.travelTime_ = 0;
        return this;
      }
      
      public bool HasRequiredCaravanGrade {
        get { return result.hasRequiredCaravanGrade; }
      }
      public int RequiredCaravanGrade {
        get { return result.RequiredCaravanGrade; }
        set { SetRequiredCaravanGrade(value); }
      }
      public Builder SetRequiredCaravanGrade(int value) {
        PrepareBuilder();
        result.hasRequiredCaravanGrade = true;
        result.requiredCaravanGrade_ = value;
        return this;
      }
      public Builder ClearRequiredCaravanGrade() {
        PrepareBuilder();
        result.hasRequiredCaravanGrade = false;
        result.requiredCaravanGrade_ = 0;
        return this;
      }
      
      public bool HasRewardPackId {
        get { return result.hasRewardPackId; }
      }
      public int RewardPackId {
        get { return result.RewardPackId; }
        set { SetRewardPackId(value); }
      }
      public Builder SetRewardPackId(int value) {
        PrepareBuilder();
        result.hasRewardPackId = true;
        result.rewardPackId_ = value;
        return this;
      }
      public Builder ClearRewardPackId() {
        PrepareBuilder();
        result.hasRewardPackId = false;
        result.rewardPackId_ = 0;
        return this;
      }
      
      public bool HasBonusRewardPackId {
        get { return result.hasBonusRewardPackId; }
      }
      public int BonusRewardPackId {
        get { return result.BonusRewardPackId; }
        set { SetBonusRewardPackId(value); }
      }
      public Builder SetBonusRewardPackId(int value) {
        PrepareBuilder();
        result.hasBonusRewardPackId = true;
        result.bonusRewardPackId_ = value;
        return this;
      }
      public Builder ClearBonusRewardPackId() {
        PrepareBuilder();
        result.hasBonusRewardPackId = false;
        result.bonusRewardPackId_ = 0;
        return this;
      }
    }
    #endregion
  }
  
}

#endregion Designer generated code
