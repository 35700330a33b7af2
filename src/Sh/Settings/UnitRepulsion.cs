/*
 * Holds a two-value repulsion setting, affectDistance and maxRepulsion, both required floats, as
 * an immutable protocol buffer message with a copy-on-write Builder. The Builder starts from a
 * shared read-only instance, copies it into a private mutable one before the first write, and
 * flags it read-only again in BuildPartial so returned messages are not changed by later edits.
 * Each float is stored with a presence flag and encoded as a fixed 32-bit value, so its size does
 * not depend on the number.
 */
using System;
using System.IO;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitRepulsion : pb::GeneratedMessageLite<UnitRepulsion, UnitRepulsion.Builder> {
    /// <summary>
    /// Empty shared message; MergeFrom recognizes it by reference and returns without copying
    /// anything.
    /// </summary>
    private static readonly UnitRepulsion defaultInstance = new UnitRepulsion().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in the parser; indexes line up with
    /// _unitRepulsionFieldTags.
    /// </summary>
    private static readonly string[] _unitRepulsionFieldNames = new string[] { "affectDistance", "maxRepulsion" };
    /// <summary>
    /// Floats use wire type 5 (fixed 32-bit): (1 &lt;&lt; 3) | 5 = 13 and (2 &lt;&lt; 3) | 5 = 21.
    /// </summary>
    private static readonly uint[] _unitRepulsionFieldTags = new uint[] { 13, 21 };
    
    #region Constructors
    private UnitRepulsion() {}
    #endregion
    
    /// <summary>
    /// Reading the BattleSettings descriptor forces its static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static UnitRepulsion() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public static UnitRepulsion DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitRepulsion DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override UnitRepulsion ThisMessage {
      get { return this; }
    }
    
    public const int AffectDistanceFieldNumber = 1;
    /// <summary>
    /// A separate flag is kept because 0 is both the default and a valid value; only the flag says
    /// whether the field was set.
    /// </summary>
    private bool hasAffectDistance;
    private float affectDistance_;
    public bool HasAffectDistance {
      get { return hasAffectDistance; }
    }
    public float AffectDistance {
      get { return affectDistance_; }
    }
    
    public const int MaxRepulsionFieldNumber = 2;
    private bool hasMaxRepulsion;
    private float maxRepulsion_;
    public bool HasMaxRepulsion {
      get { return hasMaxRepulsion; }
    }
    public float MaxRepulsion {
      get { return maxRepulsion_; }
    }
    
    /// <summary>
    /// Both fields are required; a message missing either is incomplete even if the other holds a
    /// value.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAffectDistance) return false;
        if (!hasMaxRepulsion) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes each field only when its flag is set, so an explicitly set 0 is written while an
    /// absent field is not.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _unitRepulsionFieldNames;
      if (hasAffectDistance) {
        output.WriteFloat(1, field_names[0], AffectDistance);
      }
      if (hasMaxRepulsion) {
        output.WriteFloat(2, field_names[1], MaxRepulsion);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Each present float costs one tag byte plus four data bytes, so a message with both fields is
    /// 10 bytes and one with only maxRepulsion is 5; the result is cached after the first call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasAffectDistance) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, AffectDistance);
      }
      if (hasMaxRepulsion) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, MaxRepulsion);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// XORs the type hash with each present value's hash, covering the same fields Equals compares.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasAffectDistance) hash ^= affectDistance_.GetHashCode();
      if (hasMaxRepulsion) hash ^= maxRepulsion_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      UnitRepulsion other = obj as UnitRepulsion;
      if (other == null) return false;
      // Presence must match, and values are compared only when set; float.Equals treats two NaN
      // values as equal.
      if (hasAffectDistance != other.hasAffectDistance || (hasAffectDistance && !affectDistance_.Equals(other.affectDistance_))) return false;
      if (hasMaxRepulsion != other.hasMaxRepulsion || (hasMaxRepulsion && !maxRepulsion_.Equals(other.maxRepulsion_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("affectDistance", hasAffectDistance, affectDistance_, writer);
      PrintField("maxRepulsion", hasMaxRepulsion, maxRepulsion_, writer);
    }

    /// <summary>
    /// Each overload fills a fresh builder from its source and finishes it through BuildParsed.
    /// </summary>
    public static UnitRepulsion ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix before the message body, so messages can follow each other in
    /// one stream.
    /// </summary>
    public static UnitRepulsion ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UnitRepulsion ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitRepulsion ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze: the message holds only value fields, no lists.
    /// </summary>
    private UnitRepulsion MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UnitRepulsion prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<UnitRepulsion, Builder> {
      private bool resultIsReadOnly;
      private UnitRepulsion result;

      public Builder() {
        result = UnitRepulsion.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UnitRepulsion cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      #region Rest of Builder
      
      /// <summary>
      /// Clears resultIsReadOnly before MergeFrom(original), because MergeFrom calls PrepareBuilder
      /// itself; in the other order the call would recurse without end. Copying from the default
      /// instance copies nothing.
      /// </summary>
      private UnitRepulsion PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitRepulsion original = result;
          result = new UnitRepulsion();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override UnitRepulsion MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets by pointing back at the shared default, without touching any instance an earlier
      /// BuildPartial call may have returned.
      /// </summary>
      public override Builder Clear() {
        result = UnitRepulsion.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Shares a read-only result; copies a mutable one so the clone and this builder do not edit
      /// the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override UnitRepulsion DefaultInstanceForType {
        get { return global::Sh.Settings.UnitRepulsion.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check the required fields; flagging the result read-only means the next setter
      /// works on a fresh copy.
      /// </summary>
      public override UnitRepulsion BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UnitRepulsion) {
          return MergeFrom((UnitRepulsion) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields other has set; fields it lacks keep this builder's values, e.g.
      /// merging a message with just maxRepulsion 2 leaves affectDistance as it was.
      /// </summary>
      public override Builder MergeFrom(UnitRepulsion other) {
        if (other == global::Sh.Settings.UnitRepulsion.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAffectDistance) {
          AffectDistance = other.AffectDistance;
        }
        if (other.HasMaxRepulsion) {
          MaxRepulsion = other.MaxRepulsion;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until the input ends or an end-group tag returns control to an enclosing group
      /// parser.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named-field inputs report tag 0 plus the name; a known name becomes its tag from the
          // parallel array, and an unknown one is skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitRepulsionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitRepulsionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no field name is rejected as an invalid tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unrecognized numeric tags are handed to ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // The flag takes ReadFloat's result, so it is set only when a value was read; a
              // later occurrence of the same tag overwrites the earlier value.
              result.hasAffectDistance = input.ReadFloat(ref result.affectDistance_);
              break;
            }
            case 21: {
              result.hasMaxRepulsion = input.ReadFloat(ref result.maxRepulsion_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasAffectDistance {
        get { return result.hasAffectDistance; }
      }
      public float AffectDistance {
        get { return result.AffectDistance; }
        set { SetAffectDistance(value); }
      }
      public Builder SetAffectDistance(float value) {
        PrepareBuilder();
        result.hasAffectDistance = true;
        result.affectDistance_ = value;
        return this;
      }
      /// <summary>
      /// Afterwards IsInitialized is false until the field is set again.
      /// </summary>
      public Builder ClearAffectDistance() {
        PrepareBuilder();
        result.hasAffectDistance = false;
        result.affectDistance_ = 0F;
        return this;
      }
      
      public bool HasMaxRepulsion {
        get { return result.hasMaxRepulsion; }
      }
      /// <summary>
      /// The setter routes through SetMaxRepulsion, so assigning the property also marks the field
      /// present.
      /// </summary>
      public float MaxRepulsion {
        get { return result.MaxRepulsion; }
        set { SetMaxRepulsion(value); }
      }
      public Builder SetMaxRepulsion(float value) {
        PrepareBuilder();
        result.hasMaxRepulsion = true;
        result.maxRepulsion_ = value;
        return this;
      }
      public Builder ClearMaxRepulsion() {
        PrepareBuilder();
        result.hasMaxRepulsion = false;
        result.maxRepulsion_ = 0F;
        return this;
      }
      #endregion
    }
  }
  
  #endregion
  
}
