/*
 * Holds a message with a required integer id, a required nested CounterInfo event and a list of
 * integer unit ids, and converts it to and from the protocol buffer wire format. A built message
 * cannot be changed; every change goes through the nested Builder. The Builder shares a read-only
 * instance until its first edit, then copies it into a private one. Parsing runs bytes through
 * Builder.MergeFrom, which fills the builder's instance field by field, and BuildParsed then
 * returns it. Writing emits the three fields in field-number order and caches the computed byte
 * size on the instance.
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
  public sealed class AddUnitsEvent : pb::GeneratedMessageLite<AddUnitsEvent, AddUnitsEvent.Builder> {
    /// <summary>
    /// Shared empty instance, frozen when the type loads. New builders start from it, and MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly AddUnitsEvent defaultInstance = new AddUnitsEvent().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so MergeFrom can binary-search a field name; the tag array below
    /// is parallel, so event maps to 18, id to 8 and unitIds to 24.
    /// </summary>
    private static readonly string[] _addUnitsEventFieldNames = new string[] { "event", "id", "unitIds" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type: id is (1&lt;&lt;3)|0
    /// = 8, event is (2&lt;&lt;3)|2 = 18 for length-delimited, and unitIds is (3&lt;&lt;3)|0 = 24.
    /// </summary>
    private static readonly uint[] _addUnitsEventFieldTags = new uint[] { 18, 8, 24 };
    
    static AddUnitsEvent() {
      // Reading a static member of UnitSettings forces its type initializer to run before this
      // class is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private AddUnitsEvent() {}
    
    public static AddUnitsEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AddUnitsEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override AddUnitsEvent ThisMessage {
      get { return this; }
    }
    
    public const int IdFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value because 0 is a valid id and cannot mark
    /// absence.
    /// </summary>
    private bool hasId;
    private int id_;
    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
    }
    
    public const int EventFieldNumber = 2;
    private bool hasEvent;
    private global::Sh.Settings.CounterInfo event_;
    public bool HasEvent {
      get { return hasEvent; }
    }
    public global::Sh.Settings.CounterInfo Event {
      // Never returns null: when the event is unset or cleared, callers get the shared empty
      // CounterInfo, so use HasEvent to tell absence from an empty value.
      get { return event_ ?? global::Sh.Settings.CounterInfo.DefaultInstance; }
    }
    
    public const int UnitIdsFieldNumber = 3;
    private pbc::PopsicleList<int> unitIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> UnitIdsList {
      // Wrapped read-only, so callers of a built message cannot edit the list in place.
      get { return pbc::Lists.AsReadOnly(unitIds_); }
    }
    public int UnitIdsCount {
      get { return unitIds_.Count; }
    }
    public int GetUnitIds(int index) {
      return unitIds_[index];
    }
    
    public override bool IsInitialized {
      get {
        // Id and event must both be present, and the nested event must pass its own check; the
        // unit id list may be empty.
        if (!hasId) return false;
        if (!hasEvent) return false;
        if (!Event.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Names are indexed by their alphabetical slot, not by field number, so id uses slot 1 and
      // event slot 0.
      string[] field_names = _addUnitsEventFieldNames;
      if (hasId) {
        output.WriteInt32(1, field_names[1], Id);
      }
      if (hasEvent) {
        output.WriteMessage(2, field_names[0], Event);
      }
      // An empty list writes no bytes at all, not even a tag.
      if (unitIds_.Count > 0) {
        output.WriteInt32Array(3, field_names[2], unitIds_);
      }
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; any real size is zero or more.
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
      if (hasId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (hasEvent) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Event);
      }
      {
        int dataSize = 0;
        // Each id is written unpacked with its own one-byte tag 24, so the size adds one byte per
        // element on top of the varint bytes. For example, ids [1, 300] give 1 + 2 data bytes plus
        // 2 tag bytes, 5 bytes in all.
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += unitIds_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // XOR makes the hash independent of the order of the unit ids, so messages that Equals
      // accepts, which compares them in order, still hash alike.
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= id_.GetHashCode();
      if (hasEvent) hash ^= event_.GetHashCode();
      foreach(int i in unitIds_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      AddUnitsEvent other = obj as AddUnitsEvent;
      if (other == null) return false;
      // Presence must match before values are compared, so a set id of 0 differs from an unset
      // one.
      if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
      if (hasEvent != other.hasEvent || (hasEvent && !event_.Equals(other.event_))) return false;
      if(unitIds_.Count != other.unitIds_.Count) return false;
      for (int ix=0; ix < unitIds_.Count; ix++)
        if(!unitIds_[ix].Equals(other.unitIds_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("id", hasId, id_, writer);
      PrintField("event", hasEvent, event_, writer);
      PrintField("unitIds", unitIds_, writer);
    }
    #region MergeFrom(pb::IMessageLite other) methods are placed here to workaround CS1061
    /// <summary>
    /// Each overload starts a fresh builder, merges the input into it and finishes with
    /// BuildParsed; the ExtensionRegistry variants pass the registry down to nested parsing.
    /// </summary>
    public static AddUnitsEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// sit back to back in one stream.
    /// </summary>
    public static AddUnitsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }

    public static AddUnitsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AddUnitsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    /// <summary>
    /// Freezes the unit id list; runs once for the static default and again each time a builder
    /// hands out its result.
    /// </summary>
    private AddUnitsEvent MakeReadOnly() {
      unitIds_.MakeReadOnly();
      
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first edit, so this call copies nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(AddUnitsEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<AddUnitsEvent, Builder> {
      /// <summary>
      /// True while result may be shared with the default or a built message; any edit must copy it
      /// first.
      /// </summary>
      private bool resultIsReadOnly;
      private AddUnitsEvent result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(AddUnitsEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) because that merge calls back here, and with the flag still set it
      /// would copy again without end. Merging the default returns at once, which leaves a fresh
      /// empty message.
      /// </summary>
      private AddUnitsEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          AddUnitsEvent original = result;
          result = new AddUnitsEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        // Reads result without copying, so the check does not force an allocation.
        get { return result.IsInitialized; }
      }
      
      protected override AddUnitsEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all edits by pointing back at the shared default instead of resetting fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared read-only result is handed over as is; a private one is copied so the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override AddUnitsEvent DefaultInstanceForType {
        get { return global::Sh.Settings.AddUnitsEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result as shared again and freezes its list, so a later edit on this builder
      /// copies first and does not change the message just returned. No required-field check runs
      /// here.
      /// </summary>
      public override AddUnitsEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is AddUnitsEvent) {
          return MergeFrom((AddUnitsEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(AddUnitsEvent other) {
        if (other == global::Sh.Settings.AddUnitsEvent.DefaultInstance) return this;
        PrepareBuilder();
        // The id is overwritten and the event is merged field by field through MergeEvent. Unit
        // ids are appended: merging [3] into a builder holding [1, 2] gives [1, 2, 3].
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasEvent) {
          MergeEvent(other.Event);
        }
        if (other.unitIds_.Count != 0) {
          result.unitIds_.Add(other.unitIds_);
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
        // Reads until ReadTag reports no more input; an end-group tag stops the loop early when
        // this message is embedded as a group.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identifies fields by name. The name
          // is mapped to its tag through the sorted arrays, and names that are not found are
          // skipped as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_addUnitsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _addUnitsEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real zero tag is never valid on the wire.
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
              // ReadInt32 fills id_ by ref, and its return value becomes the presence flag.
              result.hasId = input.ReadInt32(ref result.id_);
              break;
            }
            case 18: {
              // If an event was already read, the new bytes are merged over it instead of
              // replacing it, so a field that appears twice on the wire is combined.
              global::Sh.Settings.CounterInfo.Builder subBuilder = global::Sh.Settings.CounterInfo.CreateBuilder();
              if (result.hasEvent) {
                subBuilder.MergeFrom(Event);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Event = subBuilder.BuildPartial();
              break;
            }
            // Accepts both unpacked ids (tag 24, one varint each) and the packed form (tag 26,
            // (3<<3)|2, one length-delimited run); both forms append to the same list.
            case 24:
            case 26: {
              input.ReadInt32Array(tag, field_name, result.unitIds_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasId {
        get { return result.hasId; }
      }
      public int Id {
        get { return result.Id; }
        set { SetId(value); }
      }
      public Builder SetId(int value) {
        PrepareBuilder();
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      public Builder ClearId() {
        PrepareBuilder();
        result.hasId = false;
        // Also resets the value, so Id reads 0 after clearing.
        result.id_ = 0;
        return this;
      }
      
      public bool HasEvent {
        get { return result.hasEvent; }
      }
      public global::Sh.Settings.CounterInfo Event {
        get { return result.Event; }
        set { SetEvent(value); }
      }
      public Builder SetEvent(global::Sh.Settings.CounterInfo value) {
        // Null is rejected here; use ClearEvent to remove the event.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEvent = true;
        result.event_ = value;
        return this;
      }
      public Builder SetEvent(global::Sh.Settings.CounterInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEvent = true;
        result.event_ = builderForValue.Build();
        return this;
      }
      public Builder MergeEvent(global::Sh.Settings.CounterInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When a real event is already set, the two are merged field by field; when none is set,
        // or it is the shared empty one, the new value is stored as is.
        if (result.hasEvent &&
            result.event_ != global::Sh.Settings.CounterInfo.DefaultInstance) {
            result.event_ = global::Sh.Settings.CounterInfo.CreateBuilder(result.event_).MergeFrom(value).BuildPartial();
        } else {
          result.event_ = value;
        }
        result.hasEvent = true;
        return this;
      }
      public Builder ClearEvent() {
        PrepareBuilder();
        result.hasEvent = false;
        // Stored as null, but the Event getter still returns the empty default.
        result.event_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<int> UnitIdsList {
        // Copies first and returns the live list, so changes made through it go straight into the
        // builder's message.
        get { return PrepareBuilder().unitIds_; }
      }
      public int UnitIdsCount {
        get { return result.UnitIdsCount; }
      }
      public int GetUnitIds(int index) {
        return result.GetUnitIds(index);
      }
      public Builder SetUnitIds(int index, int value) {
        PrepareBuilder();
        result.unitIds_[index] = value;
        return this;
      }
      public Builder AddUnitIds(int value) {
        PrepareBuilder();
        result.unitIds_.Add(value);
        return this;
      }
      public Builder AddRangeUnitIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.unitIds_.Add(values);
        return this;
      }
      public Builder ClearUnitIds() {
        PrepareBuilder();
        result.unitIds_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
