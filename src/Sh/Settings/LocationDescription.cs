/*
 * Holds one location's setup as an immutable protocol buffer message: a required resources
 * message, optional worker count and happiness integers, and four repeated lists of rooms,
 * obstacles, start items and start units. Instances are normally produced by the nested Builder,
 * which edits a private copy and freezes it on build, or by the static ParseFrom methods, which
 * run a fresh Builder over bytes, a stream or a coded input stream. WriteTo and CalcSerializedSize
 * walk the fields in the same field-number order. The serialized size is cached after its first
 * computation, so a message must not change once it has been measured.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  /// <summary>
  /// Read-only message type; every field is set through Builder, and Equals, GetHashCode and the
  /// serialized form all compare or emit fields in field-number order 1 to 7.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LocationDescription : pb::GeneratedMessageLite<LocationDescription, LocationDescription.Builder> {
    /// <summary>
    /// Shared empty message whose lists are frozen at once, so it can be handed out as the default
    /// for any unset reference without being changed.
    /// </summary>
    private static readonly LocationDescription defaultInstance = new LocationDescription().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order because MergeFrom looks names up with Array.BinarySearch;
    /// each name's index must match the tag at the same index in _locationDescriptionFieldTags.
    /// </summary>
    private static readonly string[] _locationDescriptionFieldNames = new string[] { "happiness", "items", "obstacles", "resources", "rooms", "units", "workersCount" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type: "happiness" is field
    /// 7 as a varint, 7*8+0 = 56, and "items" is field 5 length-delimited, 5*8+2 = 42.
    /// </summary>
    private static readonly uint[] _locationDescriptionFieldTags = new uint[] { 56, 42, 34, 10, 26, 50, 16 };
    
    /// <summary>
    /// Reading DefaultLocation.Descriptor makes the runtime run that type's static initializer
    /// before this type is used; the comparison result itself is discarded.
    /// </summary>
    static LocationDescription() {
      object.ReferenceEquals(global::Sh.Settings.DefaultLocation.Descriptor, null);
    }
    
    /// <summary>
    /// Private so that outside code gets instances only through DefaultInstance, Builder or
    /// ParseFrom.
    /// </summary>
    private LocationDescription() { }
    
    public static LocationDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LocationDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override LocationDescription ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Each singular field pairs a has-flag with its value, so an explicit 0 can be told apart from
    /// an unset field; only the flag decides whether the field is written, hashed or compared.
    /// </summary>
    public const int ResourcesFieldNumber = 1;
    private bool hasResources;
    private global::Sh.Settings.Resources resources_;
    public bool HasResources {
      get { return hasResources; }
    }
    public global::Sh.Settings.Resources Resources {
      // Falls back to the shared empty Resources when none is set, so readers never see null even
      // when HasResources is false.
      get { return resources_ ?? global::Sh.Settings.Resources.DefaultInstance; }
    }
    
    public const int WorkersCountFieldNumber = 2;
    private bool hasWorkersCount;
    private int workersCount_;
    public bool HasWorkersCount {
      get { return hasWorkersCount; }
    }
    public int WorkersCount {
      get { return workersCount_; }
    }
    
    public const int RoomsFieldNumber = 3;
    /// <summary>
    /// Repeated fields start as empty mutable lists and are frozen by MakeReadOnly when the message
    /// is built; after that the list returned by RoomsList rejects changes.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.RoomDefinition> rooms_ = new pbc::PopsicleList<global::Sh.Settings.RoomDefinition>();
    public scg::IList<global::Sh.Settings.RoomDefinition> RoomsList {
      get { return rooms_; }
    }
    public int RoomsCount {
      get { return rooms_.Count; }
    }
    public global::Sh.Settings.RoomDefinition GetRooms(int index) {
      return rooms_[index];
    }
    
    public const int ObstaclesFieldNumber = 4;
    private pbc::PopsicleList<global::Sh.Settings.ObstacleDefinition> obstacles_ = new pbc::PopsicleList<global::Sh.Settings.ObstacleDefinition>();
    public scg::IList<global::Sh.Settings.ObstacleDefinition> ObstaclesList {
      get { return obstacles_; }
    }
    public int ObstaclesCount {
      get { return obstacles_.Count; }
    }
    public global::Sh.Settings.ObstacleDefinition GetObstacles(int index) {
      return obstacles_[index];
    }
    
    public const int ItemsFieldNumber = 5;
    private pbc::PopsicleList<global::Sh.Settings.StartItem> items_ = new pbc::PopsicleList<global::Sh.Settings.StartItem>();
    public scg::IList<global::Sh.Settings.StartItem> ItemsList {
      get { return items_; }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public global::Sh.Settings.StartItem GetItems(int index) {
      return items_[index];
    }
    
    public const int UnitsFieldNumber = 6;
    private pbc::PopsicleList<global::Sh.Settings.StartUnit> units_ = new pbc::PopsicleList<global::Sh.Settings.StartUnit>();
    public scg::IList<global::Sh.Settings.StartUnit> UnitsList {
      get { return units_; }
    }
    public int UnitsCount {
      get { return units_.Count; }
    }
    public global::Sh.Settings.StartUnit GetUnits(int index) {
      return units_[index];
    }
    
    public const int HappinessFieldNumber = 7;
    private bool hasHappiness;
    private int happiness_;
    public bool HasHappiness {
      get { return hasHappiness; }
    }
    public int Happiness {
      get { return happiness_; }
    }
    
    /// <summary>
    /// Resources is the only field that must be present; beyond that, every nested message in each
    /// of the four lists must itself report initialized. An empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResources) return false;
        if (!Resources.IsInitialized) return false;
        foreach (global::Sh.Settings.RoomDefinition element in RoomsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.ObstacleDefinition element in ObstaclesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.StartItem element in ItemsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.StartUnit element in UnitsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, each with its tag number and its text
    /// name for writers that use names; unset singular fields and empty lists are left out
    /// entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _locationDescriptionFieldNames;
      if (hasResources) {
        // field_names follows the alphabetical order of the name table, not field-number order, so
        // index 3 is "resources", 6 is "workersCount", 4 is "rooms", and so on.
        output.WriteMessage(1, field_names[3], Resources);
      }
      if (hasWorkersCount) {
        output.WriteInt32(2, field_names[6], WorkersCount);
      }
      // A repeated field is written only when it holds at least one element, which matches
      // CalcSerializedSize adding nothing for an empty list.
      if (rooms_.Count > 0) {
        output.WriteMessageArray(3, field_names[4], rooms_);
      }
      if (obstacles_.Count > 0) {
        output.WriteMessageArray(4, field_names[2], obstacles_);
      }
      if (items_.Count > 0) {
        output.WriteMessageArray(5, field_names[1], items_);
      }
      if (units_.Count > 0) {
        output.WriteMessageArray(6, field_names[5], units_);
      }
      if (hasHappiness) {
        output.WriteInt32(7, field_names[0], Happiness);
      }
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; any real size is zero or more, so the sentinel cannot clash
    /// with a computed result.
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
    /// Adds the encoded size of each present field, using the same presence rules as WriteTo, then
    /// stores the total so later calls return it without recomputing. An empty message sums to 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasResources) {
        // The size of a nested message includes its tag and its length prefix as well as its body.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Resources);
      }
      if (hasWorkersCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, WorkersCount);
      }
      foreach (global::Sh.Settings.RoomDefinition element in RoomsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::Sh.Settings.ObstacleDefinition element in ObstaclesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::Sh.Settings.StartItem element in ItemsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::Sh.Settings.StartUnit element in UnitsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (hasHappiness) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Happiness);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each present field and each list element, so the
    /// order of elements inside a list does not change the hash, while messages that are equal
    /// under Equals still hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResources) hash ^= resources_.GetHashCode();
      if (hasWorkersCount) hash ^= workersCount_.GetHashCode();
      foreach (global::Sh.Settings.RoomDefinition i in rooms_)
        hash ^= i.GetHashCode();
      foreach (global::Sh.Settings.ObstacleDefinition i in obstacles_)
        hash ^= i.GetHashCode();
      foreach (global::Sh.Settings.StartItem i in items_)
        hash ^= i.GetHashCode();
      foreach (global::Sh.Settings.StartUnit i in units_)
        hash ^= i.GetHashCode();
      if (hasHappiness) hash ^= happiness_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when each singular field agrees on presence and, if present, on
    /// value, and each list has the same length and equal elements at every index.
    /// </summary>
    public override bool Equals(object obj) {
      LocationDescription other = obj as LocationDescription;
      if (other == null) return false;
      if (hasResources != other.hasResources || (hasResources && !resources_.Equals(other.resources_))) return false;
      if (hasWorkersCount != other.hasWorkersCount || (hasWorkersCount && !workersCount_.Equals(other.workersCount_))) return false;
      // List comparison is order-sensitive: rooms [A, B] and [B, A] are unequal, although
      // GetHashCode gives both the same hash.
      if (rooms_.Count != other.rooms_.Count) return false;
      for (int ix = 0; ix < rooms_.Count; ix++)
        if (!rooms_[ix].Equals(other.rooms_[ix])) {
          return false;
        }
      if (obstacles_.Count != other.obstacles_.Count) return false;
      for (int ix = 0; ix < obstacles_.Count; ix++)
        if (!obstacles_[ix].Equals(other.obstacles_[ix])) {
          return false;
        }
      if (items_.Count != other.items_.Count) return false;
      for (int ix = 0; ix < items_.Count; ix++)
        if (!items_[ix].Equals(other.items_[ix])) {
          return false;
        }
      if (units_.Count != other.units_.Count) return false;
      for (int ix = 0; ix < units_.Count; ix++)
        if (!units_[ix].Equals(other.units_[ix])) {
          return false;
        }
      if (hasHappiness != other.hasHappiness || (hasHappiness && !happiness_.Equals(other.happiness_))) return false;
      return true;
    }
    
    /// <summary>
    /// Prints fields in field-number order under their text names; the has-flag overloads skip
    /// unset singular fields.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("resources", hasResources, resources_, writer);
      PrintField("workersCount", hasWorkersCount, workersCount_, writer);
      PrintField("rooms", rooms_, writer);
      PrintField("obstacles", obstacles_, writer);
      PrintField("items", items_, writer);
      PrintField("units", units_, writer);
      PrintField("happiness", hasHappiness, happiness_, writer);
    }
    
    #region MessageLite methods
    /// <summary>
    /// Each overload creates an empty Builder, merges the whole input into it and builds the
    /// result; the overloads that take an ExtensionRegistry pass it on to nested parsing.
    /// </summary>
    public static LocationDescription ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LocationDescription ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LocationDescription ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LocationDescription ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LocationDescription ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LocationDescription ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message from the stream instead of consuming the stream to its
    /// end.
    /// </summary>
    public static LocationDescription ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static LocationDescription ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static LocationDescription ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LocationDescription ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the four lists in place and returns the same instance; singular fields need no
    /// freezing because nothing outside the Builder can assign them.
    /// </summary>
    private LocationDescription MakeReadOnly() {
      rooms_.MakeReadOnly();
      obstacles_.MakeReadOnly();
      items_.MakeReadOnly();
      units_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype until its first change, at which point PrepareBuilder
    /// copies the prototype's fields.
    /// </summary>
    public static Builder CreateBuilder(LocationDescription prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result stays shared and read-only until a change is made, then
    /// PrepareBuilder swaps in a private copy that is edited in place until BuildPartial freezes it
    /// again.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<LocationDescription, Builder> {
      
      /// <summary>
      /// resultIsReadOnly is true while result is shared, whether it is DefaultInstance, a
      /// prototype or a message already built; every mutator calls PrepareBuilder first to honor
      /// this.
      /// </summary>
      private bool resultIsReadOnly;
      private LocationDescription result;
      
      /// <summary>
      /// Starts from the shared empty message, so building with no changes returns DefaultInstance
      /// itself.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(LocationDescription cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// On the first change, copies the shared message into a fresh instance through MergeFrom and
      /// clears the flag, so a message already returned by BuildPartial is never altered. The flag
      /// is cleared before MergeFrom because MergeFrom calls PrepareBuilder again, and the copy
      /// must not repeat.
      /// </summary>
      private LocationDescription PrepareBuilder() {
        if (resultIsReadOnly) {
          LocationDescription original = result;
          result = new LocationDescription();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override LocationDescription MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all edits by pointing back at the shared empty message rather than clearing lists
      /// one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again at no cost; a result still being edited is copied
      /// field by field, so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override LocationDescription DefaultInstanceForType {
        get { return global::Sh.Settings.LocationDescription.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and returns that same instance; any later change on this builder goes
      /// through PrepareBuilder and works on a new copy. Calling BuildPartial twice without edits
      /// returns the same object.
      /// </summary>
      public override LocationDescription BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are passed to the base class, which handles the generic case.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is LocationDescription) {
          return MergeFrom((LocationDescription) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: resources are merged field by field, worker count and happiness are
      /// overwritten when set in other, and the lists are appended. For example, rooms [A] merged
      /// with rooms [B, C] gives [A, B, C].
      /// </summary>
      public override Builder MergeFrom(LocationDescription other) {
        // Merging the shared empty message changes nothing, so the method returns early without
        // making a private copy.
        if (other == global::Sh.Settings.LocationDescription.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasResources) {
          MergeResources(other.Resources);
        }
        if (other.HasWorkersCount) {
          WorkersCount = other.WorkersCount;
        }
        if (other.rooms_.Count != 0) {
          result.rooms_.Add(other.rooms_);
        }
        if (other.obstacles_.Count != 0) {
          result.obstacles_.Add(other.obstacles_);
        }
        if (other.items_.Count != 0) {
          result.items_.Add(other.items_);
        }
        if (other.units_.Count != 0) {
          result.units_.Add(other.units_);
        }
        if (other.HasHappiness) {
          Happiness = other.Happiness;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields are stored
      /// directly, and unrecognized tags are handed to ParseUnknownField. Repeated occurrences of a
      /// list field append, and a second occurrence of a singular scalar overwrites the first.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that supply field names instead of numeric tags report tag 0 with a name; the
          // name is mapped to its binary tag, for example "rooms" is found at index 4 and becomes
          // tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_locationDescriptionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _locationDescriptionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a usable name cannot be valid, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group, so control returns to the caller that
              // started reading the group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Sh.Settings.Resources.Builder subBuilder = global::Sh.Settings.Resources.CreateBuilder();
              // If resources were already read, the new bytes are merged into them instead of
              // replacing them, so field 1 split over several occurrences combines into one
              // message.
              if (result.hasResources) {
                subBuilder.MergeFrom(Resources);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Resources = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadInt32 fills the value by reference, and its boolean result becomes the
              // has-flag.
              result.hasWorkersCount = input.ReadInt32(ref result.workersCount_);
              break;
            }
            case 26: {
              // Reads one or more room messages into the existing list, using the empty
              // RoomDefinition as the template for parsing each element.
              input.ReadMessageArray(tag, field_name, result.rooms_, global::Sh.Settings.RoomDefinition.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.obstacles_, global::Sh.Settings.ObstacleDefinition.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.items_, global::Sh.Settings.StartItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.units_, global::Sh.Settings.StartUnit.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              result.hasHappiness = input.ReadInt32(ref result.happiness_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// The builder's getters read result directly without copying it; only setters, clearers and
      /// the list properties call PrepareBuilder.
      /// </summary>
      public bool HasResources {
        get { return result.hasResources; }
      }
      public global::Sh.Settings.Resources Resources {
        get { return result.Resources; }
        set { SetResources(value); }
      }
      public Builder SetResources(global::Sh.Settings.Resources value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResources = true;
        result.resources_ = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder immediately, so later edits to builderForValue do not affect
      /// this message.
      /// </summary>
      public Builder SetResources(global::Sh.Settings.Resources.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResources = true;
        result.resources_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Existing non-empty resources are combined with value through a nested builder; when none
      /// are set, or only the shared empty instance is present, value is stored as is.
      /// </summary>
      public Builder MergeResources(global::Sh.Settings.Resources value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResources &&
            result.resources_ != global::Sh.Settings.Resources.DefaultInstance) {
            result.resources_ = global::Sh.Settings.Resources.CreateBuilder(result.resources_).MergeFrom(value).BuildPartial();
        } else {
          result.resources_ = value;
        }
        result.hasResources = true;
        return this;
      }
      /// <summary>
      /// Sets the backing field to null; the Resources getter then returns the empty default again.
      /// </summary>
      public Builder ClearResources() {
        PrepareBuilder();
        result.hasResources = false;
        result.resources_ = null;
        return this;
      }
      
      public bool HasWorkersCount {
        get { return result.hasWorkersCount; }
      }
      public int WorkersCount {
        get { return result.WorkersCount; }
        set { SetWorkersCount(value); }
      }
      public Builder SetWorkersCount(int value) {
        PrepareBuilder();
        result.hasWorkersCount = true;
        result.workersCount_ = value;
        return this;
      }
      /// <summary>
      /// Resetting the value to 0 as well as the flag makes the getter read 0 after a clear, not
      /// the old value.
      /// </summary>
      public Builder ClearWorkersCount() {
        PrepareBuilder();
        result.hasWorkersCount = false;
        result.workersCount_ = 0;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's private mutable list, copying first if needed, so changes made
      /// through it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.RoomDefinition> RoomsList {
        get { return PrepareBuilder().rooms_; }
      }
      /// <summary>
      /// Reads the current count without forcing a copy of a shared result.
      /// </summary>
      public int RoomsCount {
        get { return result.RoomsCount; }
      }
      public global::Sh.Settings.RoomDefinition GetRooms(int index) {
        return result.GetRooms(index);
      }
      /// <summary>
      /// Replaces an existing element; the index must already be within the list, as no element is
      /// appended here.
      /// </summary>
      public Builder SetRooms(int index, global::Sh.Settings.RoomDefinition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rooms_[index] = value;
        return this;
      }
      public Builder SetRooms(int index, global::Sh.Settings.RoomDefinition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rooms_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRooms(global::Sh.Settings.RoomDefinition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rooms_.Add(value);
        return this;
      }
      public Builder AddRooms(global::Sh.Settings.RoomDefinition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rooms_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order after the existing rooms.
      /// </summary>
      public Builder AddRangeRooms(scg::IEnumerable<global::Sh.Settings.RoomDefinition> values) {
        PrepareBuilder();
        result.rooms_.Add(values);
        return this;
      }
      public Builder ClearRooms() {
        PrepareBuilder();
        result.rooms_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same pattern as the rooms members: a mutable list after PrepareBuilder, index-based set,
      /// single add, add-range and clear.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ObstacleDefinition> ObstaclesList {
        get { return PrepareBuilder().obstacles_; }
      }
      public int ObstaclesCount {
        get { return result.ObstaclesCount; }
      }
      public global::Sh.Settings.ObstacleDefinition GetObstacles(int index) {
        return result.GetObstacles(index);
      }
      public Builder SetObstacles(int index, global::Sh.Settings.ObstacleDefinition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.obstacles_[index] = value;
        return this;
      }
      public Builder SetObstacles(int index, global::Sh.Settings.ObstacleDefinition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.obstacles_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddObstacles(global::Sh.Settings.ObstacleDefinition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.obstacles_.Add(value);
        return this;
      }
      public Builder AddObstacles(global::Sh.Settings.ObstacleDefinition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.obstacles_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeObstacles(scg::IEnumerable<global::Sh.Settings.ObstacleDefinition> values) {
        PrepareBuilder();
        result.obstacles_.Add(values);
        return this;
      }
      public Builder ClearObstacles() {
        PrepareBuilder();
        result.obstacles_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same list pattern as rooms, for start items.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.StartItem> ItemsList {
        get { return PrepareBuilder().items_; }
      }
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Sh.Settings.StartItem GetItems(int index) {
        return result.GetItems(index);
      }
      public Builder SetItems(int index, global::Sh.Settings.StartItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder SetItems(int index, global::Sh.Settings.StartItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.items_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddItems(global::Sh.Settings.StartItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      public Builder AddItems(global::Sh.Settings.StartItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.items_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeItems(scg::IEnumerable<global::Sh.Settings.StartItem> values) {
        PrepareBuilder();
        result.items_.Add(values);
        return this;
      }
      public Builder ClearItems() {
        PrepareBuilder();
        result.items_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same list pattern as rooms, for start units.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.StartUnit> UnitsList {
        get { return PrepareBuilder().units_; }
      }
      public int UnitsCount {
        get { return result.UnitsCount; }
      }
      public global::Sh.Settings.StartUnit GetUnits(int index) {
        return result.GetUnits(index);
      }
      public Builder SetUnits(int index, global::Sh.Settings.StartUnit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_[index] = value;
        return this;
      }
      public Builder SetUnits(int index, global::Sh.Settings.StartUnit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.StartUnit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_.Add(value);
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.StartUnit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeUnits(scg::IEnumerable<global::Sh.Settings.StartUnit> values) {
        PrepareBuilder();
        result.units_.Add(values);
        return this;
      }
      public Builder ClearUnits() {
        PrepareBuilder();
        result.units_.Clear();
        return this;
      }
      
      public bool HasHappiness {
        get { return result.hasHappiness; }
      }
      public int Happiness {
        get { return result.Happiness; }
        set { SetHappiness(value); }
      }
      /// <summary>
      /// Marks happiness present even when value is 0, so an explicit zero is still written out and
      /// compared.
      /// </summary>
      public Builder SetHappiness(int value) {
        PrepareBuilder();
        result.hasHappiness = true;
        result.happiness_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the stored value to 0, so the field is omitted when writing and
      /// the getter reads 0.
      /// </summary>
      public Builder ClearHappiness() {
        PrepareBuilder();
        result.hasHappiness = false;
        result.happiness_ = 0;
        return this;
      }
    }
  }
  
}

#endregion
