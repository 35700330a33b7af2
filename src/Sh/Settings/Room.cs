/*
 * Defines immutable protocol-buffer "lite" settings messages: Room, which describes a room's
 * stats, texts and sounds, plus two messages, StorageArticle and LivingRoomArticle, that are
 * attached to a Room as extensions 101 and 102. Each message can be built in two ways: from
 * explicit values, or by parsing a coded input stream, where a switch on the wire tag fills the
 * readonly fields. WriteTo writes the fields back in ascending field-number order, and
 * CalcSerializedSize computes the byte count of that same set of fields. Equals compares field by
 * field and PrintTo renders a text dump. Each class builds its shared default instance in a static
 * constructor, which also touches Sh.Settings.Proto.Room.Descriptor so that type's static
 * initialization runs.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Immutable Room settings message whose fields are all readonly and set only in constructors.
  /// Because it is an ExtendableMessageLite, extra payloads such as StorageArticle (field 101) and
  /// LivingRoomArticle (field 102) can ride on it and are written after its regular fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Room : pb::ExtendableMessageLite<Room> {
    /// <summary>
    /// Built once in the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly Room defaultInstance;
    
    /// <summary>
    /// Sets only the two sound lists, to the library's cached empty read-only collection, so code
    /// that counts or iterates them does not meet null.
    /// </summary>
    private Room() {
      workSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      restSounds_ =  pb::ReadOnlyCollectionsCache.Get<string>();
    }
    
    /// <summary>
    /// Nullable arguments carry presence: a null cellSize, maxWorkers or
    /// allowVerticalPlacementOnSameType leaves its has-flag false and the field at its initializer
    /// value. Reference-type arguments are stored as given, including null.
    /// </summary>
    public Room(int _id, global::Sh.Settings.Room.Types.Type _type, int _stackSize, int _grade, string _name, int _buildTime, string _prefabName, string _longDescription, string _shortDescription, int _constructedExperience, global::Sh.Settings.Resources _upgradePrice, int? _cellSize, int? _maxWorkers, bool? _allowVerticalPlacementOnSameType, string _icon, global::Sh.Settings.TimeInterval _healSettings, string _selectSound, string _zoomSound, scg::IList<string> _workSounds, scg::IList<string> _restSounds) {
      id_ = _id;
      type_ = _type;
      stackSize_ = _stackSize;
      grade_ = _grade;
      name_ = _name;
      buildTime_ = _buildTime;
      upgradePrice_ = _upgradePrice;
      // For example, passing 5 sets cellSize_ to 5 and HasCellSize to true, while passing null
      // keeps the initializer value 3 with HasCellSize false.
      if (_cellSize != null) {
        cellSize_ = _cellSize.Value;
        hasCellSize = true;
      }
      prefabName_ = _prefabName;
      if (_maxWorkers != null) {
        maxWorkers_ = _maxWorkers.Value;
        hasMaxWorkers = true;
      }
      if (_allowVerticalPlacementOnSameType != null) {
        allowVerticalPlacementOnSameType_ = _allowVerticalPlacementOnSameType.Value;
        hasAllowVerticalPlacementOnSameType = true;
      }
      longDescription_ = _longDescription;
      shortDescription_ = _shortDescription;
      icon_ = _icon;
      healSettings_ = _healSettings;
      constructedExperience_ = _constructedExperience;
      selectSound_ = _selectSound;
      zoomSound_ = _zoomSound;
      // A null list becomes the shared empty collection. A non-null list is wrapped by
      // ReadOnlyCollection, not copied, so later changes to the caller's list show through
      // WorkSoundsList.
      workSounds_ = _workSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>()
                                        : new sco::ReadOnlyCollection<string>(_workSounds);
      restSounds_ = _restSounds == null ? pb::ReadOnlyCollectionsCache.Get<string>()
                                        : new sco::ReadOnlyCollection<string>(_restSounds);
    }
    /// <summary>
    /// Parses one Room from the stream. Each tag is (field number &lt;&lt; 3) | wire type, so each
    /// case is one field with a fixed encoding. Fields that never appear keep their initializer
    /// values, for example "click" for the two sounds and 3 for cellSize_.
    /// </summary>
    public Room(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of the input, which ends the loop normally.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag cannot encode any field, so it is rejected as malformed input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an outer message, so
            // parsing stops here and control goes back to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not matched below, including extension fields such as 101 and 102, go to the
            // base class with the registry so that known extensions can be parsed.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is 1 << 3 | 0, that is field 1 as a varint. In the same way, 16 is field 2 and
          // 24 is field 3.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum(ref type_);
            break;
          }
          case 24: {
            input.ReadInt32(out stackSize_);
            break;
          }
          case 32: {
            input.ReadInt32(out grade_);
            break;
          }
          // Tag 42 is 5 << 3 | 2: field 5, length-delimited, as strings and nested messages are
          // encoded.
          case 42: {
            input.ReadString(out name_);
            break;
          }
          case 48: {
            input.ReadInt32(out buildTime_);
            break;
          }
          case 66: {
            // The nested Resources message is parsed with its default instance as the prototype,
            // and the same extension registry is passed down.
            upgradePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 72: {
            // The optional int fields take their presence flag from ReadInt32's return value
            // rather than setting it unconditionally.
            hasCellSize = input.ReadInt32(out cellSize_);
            break;
          }
          case 82: {
            input.ReadString(out prefabName_);
            break;
          }
          case 88: {
            hasMaxWorkers = input.ReadInt32(out maxWorkers_);
            break;
          }
          case 96: {
            hasAllowVerticalPlacementOnSameType = input.ReadBool(out allowVerticalPlacementOnSameType_);
            break;
          }
          case 106: {
            input.ReadString(out longDescription_);
            break;
          }
          case 114: {
            input.ReadString(out shortDescription_);
            break;
          }
          case 122: {
            input.ReadString(out icon_);
            break;
          }
          // Tag 130 is 16 << 3 | 2. Because it is at least 128, it takes two bytes as a varint, as
          // do all the tags from here on.
          case 130: {
            healSettings_ = input.ReadMessage<global::Sh.Settings.TimeInterval>(global::Sh.Settings.TimeInterval.DefaultInstance, extensionRegistry);
            break;
          }
          case 144: {
            input.ReadInt32(out constructedExperience_);
            break;
          }
          case 154: {
            input.ReadString(out selectSound_);
            break;
          }
          case 162: {
            input.ReadString(out zoomSound_);
            break;
          }
          // Tag 170 is 21 << 3 | 2. The repeated string field is read through ReadStringArray,
          // which is given the current tag.
          case 170: {
            workSounds_ = input.ReadStringArray(tag);
            break;
          }
          case 178: {
            restSounds_ = input.ReadStringArray(tag);
            break;
          }
        }
      }
      
      // If fields 21 or 22 never appeared, the lists are still null at this point. They are
      // replaced with the empty collection so that Equals, CalcSerializedSize and the NullOrEmpty
      // checks can rely on a non-null list.
      if (workSounds_ == null){
        workSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      if (restSounds_ == null){
        restSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      // Runs after a normal end of input, whereas the end-group path returns early above.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance passes 3 for cellSize, which is a non-null int?, so DefaultInstance
    /// reports HasCellSize true. It passes 0 for maxWorkers and false for
    /// allowVerticalPlacementOnSameType, which likewise set their has-flags.
    /// </summary>
    static Room() {
      defaultInstance = new Room(0, global::Sh.Settings.Room.Types.Type.ELEVATOR, 0, 0, null, 0, null, null, null, 0, null, 3, 0, false, null, null, null, null, null, null);
      // The comparison result is discarded. Reading the static Descriptor property only forces
      // that type's static initialization to run.
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }
    /// <summary>
    /// Factory used through the base class so a Room can be parsed from a prototype instance, such
    /// as when it is nested in another message.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Room(input, extensionRegistry); }
    
    public static Room DefaultInstance {
      get { return defaultInstance; }
    }
    
     
    #region Nested Types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The members start at 1, so default(Type), which is 0, names no member. That is why type_
      /// has an explicit ELEVATOR initializer.
      /// </summary>
      public enum Type {
        ELEVATOR = 1,
        PRODUCTION = 2,
        STORAGE = 3,
        LIVING_ROOM = 4,
        BARRACKS = 5,
        HOSPITAL = 6,
        TRAINING = 7,
        THRONE = 8,
        ARSENAL = 9,
        WORKSHOP = 10,
        SPELL_FACTORY = 11,
        SPELL_UPGRADE_FACTORY = 12,
        CLAN_HALL = 13,
        TROPHY_ROOM = 14,
        GEMSTONE_ROOM = 15,
      }
      
    }
    #endregion
    
    public override Room DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
/// <summary>
/// Type stays ELEVATOR when parsing never meets tag 16.
/// </summary>
private readonly Room.Types.Type type_ = Room.Types.Type.ELEVATOR;
    public Room.Types.Type Type {
      get { return type_; }
    }
    
    private readonly int stackSize_ = default(int);
    public int StackSize {
      get { return stackSize_; }
    }
    
    private readonly int grade_ = default(int);
    public int Grade {
      get { return grade_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly int buildTime_ = default(int);
    public int BuildTime {
      get { return buildTime_; }
    }
    
    private readonly global::Sh.Settings.Resources upgradePrice_;
    /// <summary>
    /// Message-typed fields have no separate flag: presence means a non-null reference.
    /// </summary>
    public bool HasUpgradePrice {
      get { return upgradePrice_ != null; }
    }
    public global::Sh.Settings.Resources UpgradePrice {
      get { return upgradePrice_; }
    }
    
    /// <summary>
    /// When no cell size is given, CellSize still returns 3 while HasCellSize is false, so callers
    /// must check the flag to tell an explicit 3 from an absent value.
    /// </summary>
    private readonly int cellSize_ = 3;
    private readonly bool hasCellSize;
    public bool HasCellSize {
      get { return hasCellSize; }
    }
    public int CellSize {
      get { return cellSize_; }
    }
    
    private readonly string prefabName_;
    public string PrefabName {
      get { return prefabName_; }
    }
    
    private readonly int maxWorkers_ = 0;
    private readonly bool hasMaxWorkers;
    public bool HasMaxWorkers {
      get { return hasMaxWorkers; }
    }
    public int MaxWorkers {
      get { return maxWorkers_; }
    }
    
    private readonly bool allowVerticalPlacementOnSameType_ = false;
    private readonly bool hasAllowVerticalPlacementOnSameType;
    public bool HasAllowVerticalPlacementOnSameType {
      get { return hasAllowVerticalPlacementOnSameType; }
    }
    public bool AllowVerticalPlacementOnSameType {
      get { return allowVerticalPlacementOnSameType_; }
    }
    
    private readonly string longDescription_;
    public string LongDescription {
      get { return longDescription_; }
    }
    
    private readonly string shortDescription_;
    public string ShortDescription {
      get { return shortDescription_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    private readonly global::Sh.Settings.TimeInterval healSettings_;
    public bool HasHealSettings {
      get { return healSettings_ != null; }
    }
    public global::Sh.Settings.TimeInterval HealSettings {
      get { return healSettings_; }
    }
    
    private readonly int constructedExperience_ = default(int);
    public int ConstructedExperience {
      get { return constructedExperience_; }
    }
    
    /// <summary>
    /// "click" survives only on the parse path. The value constructor overwrites it, with null if
    /// null is passed.
    /// </summary>
    private readonly string selectSound_ = "click";
    public string SelectSound {
      get { return selectSound_; }
    }
    
    private readonly string zoomSound_ = "click";
    public string ZoomSound {
      get { return zoomSound_; }
    }
    
    private readonly sco::ReadOnlyCollection<string> workSounds_;
    /// <summary>
    /// Both conditions are checked, but after either constructor the list is non-null, so this is
    /// true exactly when the list is empty.
    /// </summary>
    public bool WorkSoundsNullOrEmpty {
      get { return (workSounds_ == null) || (workSounds_.Count == 0); }
    }
    public sco::ReadOnlyCollection<string> WorkSoundsList {
      get { return workSounds_; }
    }
    
    private readonly sco::ReadOnlyCollection<string> restSounds_;
    public bool RestSoundsNullOrEmpty {
      get { return (restSounds_ == null) || (restSounds_.Count == 0); }
    }
    public sco::ReadOnlyCollection<string> RestSoundsList {
      get { return restSounds_; }
    }
    
    /// <summary>
    /// Fields with no presence tracking are written on every call, zero values included. Optional
    /// ones (fields 8, 9, 11, 12 and 16) and the non-empty lists are written only when present.
    /// Numbers 7 and 17 are not used by this message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Room>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      // WriteEnum receives the enum both as its int value and as the boxed enum value.
      output.WriteEnum(2, (int) Type, type_);
      output.WriteInt32(3, stackSize_);
      output.WriteInt32(4, grade_);
      output.WriteString(5, name_);
      output.WriteInt32(6, buildTime_);
      if (upgradePrice_ != null) {
        output.WriteMessage(8, upgradePrice_);
      }
      if (hasCellSize) {
        output.WriteInt32(9, cellSize_);
      }
      output.WriteString(10, prefabName_);
      if (hasMaxWorkers) {
        output.WriteInt32(11, maxWorkers_);
      }
      if (hasAllowVerticalPlacementOnSameType) {
        output.WriteBool(12, allowVerticalPlacementOnSameType_);
      }
      output.WriteString(13, longDescription_);
      output.WriteString(14, shortDescription_);
      output.WriteString(15, icon_);
      if (healSettings_ != null) {
        output.WriteMessage(16, healSettings_);
      }
      output.WriteInt32(18, constructedExperience_);
      output.WriteString(19, selectSound_);
      output.WriteString(20, zoomSound_);
      // Empty lists produce no bytes at all, which matches CalcSerializedSize, where an empty list
      // adds 0.
      if ((workSounds_ != null) && (workSounds_.Count > 0)) {
      output.WriteStringArray(21, workSounds_);
      }
      if ((restSounds_ != null) && (restSounds_.Count > 0)) {
      output.WriteStringArray(22, restSounds_);
      }
      // 536870912 is 2^29, one past the largest legal field number, so every set extension is
      // written after the regular fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must stay in step with WriteTo field by field. Any field added there needs its size added
    /// here, or SerializedSize will not match the bytes actually written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
        size += pb::CodedOutputStream.ComputeInt32Size(3, stackSize_);
        size += pb::CodedOutputStream.ComputeInt32Size(4, grade_);
        size += pb::CodedOutputStream.ComputeStringSize(5, name_);
        size += pb::CodedOutputStream.ComputeInt32Size(6, buildTime_);
        if (upgradePrice_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, upgradePrice_);
        }
        if (hasCellSize) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, cellSize_);
        }
        size += pb::CodedOutputStream.ComputeStringSize(10, prefabName_);
        if (hasMaxWorkers) {
          size += pb::CodedOutputStream.ComputeInt32Size(11, maxWorkers_);
        }
        if (hasAllowVerticalPlacementOnSameType) {
          size += pb::CodedOutputStream.ComputeBoolSize(12, allowVerticalPlacementOnSameType_);
        }
        size += pb::CodedOutputStream.ComputeStringSize(13, longDescription_);
        size += pb::CodedOutputStream.ComputeStringSize(14, shortDescription_);
        size += pb::CodedOutputStream.ComputeStringSize(15, icon_);
        if (healSettings_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(16, healSettings_);
        }
        size += pb::CodedOutputStream.ComputeInt32Size(18, constructedExperience_);
        size += pb::CodedOutputStream.ComputeStringSize(19, selectSound_);
        size += pb::CodedOutputStream.ComputeStringSize(20, zoomSound_);
        {
          int dataSize = 0;
          foreach (string element in WorkSoundsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // Each element is preceded by the tag 170 (field 21), which takes 2 bytes as a varint.
          // For example, three sounds add 6 tag bytes on top of their length-prefixed contents.
          // Tag 178 for field 22 below is also 2 bytes.
          size += 2 * workSounds_.Count;
        }
        {
          int dataSize = 0;
          foreach (string element in RestSoundsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          size += 2 * restSounds_.Count;
        }
        // Adds the bytes of the extensions that WriteTo emits through WriteUntil.
        size += ExtensionsSerializedSize;
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same hash, which stays consistent with Equals; hashed collections
    /// then separate Rooms only through Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Room other = obj as Room;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      if (stackSize_ != other.stackSize_) return false;
      if (grade_ != other.grade_) return false;
      // The string comparisons use C# string operator ==, which compares by value and treats two
      // nulls as equal.
      if (name_ != other.name_) return false;
      if (buildTime_ != other.buildTime_) return false;
      if (upgradePrice_ == null) { if (other.upgradePrice_ != null) return false;}
      else if (!upgradePrice_.Equals(other.upgradePrice_)) return false;
      // Optional values are compared only when both sides flag them present. Two Rooms without a
      // cell size are equal even if cellSize_ differs.
      if (hasCellSize != other.hasCellSize || (hasCellSize && !cellSize_.Equals(other.cellSize_))) return false;
      if (prefabName_ != other.prefabName_) return false;
      if (hasMaxWorkers != other.hasMaxWorkers || (hasMaxWorkers && !maxWorkers_.Equals(other.maxWorkers_))) return false;
      if (hasAllowVerticalPlacementOnSameType != other.hasAllowVerticalPlacementOnSameType || (hasAllowVerticalPlacementOnSameType && !allowVerticalPlacementOnSameType_.Equals(other.allowVerticalPlacementOnSameType_))) return false;
      if (longDescription_ != other.longDescription_) return false;
      if (shortDescription_ != other.shortDescription_) return false;
      if (icon_ != other.icon_) return false;
      if (healSettings_ == null) { if (other.healSettings_ != null) return false;}
      else if (!healSettings_.Equals(other.healSettings_)) return false;
      if (constructedExperience_ != other.constructedExperience_) return false;
      if (selectSound_ != other.selectSound_) return false;
      if (zoomSound_ != other.zoomSound_) return false;
      // Two lists that are the same reference (for example, both the shared empty collection) skip
      // the element loop. Otherwise count and order must match exactly.
      if (workSounds_ != other.workSounds_) {
        if (workSounds_.Count != other.workSounds_.Count) { return false; }
        for (int ix=0; ix < workSounds_.Count; ix++) {
          if (workSounds_[ix] != other.workSounds_[ix]) return false;
        }
      }
      if (restSounds_ != other.restSounds_) {
        if (restSounds_.Count != other.restSounds_.Count) { return false; }
        for (int ix=0; ix < restSounds_.Count; ix++) {
          if (restSounds_[ix] != other.restSounds_[ix]) return false;
        }
      }
      // After the regular fields match, the base comparison decides the rest.
      if (!base.Equals(other)) return false;
      return true;
    }
    
    /// <summary>
    /// Flagged fields print only when their presence flag or non-null check holds. Fields without
    /// one are always printed.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("stackSize", true, stackSize_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("name", true, name_, writer);
      PrintField("buildTime", true, buildTime_, writer);
      PrintField("upgradePrice", upgradePrice_ != null, upgradePrice_, writer);
      PrintField("cellSize", hasCellSize, cellSize_, writer);
      PrintField("prefabName", true, prefabName_, writer);
      PrintField("maxWorkers", hasMaxWorkers, maxWorkers_, writer);
      PrintField("allowVerticalPlacementOnSameType", hasAllowVerticalPlacementOnSameType, allowVerticalPlacementOnSameType_, writer);
      PrintField("longDescription", true, longDescription_, writer);
      PrintField("shortDescription", true, shortDescription_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("healSettings", healSettings_ != null, healSettings_, writer);
      PrintField("constructedExperience", true, constructedExperience_, writer);
      PrintField("selectSound", true, selectSound_, writer);
      PrintField("zoomSound", true, zoomSound_, writer);
      // The list overload of PrintField is used, so it is given no presence argument.
      PrintField("workSounds", workSounds_, writer);
      PrintField("restSounds", restSounds_, writer);
      base.PrintTo(writer);
    }
  }
  
  #endregion
  
}

#region Extensions

namespace Sh.Settings {
  /// <summary>
  /// Extension payload carried on a Room under field 101, holding a Resources message and an
  /// optional stuff capacity. Unlike Room it is not extendable, so WriteTo has no extension writer.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StorageArticle : pb::GeneratedMessageLite<StorageArticle> {
    private static readonly StorageArticle defaultInstance;
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Extension handle that links Room to this type for field number 101 (ExtFieldNumber).
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.StorageArticle> Ext;
    
    public StorageArticle(global::Sh.Settings.Resources _storage, int? _stuffCapacity) {
      storage_ = _storage;
      if (_stuffCapacity != null) {
        stuffCapacity_ = _stuffCapacity.Value;
        hasStuffCapacity = true;
      }
    }
    /// <summary>
    /// Tag 10 is field 1 (length-delimited Resources) and tag 16 is field 2 (varint). Unknown tags
    /// are passed to ParseUnknownField, as in Room.
    /// </summary>
    public StorageArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            storage_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // The presence flag comes from ReadInt32's return value, as with Room's optional ints.
            hasStuffCapacity = input.ReadInt32(out stuffCapacity_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static StorageArticle() {
      // The literal 0 converts to a non-null int?, so the default instance has HasStuffCapacity
      // true with a capacity of 0, while storage is absent.
      defaultInstance = new StorageArticle(null, 0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new StorageArticle(input, extensionRegistry); }
    
    public static StorageArticle DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override StorageArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly global::Sh.Settings.Resources storage_;
    public bool HasStorage {
      get { return storage_ != null; }
    }
    public global::Sh.Settings.Resources Storage {
      get { return storage_; }
    }
    
    private readonly int stuffCapacity_ = 0;
    private readonly bool hasStuffCapacity;
    public bool HasStuffCapacity {
      get { return hasStuffCapacity; }
    }
    public int StuffCapacity {
      get { return stuffCapacity_; }
    }
    
    /// <summary>
    /// Both fields are optional here, so an instance with no storage and no capacity flag
    /// serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (storage_ != null) {
        output.WriteMessage(1, storage_);
      }
      if (hasStuffCapacity) {
        output.WriteInt32(2, stuffCapacity_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
        if (storage_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, storage_);
        }
        if (hasStuffCapacity) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, stuffCapacity_);
        }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Unlike Room.Equals there is no base comparison, so only the two fields decide equality.
    /// </summary>
    public override bool Equals(object obj) {
      StorageArticle other = obj as StorageArticle;
      if (other == null) return false;
      if (storage_ == null) { if (other.storage_ != null) return false;}
      else if (!storage_.Equals(other.storage_)) return false;
      if (hasStuffCapacity != other.hasStuffCapacity || (hasStuffCapacity && !stuffCapacity_.Equals(other.stuffCapacity_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("storage", storage_ != null, storage_, writer);
      PrintField("stuffCapacity", hasStuffCapacity, stuffCapacity_, writer);
    }

    /// <summary>
    /// How much of one resource the storage holds; 0 for a resource it does not store.
    /// </summary>
    public int GetCapacity(global::Sh.Settings.ResourceType type) {
      // The lookup is delegated to ThroneRoomArticle.GetValue with the raw storage_ reference,
      // which is null when field 1 was never set.
      return global::Sh.Settings.ThroneRoomArticle.GetValue(storage_, type);
    }
  }
  
  /// <summary>
  /// Extension payload carried on a Room under field 102, holding a single capacity value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LivingRoomArticle : pb::GeneratedMessageLite<LivingRoomArticle> {
    private static readonly LivingRoomArticle defaultInstance;
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.LivingRoomArticle> Ext;
    
    /// <summary>
    /// Leaves capacity_ at its default of 0. Nothing in this class calls it.
    /// </summary>
    private LivingRoomArticle() {}
    
    public LivingRoomArticle(int _capacity) {
      capacity_ = _capacity;
    }
    public LivingRoomArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint. A repeated occurrence overwrites the earlier value.
          case 8: {
            input.ReadInt32(out capacity_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static LivingRoomArticle() {
      // The default instance has capacity 0, which matches the field initializer.
      defaultInstance = new LivingRoomArticle(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new LivingRoomArticle(input, extensionRegistry); }
    
    public static LivingRoomArticle DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LivingRoomArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int capacity_ = default(int);
    public int Capacity {
      get { return capacity_; }
    }
    
    /// <summary>
    /// Capacity has no presence flag, so it is written even when it is 0, and CalcSerializedSize
    /// counts it the same way.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, capacity_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, capacity_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality depends only on the capacity value.
    /// </summary>
    public override bool Equals(object obj) {
      LivingRoomArticle other = obj as LivingRoomArticle;
      if (other == null) return false;
      if (capacity_ != other.capacity_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("capacity", true, capacity_, writer);
    }
  }
  
  #endregion
}
