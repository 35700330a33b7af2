/*
 * Holds one unit-stat setting, a required UnitStat enum and a repeated list of IntRange messages,
 * as an immutable protocol buffer message with a mutable Builder. Parsing, cloning and merging all
 * run through the Builder, which starts from a shared read-only instance and copies it into a
 * private mutable one on the first write. BuildPartial hands that instance out and flags it
 * read-only again, so later builder edits copy first and never change a message already returned.
 * Field 1 is written as an enum varint and field 2 as length-delimited nested messages, and the
 * encoded size is memoized per instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobStatInfo : pb::GeneratedMessageLite<MobStatInfo, MobStatInfo.Builder> {
    /// <summary>
    /// Shared empty message with a frozen list; builders start from it, and MergeFrom recognizes it
    /// by reference as having nothing to merge.
    /// </summary>
    private static readonly MobStatInfo defaultInstance = new MobStatInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser binary-searches it; each name's index selects
    /// the matching wire tag in _mobStatInfoFieldTags.
    /// </summary>
    private static readonly string[] _mobStatInfoFieldNames = new string[] { "stat", "values" };
    /// <summary>
    /// A tag is the field number shifted left three bits plus the wire type: stat is (1 &lt;&lt; 3)
    /// | 0 = 8 for a varint, values is (2 &lt;&lt; 3) | 2 = 18 for length-delimited.
    /// </summary>
    private static readonly uint[] _mobStatInfoFieldTags = new uint[] { 8, 18 };
    
    #region Constructors
    private MobStatInfo() {}
    #endregion
    
    /// <summary>
    /// Reading the BattleSettings descriptor forces that class's static initialization before this
    /// type is first used; the comparison result is discarded.
    /// </summary>
    static MobStatInfo() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public static MobStatInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MobStatInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MobStatInfo ThisMessage {
      get { return this; }
    }
    
    
    public const int StatFieldNumber = 1;
    private bool hasStat;
    private global::Sh.Settings.UnitStat stat_ = global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT;
    public bool HasStat {
      get { return hasStat; }
    }
    public global::Sh.Settings.UnitStat Stat {
      get { return stat_; }
    }
    
    public const int ValuesFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.Settings.IntRange> values_ = new pbc::PopsicleList<global::Sh.Settings.IntRange>();
    public scg::IList<global::Sh.Settings.IntRange> ValuesList {
      get { return values_; }
    }
    public int ValuesCount {
      get { return values_.Count; }
    }
    public global::Sh.Settings.IntRange GetValues(int index) {
      return values_[index];
    }
    
    /// <summary>
    /// stat is required, so a message without it is incomplete; every nested IntRange must also be
    /// complete, while an empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStat) return false;
        foreach(global::Sh.Settings.IntRange element in ValuesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in field-number order and only when present; an empty values list writes
    /// nothing for field 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _mobStatInfoFieldNames;
      if (hasStat) {
        output.WriteEnum(1, field_names[0], (int) Stat, Stat);
      }
      if (values_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], values_);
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
    /// Example: stat with enum number 3 takes one tag byte plus one varint byte, 2 bytes; each
    /// IntRange adds a tag byte, a length prefix and its own size. The total is cached for later
    /// calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasStat) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      }
      foreach (global::Sh.Settings.IntRange element in ValuesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // XORs the type hash with each present value; list order does not change the hash, which
      // stays consistent because Equals, comparing in order, is stricter.
      int hash = GetType().GetHashCode();
      if (hasStat) hash ^= stat_.GetHashCode();
      foreach(global::Sh.Settings.IntRange i in values_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MobStatInfo other = obj as MobStatInfo;
      if (other == null) return false;
      // Presence must match first; stat values are compared only when both sides have it, so an
      // absent stat and a set UNKNOWN_UNIT_STAT differ.
      if (hasStat != other.hasStat || (hasStat && !stat_.Equals(other.stat_))) return false;
      if(values_.Count != other.values_.Count) return false;
      for(int ix=0; ix < values_.Count; ix++)
        if(!values_[ix].Equals(other.values_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("stat", hasStat, stat_, writer);
      PrintField("values", values_, writer);
    }

    public static MobStatInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MobStatInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so several messages can be stored back to back in one
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MobStatInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobStatInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MobStatInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so the finished message cannot be altered through ValuesList.
    /// </summary>
    private MobStatInfo MakeReadOnly() {
      values_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MobStatInfo prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write: result is either a shared read-only message (resultIsReadOnly true) or this
    /// builder's own mutable copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<MobStatInfo, Builder> {
      private bool resultIsReadOnly;
      private MobStatInfo result;

      public Builder() {
        result = MobStatInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MobStatInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      #region Rest of Builder
      
      /// <summary>
      /// On the first write, swaps the read-only result for a new instance and copies the old
      /// contents in. resultIsReadOnly must be cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private MobStatInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          MobStatInfo original = result;
          result = new MobStatInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MobStatInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any edits by pointing back at the shared default instead of clearing the current
      /// instance.
      /// </summary>
      public override Builder Clear() {
        result = MobStatInfo.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a mutable one is copied so the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override MobStatInfo DefaultInstanceForType {
        get { return global::Sh.Settings.MobStatInfo.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the current result without checking required fields, and flags it read-only so the
      /// next edit copies instead of changing the returned message.
      /// </summary>
      public override MobStatInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MobStatInfo) {
          return MergeFrom((MobStatInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// stat is overwritten when other has it, while values are appended: a builder holding 2
      /// ranges merged with a message holding 3 ends with 5.
      /// </summary>
      public override Builder MergeFrom(MobStatInfo other) {
        if (other == global::Sh.Settings.MobStatInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStat) {
          Stat = other.Stat;
        }
        if (other.values_.Count != 0) {
          result.values_.Add(other.values_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group; repeated
      /// field 2 entries append.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that carry field names instead of numbers report tag 0; the name is mapped to
          // its numeric tag, and unknown names are skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mobStatInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mobStatInfoFieldTags[field_ordinal];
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
            case 8: {
              object unknown;
              // If the number is not a defined UnitStat, ReadEnum returns false and hasStat keeps
              // its earlier value.
              if(input.ReadEnum(ref result.stat_, out unknown)) {
                result.hasStat = true;
              } else if(unknown is int) {
              }
              break;
            }
            case 18: {
              // Each occurrence is parsed with IntRange.DefaultInstance as the prototype and
              // appended to the list.
              input.ReadMessageArray(tag, field_name, result.values_, global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasStat {
        get { return result.hasStat; }
      }
      public global::Sh.Settings.UnitStat Stat {
        get { return result.Stat; }
        set { SetStat(value); }
      }
      public Builder SetStat(global::Sh.Settings.UnitStat value) {
        PrepareBuilder();
        result.hasStat = true;
        result.stat_ = value;
        return this;
      }
      /// <summary>
      /// Afterwards IsInitialized is false until stat is set again.
      /// </summary>
      public Builder ClearStat() {
        PrepareBuilder();
        result.hasStat = false;
        result.stat_ = global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT;
        return this;
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so edits made via the returned list change only this
      /// builder's copy.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.IntRange> ValuesList {
        get { return PrepareBuilder().values_; }
      }
      public int ValuesCount {
        get { return result.ValuesCount; }
      }
      public global::Sh.Settings.IntRange GetValues(int index) {
        return result.GetValues(index);
      }
      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected call leaves the builder
      /// untouched; index must be an existing position in the list.
      /// </summary>
      public Builder SetValues(int index, global::Sh.Settings.IntRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.values_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder now, so later changes to builderForValue do not reach this list.
      /// </summary>
      public Builder SetValues(int index, global::Sh.Settings.IntRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.values_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddValues(global::Sh.Settings.IntRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.values_.Add(value);
        return this;
      }
      public Builder AddValues(global::Sh.Settings.IntRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.values_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeValues(scg::IEnumerable<global::Sh.Settings.IntRange> values) {
        PrepareBuilder();
        result.values_.Add(values);
        return this;
      }
      public Builder ClearValues() {
        PrepareBuilder();
        result.values_.Clear();
        return this;
      }
      #endregion
    }
  }
  
  #endregion
  
}
