/*
 * A protocol buffer lite message with two fields: an int32 time (field 1) and a CompareType enum
 * (field 2). It is registered as extension 114 of Restriction. Instances are made through the
 * nested Builder, which copies on write: it points at a shared or already built message and
 * allocates a fresh one in PrepareBuilder only before the first change. The ParseFrom overloads
 * create a builder, merge the input and call BuildParsed. Serialization, equality and hashing look
 * only at fields whose has-flag is set, and the serialized size is cached after the first
 * computation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LastPaymentTimeRestriction : pb::GeneratedMessageLite<LastPaymentTimeRestriction, LastPaymentTimeRestriction.Builder> {
    /// <summary>
    /// A shared empty instance. New builders start from it, and MergeFrom skips it by reference
    /// comparison, so it is never copied field by field.
    /// </summary>
    private static readonly LastPaymentTimeRestriction defaultInstance = new LastPaymentTimeRestriction().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because MergeFrom binary-searches it. Each entry's numeric tag sits at
    /// the same index in the next array: compareType maps to 16 (field 2 &lt;&lt; 3, varint wire
    /// type 0) and time maps to 8 (1 &lt;&lt; 3).
    /// </summary>
    private static readonly string[] _lastPaymentTimeRestrictionFieldNames = new string[] { "compareType", "time" };
    private static readonly uint[] _lastPaymentTimeRestrictionFieldTags = new uint[] { 16, 8 };
    /// <summary>
    /// Assigned once in the static constructor below.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, LastPaymentTimeRestriction> Ext;
    
    public const int ExtFieldNumber = 114;
    
    
    public const int TimeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicitly set time of 0 is distinguishable
    /// from an unset one.
    /// </summary>
    private bool hasTime;
    private int time_ = 0;    
    public const int CompareTypeFieldNumber = 2;
    private bool hasCompareType;
    private global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;
    /// <summary>
    /// -1 means not yet computed. Any other value is the cached byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    static LastPaymentTimeRestriction() {
      // Reading Descriptor runs Proto.Restriction's static initialization before Ext is created.
      // The comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      // Static field initializers run before this constructor body, so DefaultInstance is already
      // non-null when passed here.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.LastPaymentTimeRestriction>("Sh.Settings.LastPaymentTimeRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.LastPaymentTimeRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    private LastPaymentTimeRestriction() { }
    
    public static LastPaymentTimeRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LastPaymentTimeRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override LastPaymentTimeRestriction ThisMessage {
      get { return this; }
    }
    
    public bool HasTime {
      get { return hasTime; }
    }
    public int Time {
      get { return time_; }
    }
    
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// Both fields are required. A message counts as initialized only when time and compareType
    /// have both been set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTime) return false;
        if (!hasCompareType) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _lastPaymentTimeRestrictionFieldNames;
      if (hasTime) {
        // Index 1 is "time" because the names array is in sorted order, not field-number order.
        output.WriteInt32(1, field_names[1], Time);
      }
      if (hasCompareType) {
        output.WriteEnum(2, field_names[0], (int) CompareType, CompareType);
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
    /// Adds tag-plus-value sizes for present fields only. For example, Time = 5 costs 1 tag byte
    /// plus 1 varint byte, which is 2. A negative Time is encoded as a 10-byte varint, so it costs
    /// 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Time);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from the type's hash and XORs in each present field, so absent fields contribute
    /// nothing.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTime) hash ^= time_.GetHashCode();
      if (hasCompareType) hash ^= compareType_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      LastPaymentTimeRestriction other = obj as LastPaymentTimeRestriction;
      if (other == null) return false;
      // Presence must match first. Values are compared only when both sides have the field.
      if (hasTime != other.hasTime || (hasTime && !time_.Equals(other.time_))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("time", hasTime, time_, writer);
      PrintField("compareType", hasCompareType, compareType_, writer);
    }
    #region MessageLite Methods
    public static LastPaymentTimeRestriction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LastPaymentTimeRestriction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    /// <summary>
    /// Returns the same object without changing any state. Read-only status is tracked by the
    /// builder's resultIsReadOnly flag instead.
    /// </summary>
    private LastPaymentTimeRestriction MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LastPaymentTimeRestriction prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<LastPaymentTimeRestriction, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype, or an already built
      /// message) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private LastPaymentTimeRestriction result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(LastPaymentTimeRestriction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step. Every setter and merge calls this first, so a message already handed
      /// out by BuildPartial or shared as a prototype is never changed in place.
      /// </summary>
      private LastPaymentTimeRestriction PrepareBuilder() {
        if (resultIsReadOnly) {
          LastPaymentTimeRestriction original = result;
          result = new LastPaymentTimeRestriction();
          resultIsReadOnly = false;
          // Copies the set fields of the previous result into the new private instance. If that
          // result was DefaultInstance, MergeFrom returns early and the new instance stays empty.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override LastPaymentTimeRestriction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Reverts to the shared default without allocating. The next change copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied so the two
      /// builders do not write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override LastPaymentTimeRestriction DefaultInstanceForType {
        get { return global::Sh.Settings.LastPaymentTimeRestriction.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before returning it, so later setters on this builder copy
      /// instead of changing the message the caller now holds.
      /// </summary>
      public override LastPaymentTimeRestriction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is LastPaymentTimeRestriction) {
          return MergeFrom((LastPaymentTimeRestriction) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(LastPaymentTimeRestriction other) {
        // Merging the empty default changes nothing, so it skips allocation.
        if (other == global::Sh.Settings.LastPaymentTimeRestriction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTime) {
          // Only present fields overwrite. An unset field in other leaves this builder's value as
          // it was.
          Time = other.Time;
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is resolved by name through the sorted names
          // array. Unrecognized names go to ParseUnknownField and the loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_lastPaymentTimeRestrictionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _lastPaymentTimeRestrictionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag with no name resolved is an invalid protobuf tag.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message's data when it is nested as a group, handing
              // control back to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Both the value and its presence flag come from the stream read.
              result.hasTime = input.ReadInt32(ref result.time_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false for a number outside CompareType. The out parameter then
              // holds the raw value, it is not kept, and hasCompareType stays as it was before
              // this field.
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
      
      
      public bool HasTime {
        get { return result.hasTime; }
      }
      public int Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      /// <summary>
      /// Each setter copies on write, marks the field present, and returns the builder for
      /// chaining.
      /// </summary>
      public Builder SetTime(int value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        // Clearing also restores the field default of 0, so Time reads 0 afterwards.
        result.time_ = 0;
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
        // EQUAL is the field's default value, matching the initializer on compareType_.
        result.compareType_ = global::Sh.Settings.CompareType.EQUAL;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
