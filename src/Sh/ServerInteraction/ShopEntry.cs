/*
 * Holds a protocol buffers lite message with two repeated lists, per-good cooldown records and
 * limited-good count entries, plus a nested cooldown message made of two required int32 values.
 * Built messages are read-only, and every change goes through a Builder that shares the built
 * instance until its first edit and then works on a private copy. Parsing starts in a static
 * ParseFrom, which creates a Builder, merges the input tag by tag and finishes with BuildParsed.
 * Writing goes through WriteTo, which emits fields in field-number order, while SerializedSize
 * caches its result after the first computation.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShopEntry : Google.ProtocolBuffers.GeneratedMessageLite<ShopEntry, ShopEntry.Builder> {
    private ShopEntry() { }
    /// <summary>
    /// The shared empty instance that fresh and cleared builders start from; builder merge methods
    /// compare against it by reference to skip work.
    /// </summary>
    private static readonly ShopEntry defaultInstance = new ShopEntry().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order so MergeFrom can binary-search them;
    /// "limitedGoodCounts" sorts before "periodicGoodsCooldowns", so index 0 belongs to field 2.
    /// </summary>
    private static readonly string[] _shopEntryFieldNames = new string[] { "limitedGoodCounts", "periodicGoodsCooldowns" };
    /// <summary>
    /// Parallel to the names array: 18 is field 2 with wire type 2 (length-delimited,
    /// (2&lt;&lt;3)|2), and 10 is field 1 with wire type 2 ((1&lt;&lt;3)|2).
    /// </summary>
    private static readonly uint[] _shopEntryFieldTags = new uint[] { 18, 10 };
    public static ShopEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ShopEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ShopEntry ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PeriodicGoodCooldown : Google.ProtocolBuffers.GeneratedMessageLite<PeriodicGoodCooldown, PeriodicGoodCooldown.Builder> {
        private PeriodicGoodCooldown() { }
        /// <summary>
        /// The empty cooldown instance with neither field set; because both fields are required,
        /// IsInitialized reports false for it.
        /// </summary>
        private static readonly PeriodicGoodCooldown defaultInstance = new PeriodicGoodCooldown().MakeReadOnly();
        /// <summary>
        /// Sorted for BinarySearch, so "cdFinishTime" is at index 0 and "shopGoodId" is at index 1,
        /// the reverse of field-number order.
        /// </summary>
        private static readonly string[] _periodicGoodCooldownFieldNames = new string[] { "cdFinishTime", "shopGoodId" };
        /// <summary>
        /// Parallel to the names: 16 is field 2 as a varint ((2&lt;&lt;3)|0) and 8 is field 1 as a
        /// varint ((1&lt;&lt;3)|0).
        /// </summary>
        private static readonly uint[] _periodicGoodCooldownFieldTags = new uint[] { 16, 8 };
        public static PeriodicGoodCooldown DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PeriodicGoodCooldown DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override PeriodicGoodCooldown ThisMessage {
          get { return this; }
        }
        
        public const int ShopGoodIdFieldNumber = 1;
        /// <summary>
        /// The has-flag tracks presence apart from the value, so a field set to 0 differs from one
        /// never set.
        /// </summary>
        private bool hasShopGoodId;
        private int shopGoodId_;
        public bool HasShopGoodId {
          get { return hasShopGoodId; }
        }
        public int ShopGoodId {
          get { return shopGoodId_; }
        }
        
        public const int CdFinishTimeFieldNumber = 2;
        private bool hasCdFinishTime;
        private int cdFinishTime_;
        public bool HasCdFinishTime {
          get { return hasCdFinishTime; }
        }
        public int CdFinishTime {
          get { return cdFinishTime_; }
        }
        
        /// <summary>
        /// Both fields are required: a cooldown is complete only when shopGoodId and cdFinishTime
        /// have both been set, whatever their values.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasShopGoodId) return false;
            if (!hasCdFinishTime) return false;
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _periodicGoodCooldownFieldNames;
          if (hasShopGoodId) {
            // field_names[1] is "shopGoodId" because the names array is sorted, not in field
            // order.
            output.WriteInt32(1, field_names[1], ShopGoodId);
          }
          if (hasCdFinishTime) {
            // field_names[0] is "cdFinishTime", the first name in sorted order.
            output.WriteInt32(2, field_names[0], CdFinishTime);
          }
        }
        
        /// <summary>
        /// The value -1 means "not yet computed", and every real size is zero or more; for example,
        /// a message with both fields set to 5 caches 2 + 2 = 4 bytes.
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
        /// Each present field adds its tag byte plus its varint-encoded value; unset fields add
        /// nothing, so an empty cooldown has size 0.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasShopGoodId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ShopGoodId);
          }
          if (hasCdFinishTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, CdFinishTime);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Starts from the type's hash and XORs in only the present values, matching Equals, which
        /// ignores the values of unset fields.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasShopGoodId) hash ^= shopGoodId_.GetHashCode();
          if (hasCdFinishTime) hash ^= cdFinishTime_.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          PeriodicGoodCooldown other = obj as PeriodicGoodCooldown;
          if (other == null) return false;
          // A field mismatches when presence differs, or when both are present but the values
          // differ; two unset fields count as equal whatever their stored values.
          if (hasShopGoodId != other.hasShopGoodId || (hasShopGoodId && !shopGoodId_.Equals(other.shopGoodId_))) return false;
          if (hasCdFinishTime != other.hasCdFinishTime || (hasCdFinishTime && !cdFinishTime_.Equals(other.cdFinishTime_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("shopGoodId", hasShopGoodId, shopGoodId_, writer);
          PrintField("cdFinishTime", hasCdFinishTime, cdFinishTime_, writer);
        }
        public static PeriodicGoodCooldown ParseFrom(pb::ByteString data) {
          // Each ParseFrom overload merges into a fresh Builder and ends with BuildParsed, which
          // checks IsInitialized, so input missing either required field is rejected.
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseDelimitedFrom(global::System.IO.Stream input) {
          // Delimited parsing reads a length prefix first, which lets several messages sit back to
          // back in one stream.
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PeriodicGoodCooldown ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Has no lists to freeze, so it returns the instance unchanged; the Builder's read-only
        /// flag alone keeps a built cooldown from being edited.
        /// </summary>
        private PeriodicGoodCooldown MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PeriodicGoodCooldown prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<PeriodicGoodCooldown, Builder> {
          /// <summary>
          /// When true, result may be shared with a built message or DefaultInstance, and the first
          /// mutation must copy it through PrepareBuilder.
          /// </summary>
          private bool resultIsReadOnly;
          private PeriodicGoodCooldown result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PeriodicGoodCooldown cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Copy-on-write step: the flag is cleared before MergeFrom(original) because MergeFrom
          /// itself calls PrepareBuilder; with the flag still set this would recurse without end.
          /// </summary>
          private PeriodicGoodCooldown PrepareBuilder() {
            if (resultIsReadOnly) {
              PeriodicGoodCooldown original = result;
              result = new PeriodicGoodCooldown();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override PeriodicGoodCooldown MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared safely between the two builders; a mutable one is
          /// copied so edits on the clone do not reach this builder.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override PeriodicGoodCooldown DefaultInstanceForType {
            get { return global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown.DefaultInstance; }
          }
          
          /// <summary>
          /// Marks the result as shared and hands it out without checking required fields; any
          /// later setter on this builder makes a new copy instead of changing the returned
          /// message.
          /// </summary>
          public override PeriodicGoodCooldown BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PeriodicGoodCooldown) {
              return MergeFrom((PeriodicGoodCooldown) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(PeriodicGoodCooldown other) {
            // Reference check against the empty instance skips copying when there is nothing to
            // merge.
            if (other == global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown.DefaultInstance) return this;
            PrepareBuilder();
            // Only fields set on other overwrite this builder's values; fields unset there leave
            // current values in place.
            if (other.HasShopGoodId) {
              ShopGoodId = other.ShopGoodId;
            }
            if (other.HasCdFinishTime) {
              CdFinishTime = other.CdFinishTime;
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
            // ReadTag returns false at end of input; formats that identify fields by name report
            // tag 0 with a field_name, which is mapped back to a numeric tag here.
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_periodicGoodCooldownFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _periodicGoodCooldownFieldTags[field_ordinal];
                else {
                  // A name that is not in the sorted array is handed to ParseUnknownField and the
                  // loop moves to the next tag.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // Tag 0 with no name is never a valid field, so parsing stops with an exception.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message when it is parsed as a group inside an
                  // enclosing message.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  // ReadInt32 fills the value by reference and returns whether a value was read,
                  // which becomes the has-flag.
                  result.hasShopGoodId = input.ReadInt32(ref result.shopGoodId_);
                  break;
                }
                case 16: {
                  result.hasCdFinishTime = input.ReadInt32(ref result.cdFinishTime_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasShopGoodId {
            get { return result.hasShopGoodId; }
          }
          public int ShopGoodId {
            get { return result.ShopGoodId; }
            set { SetShopGoodId(value); }
          }
          /// <summary>
          /// Sets presence and value together after PrepareBuilder, so a message built earlier from
          /// this builder is never altered.
          /// </summary>
          public Builder SetShopGoodId(int value) {
            PrepareBuilder();
            result.hasShopGoodId = true;
            result.shopGoodId_ = value;
            return this;
          }
          /// <summary>
          /// Resets the value to 0 as well as clearing presence, so a cleared field looks like one
          /// never set.
          /// </summary>
          public Builder ClearShopGoodId() {
            PrepareBuilder();
            result.hasShopGoodId = false;
            result.shopGoodId_ = 0;
            return this;
          }
          
          public bool HasCdFinishTime {
            get { return result.hasCdFinishTime; }
          }
          public int CdFinishTime {
            get { return result.CdFinishTime; }
            set { SetCdFinishTime(value); }
          }
          public Builder SetCdFinishTime(int value) {
            PrepareBuilder();
            result.hasCdFinishTime = true;
            result.cdFinishTime_ = value;
            return this;
          }
          public Builder ClearCdFinishTime() {
            PrepareBuilder();
            result.hasCdFinishTime = false;
            result.cdFinishTime_ = 0;
            return this;
          }
        }
        /// <summary>
        /// Reading LocationResponses.Descriptor forces that type's static initialization to run
        /// before this type is first used; the comparison result is discarded.
        /// </summary>
        static PeriodicGoodCooldown() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
      }
      
    }
    #endregion
    
    public const int PeriodicGoodsCooldownsFieldNumber = 1;
    /// <summary>
    /// PopsicleList stays mutable until MakeReadOnly freezes it, which BuildPartial does when the
    /// builder hands out the message.
    /// </summary>
    private pbc::PopsicleList<global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown> periodicGoodsCooldowns_ = new pbc::PopsicleList<global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown>();
    public scg::IList<global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown> PeriodicGoodsCooldownsList {
      get { return periodicGoodsCooldowns_; }
    }
    public int PeriodicGoodsCooldownsCount {
      get { return periodicGoodsCooldowns_.Count; }
    }
    public global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown GetPeriodicGoodsCooldowns(int index) {
      return periodicGoodsCooldowns_[index];
    }
    
    public const int LimitedGoodCountsFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.ServerInteraction.ShopGoodCountEntry> limitedGoodCounts_ = new pbc::PopsicleList<global::Sh.ServerInteraction.ShopGoodCountEntry>();
    public scg::IList<global::Sh.ServerInteraction.ShopGoodCountEntry> LimitedGoodCountsList {
      get { return limitedGoodCounts_; }
    }
    public int LimitedGoodCountsCount {
      get { return limitedGoodCounts_.Count; }
    }
    public global::Sh.ServerInteraction.ShopGoodCountEntry GetLimitedGoodCounts(int index) {
      return limitedGoodCounts_[index];
    }
    
    /// <summary>
    /// No field of ShopEntry is required itself, so it is complete when each listed cooldown and
    /// each count entry is complete; empty lists pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown element in PeriodicGoodsCooldownsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.ServerInteraction.ShopGoodCountEntry element in LimitedGoodCountsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _shopEntryFieldNames;
      // Empty lists write nothing; a non-empty list writes one length-delimited record per element
      // under the same field number.
      if (periodicGoodsCooldowns_.Count > 0) {
        output.WriteMessageArray(1, field_names[1], periodicGoodsCooldowns_);
      }
      if (limitedGoodCounts_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], limitedGoodCounts_);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the framed size of each element; for example, one cooldown with 4 payload bytes costs 1
    /// tag byte, 1 length byte and 4 payload bytes, 6 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown element in PeriodicGoodsCooldownsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.ServerInteraction.ShopGoodCountEntry element in LimitedGoodCountsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// XOR makes the hash independent of element order, while Equals compares the lists in order;
    /// equal messages therefore still hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown i in periodicGoodsCooldowns_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.ServerInteraction.ShopGoodCountEntry i in limitedGoodCounts_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ShopEntry other = obj as ShopEntry;
      if (other == null) return false;
      // Lists must match in length and then element by element in the same order.
      if(periodicGoodsCooldowns_.Count != other.periodicGoodsCooldowns_.Count) return false;
      for (int ix=0; ix < periodicGoodsCooldowns_.Count; ix++)
        if(!periodicGoodsCooldowns_[ix].Equals(other.periodicGoodsCooldowns_[ix])) return false;
      if(limitedGoodCounts_.Count != other.limitedGoodCounts_.Count) return false;
      for (int ix=0; ix < limitedGoodCounts_.Count; ix++)
        if(!limitedGoodCounts_[ix].Equals(other.limitedGoodCounts_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("periodicGoodsCooldowns", periodicGoodsCooldowns_, writer);
      PrintField("limitedGoodCounts", limitedGoodCounts_, writer);
    }
    public static ShopEntry ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ShopEntry ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ShopEntry ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ShopEntry ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ShopEntry ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ShopEntry ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ShopEntry ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ShopEntry ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ShopEntry ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ShopEntry ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezing both lists makes later Add or Set calls on this instance fail, which is what lets
    /// builders share it.
    /// </summary>
    private ShopEntry MakeReadOnly() {
      periodicGoodsCooldowns_.MakeReadOnly();
      limitedGoodCounts_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ShopEntry prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<ShopEntry, Builder> {
      private bool resultIsReadOnly;
      private ShopEntry result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ShopEntry cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Same copy-on-write step as the nested builder: the fresh message gets the original's list
      /// contents through MergeFrom, which sees the flag already cleared.
      /// </summary>
      private ShopEntry PrepareBuilder() {
        if (resultIsReadOnly) {
          ShopEntry original = result;
          result = new ShopEntry();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ShopEntry MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ShopEntry DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.ShopEntry.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the current result after freezing its lists; a later edit on this builder copies
      /// the lists instead of touching the message already returned.
      /// </summary>
      public override ShopEntry BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ShopEntry) {
          return MergeFrom((ShopEntry) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Repeated fields concatenate: other's elements are appended after the existing ones, so
      /// merging the same message twice doubles each list.
      /// </summary>
      public override Builder MergeFrom(ShopEntry other) {
        if (other == global::Sh.ServerInteraction.ShopEntry.DefaultInstance) return this;
        PrepareBuilder();
        if (other.periodicGoodsCooldowns_.Count != 0) {
          result.periodicGoodsCooldowns_.Add(other.periodicGoodsCooldowns_);
        }
        if (other.limitedGoodCounts_.Count != 0) {
          result.limitedGoodCounts_.Add(other.limitedGoodCounts_);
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
          if(tag == 0 && field_name != null) {
            // BinarySearch relies on the names array being sorted ordinally; a hit yields the
            // parallel tag, for example "limitedGoodCounts" gives 18.
            int field_ordinal = global::System.Array.BinarySearch(_shopEntryFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _shopEntryFieldTags[field_ordinal];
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
              // Each tag 10 record is parsed as a cooldown, with DefaultInstance as the prototype,
              // and appended to the list; repeated tags keep adding elements.
              input.ReadMessageArray(tag, field_name, result.periodicGoodsCooldowns_, global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // Tag 18 records become count entries appended in stream order.
              input.ReadMessageArray(tag, field_name, result.limitedGoodCounts_, global::Sh.ServerInteraction.ShopGoodCountEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder first so the caller receives the builder's own mutable list, never
      /// the frozen list of a built message.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown> PeriodicGoodsCooldownsList {
        get { return PrepareBuilder().periodicGoodsCooldowns_; }
      }
      /// <summary>
      /// Reads do not need a private copy, so count and indexed access read result directly without
      /// calling PrepareBuilder.
      /// </summary>
      public int PeriodicGoodsCooldownsCount {
        get { return result.PeriodicGoodsCooldownsCount; }
      }
      public global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown GetPeriodicGoodsCooldowns(int index) {
        return result.GetPeriodicGoodsCooldowns(index);
      }
      /// <summary>
      /// Replaces an existing element; the index must already be within the list, and null is
      /// rejected before the builder is copied.
      /// </summary>
      public Builder SetPeriodicGoodsCooldowns(int index, global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.periodicGoodsCooldowns_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder at once, so later changes to builderForValue do not affect the
      /// stored element.
      /// </summary>
      public Builder SetPeriodicGoodsCooldowns(int index, global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.periodicGoodsCooldowns_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPeriodicGoodsCooldowns(global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.periodicGoodsCooldowns_.Add(value);
        return this;
      }
      public Builder AddPeriodicGoodsCooldowns(global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.periodicGoodsCooldowns_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every item of values in enumeration order after the current elements.
      /// </summary>
      public Builder AddRangePeriodicGoodsCooldowns(scg::IEnumerable<global::Sh.ServerInteraction.ShopEntry.Types.PeriodicGoodCooldown> values) {
        PrepareBuilder();
        result.periodicGoodsCooldowns_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy of the list; messages built earlier keep their elements.
      /// </summary>
      public Builder ClearPeriodicGoodsCooldowns() {
        PrepareBuilder();
        result.periodicGoodsCooldowns_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.ServerInteraction.ShopGoodCountEntry> LimitedGoodCountsList {
        get { return PrepareBuilder().limitedGoodCounts_; }
      }
      public int LimitedGoodCountsCount {
        get { return result.LimitedGoodCountsCount; }
      }
      public global::Sh.ServerInteraction.ShopGoodCountEntry GetLimitedGoodCounts(int index) {
        return result.GetLimitedGoodCounts(index);
      }
      public Builder SetLimitedGoodCounts(int index, global::Sh.ServerInteraction.ShopGoodCountEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.limitedGoodCounts_[index] = value;
        return this;
      }
      public Builder SetLimitedGoodCounts(int index, global::Sh.ServerInteraction.ShopGoodCountEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.limitedGoodCounts_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLimitedGoodCounts(global::Sh.ServerInteraction.ShopGoodCountEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.limitedGoodCounts_.Add(value);
        return this;
      }
      public Builder AddLimitedGoodCounts(global::Sh.ServerInteraction.ShopGoodCountEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.limitedGoodCounts_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeLimitedGoodCounts(scg::IEnumerable<global::Sh.ServerInteraction.ShopGoodCountEntry> values) {
        PrepareBuilder();
        result.limitedGoodCounts_.Add(values);
        return this;
      }
      public Builder ClearLimitedGoodCounts() {
        PrepareBuilder();
        result.limitedGoodCounts_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Forces LocationResponses' static initialization the same way the nested type's static
    /// constructor does.
    /// </summary>
    static ShopEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
  }
  
}
