/*
 * Holds a protobuf-lite message with two required int32 fields (period, diamonds) and an optional
 * CompareType enum, and registers it as extension field 122 of Sh.Settings.Restriction. Outside
 * code cannot change an instance: all writes go through the nested Builder, which shares an
 * instance until its first write and then works on a private copy. The static ParseFrom overloads
 * each create a Builder, merge the input into it, then call BuildParsed. Serialization, size,
 * equality and hashing all look only at fields whose has-flag is set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BoughtDiamondsPerPeriodRestriction : pb::GeneratedMessageLite<BoughtDiamondsPerPeriodRestriction, BoughtDiamondsPerPeriodRestriction.Builder> {
    private BoughtDiamondsPerPeriodRestriction() { }
    private static readonly BoughtDiamondsPerPeriodRestriction defaultInstance = new BoughtDiamondsPerPeriodRestriction().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because MergeFrom binary-searches it; each index lines up with the tag
    /// at the same index in the array below, so "compareType" maps to 24, "diamonds" to 16 and
    /// "period" to 8.
    /// </summary>
    private static readonly string[] _boughtDiamondsPerPeriodRestrictionFieldNames = new string[] { "compareType", "diamonds", "period" };
    /// <summary>
    /// Each tag is the field number shifted left by three, OR'd with wire type 0 (varint): period
    /// is (1 &lt;&lt; 3) | 0 = 8, diamonds is 16 and compareType is 24.
    /// </summary>
    private static readonly uint[] _boughtDiamondsPerPeriodRestrictionFieldTags = new uint[] { 24, 16, 8 };
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.BoughtDiamondsPerPeriodRestriction> Ext;
    
    static BoughtDiamondsPerPeriodRestriction() {
      // Reading Descriptor forces Proto.Restriction's static initialization to run before Ext is
      // built; the comparison result itself is thrown away.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      // The static field initializers above run before this constructor body, so DefaultInstance
      // is already non-null when passed here as the extension's default message.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.BoughtDiamondsPerPeriodRestriction>("Sh.Settings.BoughtDiamondsPerPeriodRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.BoughtDiamondsPerPeriodRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public const int ExtFieldNumber = 122;
    
    public static BoughtDiamondsPerPeriodRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BoughtDiamondsPerPeriodRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override BoughtDiamondsPerPeriodRestriction ThisMessage {
      get { return this; }
    }
    
    public const int PeriodFieldNumber = 1;
    /// <summary>
    /// The has-flag separates "never set" from "set to 0", which matters for IsInitialized,
    /// serialization and equality.
    /// </summary>
    private bool hasPeriod;
    private int period_;
    public bool HasPeriod {
      get { return hasPeriod; }
    }
    public int Period {
      get { return period_; }
    }
    
    public const int DiamondsFieldNumber = 2;
    private bool hasDiamonds;
    private int diamonds_;
    public bool HasDiamonds {
      get { return hasDiamonds; }
    }
    public int Diamonds {
      get { return diamonds_; }
    }
    
    public const int CompareTypeFieldNumber = 3;
    private bool hasCompareType;
    /// <summary>
    /// CompareType returns this value even when HasCompareType is false, and ClearCompareType
    /// resets to it.
    /// </summary>
    private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// Only period and diamonds are required; a message lacking compareType still counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPeriod) return false;
        if (!hasDiamonds) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The names array is alphabetical, so the indices run backwards from the field numbers:
      // index 2 is "period" and index 0 is "compareType".
      string[] field_names = _boughtDiamondsPerPeriodRestrictionFieldNames;
      if (hasPeriod) {
        output.WriteInt32(1, field_names[2], Period);
      }
      if (hasDiamonds) {
        output.WriteInt32(2, field_names[1], Diamonds);
      }
      if (hasCompareType) {
        output.WriteEnum(3, field_names[0], (int) CompareType, CompareType);
      }
    }
    
    /// <summary>
    /// The value -1 means "not computed yet", because a real size is never negative.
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
    /// Sums, for each set field, one tag byte plus the varint length of its value. For example,
    /// period 30 and diamonds 500 with no compareType gives (1+1)+(1+2) = 5 bytes, because 500
    /// needs two varint bytes. A negative int32 is sign-extended to a ten-byte varint, so it costs
    /// 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPeriod) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Period);
      }
      if (hasDiamonds) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Diamonds);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // Unset fields add nothing to the hash, which matches Equals ignoring their stored values.
      int hash = GetType().GetHashCode();
      if (hasPeriod) hash ^= period_.GetHashCode();
      if (hasDiamonds) hash ^= diamonds_.GetHashCode();
      if (hasCompareType) hash ^= compareType_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only if every has-flag matches and every set field has the same
    /// value. A field set to 0 is not equal to the same field left unset.
    /// </summary>
    public override bool Equals(object obj) {
      BoughtDiamondsPerPeriodRestriction other = obj as BoughtDiamondsPerPeriodRestriction;
      if (other == null) return false;
      if (hasPeriod != other.hasPeriod || (hasPeriod && !period_.Equals(other.period_))) return false;
      if (hasDiamonds != other.hasDiamonds || (hasDiamonds && !diamonds_.Equals(other.diamonds_))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("period", hasPeriod, period_, writer);
      PrintField("diamonds", hasDiamonds, diamonds_, writer);
      PrintField("compareType", hasCompareType, compareType_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// The overloads differ only in input source. The ExtensionRegistry variants hand the registry
    /// to the merge so unknown fields can be matched against it. The delimited variants read a
    /// varint length prefix before the message bytes.
    /// </summary>
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BoughtDiamondsPerPeriodRestriction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; whether it is read-only is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private BoughtDiamondsPerPeriodRestriction MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the prototype without copying it; the copy
    /// happens in PrepareBuilder on the first write.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BoughtDiamondsPerPeriodRestriction prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<BoughtDiamondsPerPeriodRestriction, Builder> {
      private bool resultIsReadOnly;
      private BoughtDiamondsPerPeriodRestriction result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BoughtDiamondsPerPeriodRestriction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The flag is cleared before MergeFrom(original) runs, so the PrepareBuilder call inside
      /// that MergeFrom returns at once instead of copying again in an endless loop.
      /// </summary>
      private BoughtDiamondsPerPeriodRestriction PrepareBuilder() {
        if (resultIsReadOnly) {
          BoughtDiamondsPerPeriodRestriction original = result;
          result = new BoughtDiamondsPerPeriodRestriction();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Asking for the message under construction forces a private copy, so the caller can never
      /// reach a shared instance through it.
      /// </summary>
      protected override BoughtDiamondsPerPeriodRestriction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Resets by pointing back at the shared default instead of clearing fields, so nothing is
        // allocated until the next write.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A read-only result can be shared by both builders. A private result is copied into a
        // fresh builder so the two never change the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override BoughtDiamondsPerPeriodRestriction DefaultInstanceForType {
        get { return global::Sh.Settings.BoughtDiamondsPerPeriodRestriction.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the IsInitialized check. Marking result read-only means any later setter on this
      /// builder copies first, so the returned message stays as it was.
      /// </summary>
      public override BoughtDiamondsPerPeriodRestriction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is BoughtDiamondsPerPeriodRestriction) {
          return MergeFrom((BoughtDiamondsPerPeriodRestriction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(BoughtDiamondsPerPeriodRestriction other) {
        // The default instance has no set fields, so merging it would change nothing.
        if (other == global::Sh.Settings.BoughtDiamondsPerPeriodRestriction.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other are copied. For example, a builder holding period 7 merged with
        // a message holding only diamonds 100 ends with period 7 and diamonds 100.
        if (other.HasPeriod) {
          Period = other.Period;
        }
        if (other.HasDiamonds) {
          Diamonds = other.Diamonds;
        }
        if (other.HasCompareType) {
          CompareType = other.CompareType;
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
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          
          // A zero tag paired with a field name means the input named the field instead of
          // numbering it. The name is mapped to its numeric tag, and names not in the table are
          // handed on as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_boughtDiamondsPerPeriodRestrictionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _boughtDiamondsPerPeriodRestrictionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag of 0 is never valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was embedded as a group, so parsing
              // stops here and leaves the rest of the input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // A repeated occurrence of the field overwrites the earlier one, so the last value
              // in the input wins.
              result.hasPeriod = input.ReadInt32(ref result.period_);
              break;
            }
            case 16: {
              result.hasDiamonds = input.ReadInt32(ref result.diamonds_);
              break;
            }
            case 24: {
              object unknown;
              // The has-flag is set only when ReadEnum reports that it read a recognized value.
              if(input.ReadEnum(ref result.compareType_, out unknown)) {
                result.hasCompareType = true;
              } else if(unknown is int) {
              }
              break;
            }
          }
        }
        return this;
      }
      
      
      public bool HasPeriod {
        get { return result.hasPeriod; }
      }
      public int Period {
        get { return result.Period; }
        set { SetPeriod(value); }
      }
      public Builder SetPeriod(int value) {
        // Called before every write so that a shared or already built instance is never changed in
        // place.
        PrepareBuilder();
        result.hasPeriod = true;
        result.period_ = value;
        return this;
      }
      public Builder ClearPeriod() {
        PrepareBuilder();
        result.hasPeriod = false;
        // Clearing also zeroes the value, though Equals and GetHashCode already ignore values
        // whose has-flag is false.
        result.period_ = 0;
        return this;
      }
      
      public bool HasDiamonds {
        get { return result.hasDiamonds; }
      }
      public int Diamonds {
        get { return result.Diamonds; }
        set { SetDiamonds(value); }
      }
      public Builder SetDiamonds(int value) {
        PrepareBuilder();
        result.hasDiamonds = true;
        result.diamonds_ = value;
        return this;
      }
      public Builder ClearDiamonds() {
        PrepareBuilder();
        result.hasDiamonds = false;
        result.diamonds_ = 0;
        return this;
      }
      
      public bool HasCompareType {
        get { return result.hasCompareType; }
      }
      public global::Sh.Settings.CompareType CompareType {
        get { return result.CompareType; }
        set { SetCompareType(value); }
      }
      public Builder SetCompareType(global::Sh.Settings.CompareType value) {
        PrepareBuilder();
        result.hasCompareType = true;
        result.compareType_ = value;
        return this;
      }
      public Builder ClearCompareType() {
        PrepareBuilder();
        result.hasCompareType = false;
        // Resets to the same default as the field initializer, so a cleared field reads like one
        // that was never set.
        result.compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
        return this;
      }
    }
  }
  
}
#endregion
