/*
 * Defines an immutable message with an integer location id, an integer level, a nested
 * LocationDescription and a repeated list of DefenceObject entries, plus a mutable Builder that
 * produces it. Reading goes through the Builder: a ParseFrom overload creates a builder, MergeFrom
 * consumes tag-prefixed fields from the input, and BuildParsed returns the frozen message. The
 * Builder works copy-on-write: it shares a frozen instance until the first mutation, then copies
 * it into a private instance that BuildPartial freezes again. Serialization writes only fields
 * whose has-flag is set, and the encoded size is computed once and cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Each scalar and nested field is paired with a has-flag, so "never set" is told apart from "set
  /// to the default value"; the repeated field uses emptiness instead.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FakeLocation : Google.ProtocolBuffers.GeneratedMessageLite<FakeLocation, FakeLocation.Builder> {
    /// <summary>
    /// Protobuf field numbers; together with the wire type they give the tags 8, 16, 26 and 34
    /// matched in the parser.
    /// </summary>
    public const int LocationIdFieldNumber = 1;
    private bool hasLocationId;
    private int locationId_;
    public const int LevelFieldNumber = 2;
    private bool hasLevel;
    private int level_;
    public const int LocationFieldNumber = 3;
    private bool hasLocation;
    private global::Sh.Settings.LocationDescription location_;
    public const int DefenceObjectsFieldNumber = 4;
    /// <summary>
    /// Starts mutable so a builder can fill it in place; MakeReadOnly freezes it once the message
    /// is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.ServerInteraction.DefenceObject> defenceObjects_ = new pbc::PopsicleList<global::Sh.ServerInteraction.DefenceObject>();
    /// <summary>
    /// -1 means the size has not been computed yet; CalcSerializedSize replaces it with the real
    /// byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Private so instances only come from DefaultInstance or a Builder.
    /// </summary>
    private FakeLocation() { }
    
    /// <summary>
    /// Shared empty message with its list already frozen; builders start from it and MergeFrom
    /// skips it by reference.
    /// </summary>
    private static readonly FakeLocation defaultInstance = new FakeLocation().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order, because the parser binary-searches it, and index-aligned
    /// with _fakeLocationFieldTags: "defenceObjects" pairs with 34, "level" with 16, "location"
    /// with 26, "locationId" with 8.
    /// </summary>
    private static readonly string[] _fakeLocationFieldNames = new string[] { "defenceObjects", "level", "location", "locationId" };
    private static readonly uint[] _fakeLocationFieldTags = new uint[] { 34, 16, 26, 8 };
    /// <summary>
    /// Reading the descriptor property runs the static initialization of the PvpSettings class
    /// before this type is used; the comparison result itself is discarded.
    /// </summary>
    static FakeLocation() {
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }
    
    public static FakeLocation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FakeLocation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override FakeLocation ThisMessage {
      get { return this; }
    }
    
    public bool HasLocationId {
      get { return hasLocationId; }
    }
    public int LocationId {
      get { return locationId_; }
    }
    
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
    }
    
    public bool HasLocation {
      get { return hasLocation; }
    }
    public global::Sh.Settings.LocationDescription Location {
      // When no location was set, the shared empty LocationDescription is returned instead of
      // null, so callers can read it without a null check.
      get { return location_ ?? global::Sh.Settings.LocationDescription.DefaultInstance; }
    }
    
    public scg::IList<global::Sh.ServerInteraction.DefenceObject> DefenceObjectsList {
      get { return defenceObjects_; }
    }
    public int DefenceObjectsCount {
      get { return defenceObjects_.Count; }
    }
    public global::Sh.ServerInteraction.DefenceObject GetDefenceObjects(int index) {
      return defenceObjects_[index];
    }
    
    /// <summary>
    /// Fields 1 to 3 are required, and the nested location and every list element must themselves
    /// be initialized; one failure anywhere makes the whole message uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasLocationId) return false;
        if (!hasLevel) return false;
        if (!hasLocation) return false;
        if (!Location.IsInitialized) return false;
        foreach (global::Sh.ServerInteraction.DefenceObject element in DefenceObjectsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Field names are looked up by index in the sorted name array, so field 1 uses index 3, field
    /// 2 index 1, field 3 index 2 and field 4 index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _fakeLocationFieldNames;
      if (hasLocationId) {
        output.WriteInt32(1, field_names[3], LocationId);
      }
      if (hasLevel) {
        output.WriteInt32(2, field_names[1], Level);
      }
      if (hasLocation) {
        output.WriteMessage(3, field_names[2], Location);
      }
      // An empty list writes nothing, matching how unset scalars are skipped.
      if (defenceObjects_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], defenceObjects_);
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
    /// Adds the tag-plus-value size of each present field and of each list element; for example a
    /// message with only locationId 5 costs 2 bytes, one for tag 8 and one for the varint 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasLocationId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, LocationId);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
      }
      if (hasLocation) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Location);
      }
      foreach (global::Sh.ServerInteraction.DefenceObject element in DefenceObjectsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// XOR mixing makes the list's contribution independent of element order, while Equals compares
    /// the list in order.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasLocationId) hash ^= locationId_.GetHashCode();
      if (hasLevel) hash ^= level_.GetHashCode();
      if (hasLocation) hash ^= location_.GetHashCode();
      foreach(global::Sh.ServerInteraction.DefenceObject i in defenceObjects_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when every has-flag matches, every set value matches, and the
    /// lists have the same length with equal elements at each position.
    /// </summary>
    public override bool Equals(object obj) {
      FakeLocation other = obj as FakeLocation;
      if (other == null) return false;
      if (hasLocationId != other.hasLocationId || (hasLocationId && !locationId_.Equals(other.locationId_))) return false;
      if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
      if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_))) return false;
      if(defenceObjects_.Count != other.defenceObjects_.Count) return false;
      for(int ix=0; ix < defenceObjects_.Count; ix++)
        if(!defenceObjects_[ix].Equals(other.defenceObjects_[ix])) return false;
      
      return true;
    }
    
    /// <summary>
    /// Prints each field under its schema name; the has-flag lets the printer skip fields that are
    /// absent.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("locationId", hasLocationId, locationId_, writer);
      PrintField("level", hasLevel, level_, writer);
      PrintField("location", hasLocation, location_, writer);
      PrintField("defenceObjects", defenceObjects_, writer);
    }
    
    /// <summary>
    /// Each overload starts a fresh builder, merges the input into it and builds; the overloads
    /// differ only in input source and whether an extension registry is passed.
    /// </summary>
    public static FakeLocation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static FakeLocation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FakeLocation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static FakeLocation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FakeLocation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static FakeLocation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can be read one after another from the same
    /// stream.
    /// </summary>
    public static FakeLocation ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static FakeLocation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FakeLocation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static FakeLocation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance; the scalar fields need no freezing
    /// because the message has no setters.
    /// </summary>
    private FakeLocation MakeReadOnly() {
      defenceObjects_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this frozen message until its first change triggers a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FakeLocation prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result is either a shared frozen message (resultIsReadOnly true) or a
    /// private instance that only this builder mutates.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<FakeLocation, Builder> {
      private bool resultIsReadOnly;
      private FakeLocation result;
      
      /// <summary>
      /// Starts from the shared default; nothing is allocated until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FakeLocation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// On the first mutation, copies the frozen message into a new private instance. The flag is
      /// cleared before MergeFrom because MergeFrom itself calls PrepareBuilder; with the flag
      /// still set, that inner call would copy again and recurse without end.
      /// </summary>
      private FakeLocation PrepareBuilder() {
        if (resultIsReadOnly) {
          FakeLocation original = result;
          result = new FakeLocation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Checks the message as currently held, so it can be read at any point during building.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override global::Sh.Settings.FakeLocation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the private copy and returns to the shared default; nothing is copied until the next
      /// mutation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by the clone; a mutable one is copied, so later changes to
      /// either builder do not leak into the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override global::Sh.Settings.FakeLocation DefaultInstanceForType {
        get { return global::Sh.Settings.FakeLocation.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private instance and hands it out without checking required fields; any later
      /// mutation on this builder starts a fresh copy instead of changing the returned message.
      /// </summary>
      public override global::Sh.Settings.FakeLocation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type fall through to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is FakeLocation) {
          return MergeFrom((FakeLocation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalars overwrite, a set location is merged field by field through MergeLocation, and
      /// list elements are appended after the existing ones rather than replacing them.
      /// </summary>
      public override Builder MergeFrom(FakeLocation other) {
        // Merging the shared empty message would change nothing, so it returns before
        // PrepareBuilder forces a copy.
        if (other == global::Sh.Settings.FakeLocation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLocationId) {
          LocationId = other.LocationId;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasLocation) {
          MergeLocation(other.Location);
        }
        if (other.defenceObjects_.Count != 0) {
          result.defenceObjects_.Add(other.defenceObjects_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports end of input, or until an end-group tag ends a nested
      /// group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that identifies fields by name; the name
          // is mapped to its binary tag through the parallel arrays, and names not found are kept
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fakeLocationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fakeLocationFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is never valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group, so control returns to the caller that
              // opened it; other unrecognised tags are stored as unknown fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 writes the value through the ref and its result becomes the has-flag.
              result.hasLocationId = input.ReadInt32(ref result.locationId_);
              break;
            }
            case 16: {
              result.hasLevel = input.ReadInt32(ref result.level_);
              break;
            }
            // If the location appears more than once in the input, later occurrences merge into
            // the earlier one instead of replacing it.
            case 26: {
              global::Sh.Settings.LocationDescription.Builder subBuilder = global::Sh.Settings.LocationDescription.CreateBuilder();
              if (result.hasLocation) {
                subBuilder.MergeFrom(Location);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Location property goes through SetLocation, which also sets
              // hasLocation.
              Location = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Each tag-34 occurrence appends its element or elements to the existing list.
              input.ReadMessageArray(tag, field_name, result.defenceObjects_, global::Sh.ServerInteraction.DefenceObject.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasLocationId {
        get { return result.hasLocationId; }
      }
      public int LocationId {
        get { return result.LocationId; }
        set { SetLocationId(value); }
      }
      /// <summary>
      /// Every setter calls PrepareBuilder first so the shared frozen message is never modified.
      /// </summary>
      public Builder SetLocationId(int value) {
        PrepareBuilder();
        result.hasLocationId = true;
        result.locationId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the stored value, so the field reads as 0 and is no longer
      /// serialized.
      /// </summary>
      public Builder ClearLocationId() {
        PrepareBuilder();
        result.hasLocationId = false;
        result.locationId_ = 0;
        return this;
      }
      
      public bool HasLevel {
        get { return result.hasLevel; }
      }
      public int Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      public Builder SetLevel(int value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }
      
      public bool HasLocation {
        get { return result.hasLocation; }
      }
      public global::Sh.Settings.LocationDescription Location {
        get { return result.Location; }
        set { SetLocation(value); }
      }
      /// <summary>
      /// Null is rejected here; an absent location is expressed with ClearLocation instead.
      /// </summary>
      public Builder SetLocation(global::Sh.Settings.LocationDescription value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLocation = true;
        result.location_ = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder right away, so later changes to builderForValue do not affect
      /// this message.
      /// </summary>
      public Builder SetLocation(global::Sh.Settings.LocationDescription.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLocation = true;
        result.location_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Replaces the location outright when none is set or it is the shared empty instance;
      /// otherwise builds a merged copy, leaving the stored LocationDescription itself unchanged.
      /// </summary>
      public Builder MergeLocation(global::Sh.Settings.LocationDescription value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLocation &&
            result.location_ != global::Sh.Settings.LocationDescription.DefaultInstance) {
          result.location_ = global::Sh.Settings.LocationDescription.CreateBuilder(result.location_).MergeFrom(value).BuildPartial();
        } else {
          result.location_ = value;
        }
        result.hasLocation = true;
        return this;
      }
      /// <summary>
      /// Stores null; the Location getters then return the empty default.
      /// </summary>
      public Builder ClearLocation() {
        PrepareBuilder();
        result.hasLocation = false;
        result.location_ = null;
        return this;
      }
      
      /// <summary>
      /// Forces the private copy first, so the returned list is the mutable one and direct edits to
      /// it change this builder.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.ServerInteraction.DefenceObject> DefenceObjectsList {
        get { return PrepareBuilder().defenceObjects_; }
      }
      public int DefenceObjectsCount {
        get { return result.DefenceObjectsCount; }
      }
      public global::Sh.ServerInteraction.DefenceObject GetDefenceObjects(int index) {
        return result.GetDefenceObjects(index);
      }
      /// <summary>
      /// The index must already exist; this replaces an element and does not grow the list.
      /// </summary>
      public Builder SetDefenceObjects(int index, global::Sh.ServerInteraction.DefenceObject value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.defenceObjects_[index] = value;
        return this;
      }
      public Builder SetDefenceObjects(int index, global::Sh.ServerInteraction.DefenceObject.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.defenceObjects_[index] =  builderForValue.Build();
        return this;
      }
      public Builder AddDefenceObjects(global::Sh.ServerInteraction.DefenceObject value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.defenceObjects_.Add(value);
        return this;
      }
      public Builder AddDefenceObjects(global::Sh.ServerInteraction.DefenceObject.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.defenceObjects_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDefenceObjects(scg::IEnumerable<global::Sh.ServerInteraction.DefenceObject> values) {
        PrepareBuilder();
        result.defenceObjects_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; messages built earlier keep their frozen lists.
      /// </summary>
      public Builder ClearDefenceObjects() {
        PrepareBuilder();
        result.defenceObjects_.Clear();
        return this;
      }
    }
  }
  
}
