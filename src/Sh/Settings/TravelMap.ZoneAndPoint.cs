/*
 * Defines three immutable protocol-buffer lite messages: a zone holding an id, title, type, prefab
 * name and lists of restrictions and points, a point holding an id, type, position, optional
 * extras, restrictions and waypoints, and a waypoint holding x, y and z. Each message is built
 * either from explicit values or by reading tags from a coded input stream, and each writes itself
 * back with the same field numbers it reads. Optional point fields carry a separate has-flag that
 * decides whether they are written, compared and printed. Each type's static constructor touches
 * TravelMap.Descriptor before the type is first used.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Immutable zone message: all fields are readonly and set only in a constructor, so a changed
  /// zone means building a new instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelZone : pb::GeneratedMessageLite<TravelZone> {
    /// <summary>
    /// Leaves the scalars at their defaults and points both lists at the shared cached empty
    /// collections.
    /// </summary>
    private TravelZone() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      travelPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint>();
    }
    
    /// <summary>
    /// Built through the public constructor with null lists, so the default zone has id 0, type
    /// DEFAULT, null title and prefab name, and two empty lists.
    /// </summary>
    private static readonly TravelZone defaultInstance = new TravelZone(0, global::Sh.Settings.TravelZone.Types.ZoneType.DEFAULT, null, null, null, null);
    private readonly int zoneId_;
    public int ZoneId {
      get { return zoneId_; }
    }
    
    private readonly string title_;
    public string Title {
      get { return title_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    /// <summary>
    /// Reads Count directly, so it depends on restrictions_ never being null; the public
    /// constructor and the end of the parsing loop both replace null with the cached empty
    /// collection.
    /// </summary>
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint> travelPoints_;
    public bool TravelPointsNullOrEmpty {
      get { return travelPoints_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint> TravelPointsList {
      get { return travelPoints_; }
    }
    
    /// <summary>
    /// The initializer runs before either constructor body, so a parsed zone with no field 6 in the
    /// stream keeps DEFAULT.
    /// </summary>
    private readonly global::Sh.Settings.TravelZone.Types.ZoneType type_ = global::Sh.Settings.TravelZone.Types.ZoneType.DEFAULT;
    public global::Sh.Settings.TravelZone.Types.ZoneType Type {
      get { return type_; }
    }
    
    private readonly string prefabName_;
    public string PrefabName {
      get { return prefabName_; }
    }
    
    /// <summary>
    /// Parameter order differs from the field numbers: type comes second, before title. A non-null
    /// list is wrapped by ReadOnlyCollection rather than copied, so later changes to the caller's
    /// list show through this zone.
    /// </summary>
    public TravelZone(int _zoneId, global::Sh.Settings.TravelZone.Types.ZoneType _type, string _title, scg::IList<global::Sh.Settings.Restriction> _restrictions, scg::IList<global::Sh.Settings.TravelPoint> _travelPoints, string _prefabName) {
      zoneId_ = _zoneId;
      title_ = _title;
      restrictions_ = (_restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions));
      travelPoints_ = (_travelPoints == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint>() : new sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint>(_travelPoints));
      type_ = _type;
      prefabName_ = _prefabName;
    }
    
    /// <summary>
    /// Reads tags until the stream ends and fills each field from the matching case; a field that
    /// never appears keeps its default. Each tag is the field number shifted left by three, OR'd
    /// with the wire type.
    /// </summary>
    public TravelZone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // A zero tag is never valid in the wire format, so parsing stops with an exception.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends this message early; the method returns here without running the
          // null-list fallback below.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags with no case here go to ParseUnknownField with the extension registry, so unknown
          // fields do not stop the parse.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 = 8.
        case 8: {
          input.ReadInt32(out zoneId_);
          break;
        }
        case 18: {
          input.ReadString(out title_);
          break;
        }
        // Tag 34 is field 4, length-delimited (4 << 3 | 2). The shared Restriction default
        // instance is passed as the element prototype.
        case 34: {
          restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
          break;
        }
        case 42: {
          travelPoints_ = input.ReadMessageArray<global::Sh.Settings.TravelPoint>(tag, global::Sh.Settings.TravelPoint.DefaultInstance, extensionRegistry);
          break;
        }
        // Tag 48 is field 6 as a varint (6 << 3 = 48), read into the enum by reference.
        case 48: {
          input.ReadEnum(ref type_);
          break;
        }
        case 58: {
          input.ReadString(out prefabName_);
          break;
        }
      }
      }
      
      // If no restriction or point tag was seen, the lists are still null here; they are swapped
      // for the cached empty collections so the NullOrEmpty properties and Equals can call Count.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (travelPoints_ == null) {
        travelPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint>();
      }
      // Runs once ReadTag returns false and checks that the last tag read was zero.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reads TravelMap.Descriptor only to run that class's static initialization first; the
    /// comparison result is thrown away.
    /// </summary>
    static TravelZone() { object.ReferenceEquals(global::Sh.Settings.TravelMap.Descriptor, null); }
    
    /// <summary>
    /// Parses a new zone from the stream; the instance it is called on only picks the type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TravelZone(input, extensionRegistry); }
    
    public static TravelZone DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TravelZone DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numbering starts at 1, so an enum field whose int value is 0 matches none of these names.
      /// </summary>
      public enum ZoneType {
        DEFAULT = 1,
        EVENT = 2,
        FESTIVAL = 3,
        COOP = 4,
      }
      
    }
    #endregion
    
    
    /// <summary>
    /// Writes fields in ascending number order. Id, title, type and prefab name are written every
    /// time; the two lists are written only when they hold at least one element.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, zoneId_);
      output.WriteString(2, title_);
      if ((restrictions_ != null) && (restrictions_.Count > 0)) {
        // Each restriction is written as its own field-4 entry, the same way the parser reads
        // them.
        output.WriteMessageArray<global::Sh.Settings.Restriction>(4, restrictions_);
      }
      if ((travelPoints_ != null) && (travelPoints_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.TravelPoint>(5, travelPoints_);
      }
      // The enum is passed both as its int wire value and as the enum itself.
      output.WriteEnum(6, (int) type_, type_);
      output.WriteString(7, prefabName_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds each field's tag plus payload size. For example, zoneId 5 costs 2 bytes: a one-byte tag
    /// (8) and a one-byte varint. Empty lists add nothing, which matches WriteTo skipping them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, zoneId_);
      size += pb::CodedOutputStream.ComputeStringSize(2, title_);
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (travelPoints_ != null) {
        foreach (global::Sh.Settings.TravelPoint element in travelPoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      // Uses the Type property, which returns the same value as type_.
      size += pb::CodedOutputStream.ComputeEnumSize(6, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(7, prefabName_);
      return size;
    }
    /// <summary>
    /// Every zone hashes to 0. This stays consistent with Equals, because equal zones always share
    /// a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field in number order and returns false at the first difference. Titles
    /// and prefab names use string value equality.
    /// </summary>
    public override bool Equals(object obj) {
      TravelZone other = obj as TravelZone;
      if (other == null) return false;
      if (zoneId_ != other.zoneId_) return false;
      if (title_ != other.title_) return false;
      // When both zones share the same collection instance, for example the cached empty one, the
      // element loop is skipped. Otherwise counts must match and elements are compared in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (travelPoints_ != other.travelPoints_) {
        if (travelPoints_.Count != other.travelPoints_.Count) return false;
        for (int ix = 0; ix < travelPoints_.Count; ix++) {
          if (!travelPoints_[ix].Equals(other.travelPoints_[ix])) return false;
        }
      }
      if (type_ != other.type_) return false;
      if (prefabName_ != other.prefabName_) return false;
      return true;
    }
    
    /// <summary>
    /// Scalars are printed with a presence flag of true; the lists use the overload that takes no
    /// flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneId", true, zoneId_, writer);
      PrintField("title", true, title_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("travelPoints", travelPoints_, writer);
      PrintField("type", true, type_, writer);
      PrintField("prefabName", true, prefabName_, writer);
    }
  }
  
  /// <summary>
  /// Immutable point message: it keeps several scalars that are always present and four optional
  /// ones, each with a readonly has-flag, plus two repeated fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelPoint : pb::GeneratedMessageLite<TravelPoint> {
    private TravelPoint() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      waypoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint.Types.Waypoint>();
    }
    
    /// <summary>
    /// Passes 0, FOREST, false and 0 as the nullable food price, background, completeRequired and
    /// mobs power. All four are non-null, so the default point has every has-flag set to true, with
    /// null title and icon and empty lists.
    /// </summary>
    private static readonly TravelPoint defaultInstance = new TravelPoint(0, global::Sh.Settings.TravelPoint.Types.Type.PVE, 0F, 0F, 0F, 0, null, global::Sh.Settings.TravelPoint.Types.Background.FOREST, null, false, null, 0, null);
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    /// <summary>
    /// Food price is optional: hasFoodPrice tells an explicit 0 apart from an absent value, and
    /// WriteTo, Equals and PrintTo all check it.
    /// </summary>
    private readonly bool hasFoodPrice;
    private readonly int foodPrice_;
    public bool HasFoodPrice {
      get { return hasFoodPrice; }
    }
    public int FoodPrice {
      get { return foodPrice_; }
    }
    
    private readonly string title_;
    public string Title {
      get { return title_; }
    }
    
    /// <summary>
    /// Parsing keeps PVE when field 8 is absent, because the initializer runs before the
    /// constructor body.
    /// </summary>
    private readonly global::Sh.Settings.TravelPoint.Types.Type pointType_ = global::Sh.Settings.TravelPoint.Types.Type.PVE;
    public global::Sh.Settings.TravelPoint.Types.Type PointType {
      get { return pointType_; }
    }
    
    private readonly float pointX_;
    public float PointX {
      get { return pointX_; }
    }
    
    private readonly float pointY_;
    public float PointY {
      get { return pointY_; }
    }
    
    private readonly float pointZ_;
    public float PointZ {
      get { return pointZ_; }
    }
    
    private readonly bool hasBattleBackground;
    /// <summary>
    /// The FOREST initializer is the value seen when no background was given, and then
    /// hasBattleBackground stays false.
    /// </summary>
    private readonly global::Sh.Settings.TravelPoint.Types.Background battleBackground_ = global::Sh.Settings.TravelPoint.Types.Background.FOREST;
    public bool HasBattleBackground {
      get { return hasBattleBackground; }
    }
    public global::Sh.Settings.TravelPoint.Types.Background BattleBackground {
      get { return battleBackground_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    private readonly bool hasCompleteRequired;
    private readonly bool completeRequired_;
    public bool HasCompleteRequired {
      get { return hasCompleteRequired; }
    }
    public bool CompleteRequired {
      get { return completeRequired_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint.Types.Waypoint> waypoints_;
    public bool WaypointsNullOrEmpty {
      get { return waypoints_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint.Types.Waypoint> WaypointsList {
      get { return waypoints_; }
    }
    
    private readonly bool hasMobsPower;
    private readonly int mobsPower_;
    public bool HasMobsPower {
      get { return hasMobsPower; }
    }
    public int MobsPower {
      get { return mobsPower_; }
    }
    
    private readonly string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    /// <summary>
    /// Each nullable argument sets both the value and its has-flag; null leaves the flag false and
    /// the value at its default. Lists are wrapped, not copied, and null lists become the cached
    /// empty collections.
    /// </summary>
    public TravelPoint(int _id, global::Sh.Settings.TravelPoint.Types.Type _pointType, float _pointX, float _pointY, float _pointZ, int? _foodPrice, string _title, global::Sh.Settings.TravelPoint.Types.Background? _battleBackground, scg::IList<global::Sh.Settings.Restriction> _restrictions, bool? _completeRequired, scg::IList<global::Sh.Settings.TravelPoint.Types.Waypoint> _waypoints, int? _mobsPower, string _icon) {
      id_ = _id;
      if (_foodPrice != null) {
        foodPrice_ = _foodPrice.Value;
        hasFoodPrice = true;
      }
      title_ = _title;
      pointType_ = _pointType;
      pointX_ = _pointX;
      pointY_ = _pointY;
      pointZ_ = _pointZ;
      if (_battleBackground != null) {
        battleBackground_ = _battleBackground.Value;
        hasBattleBackground = true;
      }
      restrictions_ = (_restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions));
      if (_completeRequired != null) {
        completeRequired_ = _completeRequired.Value;
        hasCompleteRequired = true;
      }
      waypoints_ = (_waypoints == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint.Types.Waypoint>() : new sco::ReadOnlyCollection<global::Sh.Settings.TravelPoint.Types.Waypoint>(_waypoints));
      if (_mobsPower != null) {
        mobsPower_ = _mobsPower.Value;
        hasMobsPower = true;
      }
      icon_ = _icon;
    }
    
    /// <summary>
    /// Same tag loop as the zone parser, but the optional fields record whether they were read. For
    /// example, a stream that has tag 32 followed by varint 7 ends with foodPrice_ 7 and
    /// hasFoodPrice true.
    /// </summary>
    public TravelPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        case 8: {
          input.ReadInt32(out id_);
          break;
        }
        // Tag 32 is field 4 as a varint; the flag takes ReadInt32's boolean result.
        case 32: {
          hasFoodPrice = input.ReadInt32(out foodPrice_);
          break;
        }
        case 50: {
          input.ReadString(out title_);
          break;
        }
        case 64: {
          input.ReadEnum(ref pointType_);
          break;
        }
        // Tag 77 is field 9 with wire type 5 (fixed 32-bit): 9 << 3 = 72, and 72 | 5 = 77. Tags 85
        // and 93 are fields 10 and 11 in the same way.
        case 77: {
          input.ReadFloat(out pointX_);
          break;
        }
        case 85: {
          input.ReadFloat(out pointY_);
          break;
        }
        case 93: {
          input.ReadFloat(out pointZ_);
          break;
        }
        // Tag 96 is field 12. The flag is set only when ReadEnum returns true; otherwise the
        // FOREST initializer stays and the field counts as absent.
        case 96: {
          if (input.ReadEnum(ref battleBackground_)) {
            hasBattleBackground = true;
          }
          break;
        }
        case 106: {
          restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
          break;
        }
        // Tag 120 is field 15 as a varint. Fields 5, 7 and 14 have no case here and fall to
        // ParseUnknownField.
        case 120: {
          hasCompleteRequired = input.ReadBool(out completeRequired_);
          break;
        }
        // Tag 130 is field 16, length-delimited (16 << 3 | 2). From field 16 on, the tag varint
        // takes two bytes.
        case 130: {
          waypoints_ = input.ReadMessageArray<global::Sh.Settings.TravelPoint.Types.Waypoint>(tag, global::Sh.Settings.TravelPoint.Types.Waypoint.DefaultInstance, extensionRegistry);
          break;
        }
        case 136: {
          hasMobsPower = input.ReadInt32(out mobsPower_);
          break;
        }
        case 146: {
          input.ReadString(out icon_);
          break;
        }
      }
      }
      
      // Same null-list fallback as the zone parser, reached only when the loop ends normally and
      // not through the end-group return.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (waypoints_ == null) {
        waypoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelPoint.Types.Waypoint>();
      }
      input.CheckLastTagZero();
    }
    static TravelPoint() { object.ReferenceEquals(global::Sh.Settings.TravelMap.Descriptor, null); }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TravelPoint(input, extensionRegistry); }
    
    public static TravelPoint DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TravelPoint DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Point kinds start at 1.
      /// </summary>
      public enum Type {
        PVE = 1,
        PVP = 2,
        BOSS = 3,
        FESTIVAL = 4,
        COOP = 5,
      }
      
      /// <summary>
      /// Eighteen backgrounds numbered 1 to 18 with no gaps.
      /// </summary>
      public enum Background {
        FOREST = 1,
        DARK_FOREST = 2,
        ELF_FOREST = 3,
        VOLCANIC = 4,
        ABANDONED_CITY = 5,
        ICE_WASTELAND = 6,
        SCORCHED_EARTH = 7,
        CASTLE = 8,
        TOURNEY_ARENA = 9,
        CHINESE = 10,
        CLAN_WAR = 11,
        CRUSADE = 12,
        NEW_YEAR = 13,
        EGYPT = 14,
        DUNGEON = 15,
        JUNGLE = 16,
        COOPS = 17,
        SUMMER = 18,
      }
      
      /// <summary>
      /// Immutable 3-float position message, used as the repeated waypoint entries of a point.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Waypoint : pb::GeneratedMessageLite<Waypoint> {
        private Waypoint() {
        }
        
        /// <summary>
        /// The default waypoint sits at the origin.
        /// </summary>
        private static readonly Waypoint defaultInstance = new Waypoint(0F, 0F, 0F);
        private readonly float x_;
        public float X {
          get { return x_; }
        }
        
        private readonly float y_;
        public float Y {
          get { return y_; }
        }
        
        private readonly float z_;
        public float Z {
          get { return z_; }
        }
        
        public Waypoint(float _x, float _y, float _z) {
          x_ = _x;
          y_ = _y;
          z_ = _z;
        }
        
        /// <summary>
        /// Fields left out of the stream stay 0. Tags 13, 21 and 29 are fields 1 to 3 with wire
        /// type 5.
        /// </summary>
        public Waypoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            case 13: {
              input.ReadFloat(out x_);
              break;
            }
            case 21: {
              input.ReadFloat(out y_);
              break;
            }
            case 29: {
              input.ReadFloat(out z_);
              break;
            }
          }
          }
          
          input.CheckLastTagZero();
        }
        static Waypoint() { object.ReferenceEquals(global::Sh.Settings.TravelMap.Descriptor, null); }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Waypoint(input, extensionRegistry); }
        
        public static Waypoint DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Waypoint DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteFloat(1, x_);
          output.WriteFloat(2, y_);
          output.WriteFloat(3, z_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each float field costs a one-byte tag plus four fixed bytes, so every waypoint comes to
        /// exactly 15 bytes, whatever its values.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeFloatSize(1, x_);
          size += pb::CodedOutputStream.ComputeFloatSize(2, y_);
          size += pb::CodedOutputStream.ComputeFloatSize(3, z_);
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Coordinates are compared with !=, so a waypoint holding NaN is not equal even to itself.
        /// </summary>
        public override bool Equals(object obj) {
          Waypoint other = obj as Waypoint;
          if (other == null) return false;
          if (x_ != other.x_) return false;
          if (y_ != other.y_) return false;
          if (z_ != other.z_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("x", true, x_, writer);
          PrintField("y", true, y_, writer);
          PrintField("z", true, z_, writer);
        }
      }
      
    }
    #endregion
    
    
    /// <summary>
    /// Field numbers match the parser. Id, title, type, the three coordinates and icon are written
    /// every time; the four optional fields are written only when their has-flag is true, and each
    /// list only when it is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (hasFoodPrice) {
        output.WriteInt32(4, foodPrice_);
      }
      output.WriteString(6, title_);
      output.WriteEnum(8, (int) pointType_, pointType_);
      output.WriteFloat(9, pointX_);
      output.WriteFloat(10, pointY_);
      output.WriteFloat(11, pointZ_);
      if (hasBattleBackground) {
        output.WriteEnum(12, (int) battleBackground_, battleBackground_);
      }
      if ((restrictions_ != null) && (restrictions_.Count > 0)) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(13, restrictions_);
      }
      if (hasCompleteRequired) {
        output.WriteBool(15, completeRequired_);
      }
      if ((waypoints_ != null) && (waypoints_.Count > 0)) {
        // Each waypoint is written as its own field-16 entry with a two-byte tag.
        output.WriteMessageArray<global::Sh.Settings.TravelPoint.Types.Waypoint>(16, waypoints_);
      }
      if (hasMobsPower) {
        output.WriteInt32(17, mobsPower_);
      }
      // Icon has no has-flag and is written even when the point was built with a null icon.
      output.WriteString(18, icon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field by field, so a flag that skips a write also skips its size. Fields 16
    /// to 18 have two-byte tags; for example, mobsPower 5 adds 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (hasFoodPrice) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, foodPrice_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, title_);
      size += pb::CodedOutputStream.ComputeEnumSize(8, (int) PointType);
      size += pb::CodedOutputStream.ComputeFloatSize(9, pointX_);
      size += pb::CodedOutputStream.ComputeFloatSize(10, pointY_);
      size += pb::CodedOutputStream.ComputeFloatSize(11, pointZ_);
      if (hasBattleBackground) {
        size += pb::CodedOutputStream.ComputeEnumSize(12, (int) BattleBackground);
      }
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(13, element);
        }
      }
      if (hasCompleteRequired) {
        size += pb::CodedOutputStream.ComputeBoolSize(15, completeRequired_);
      }
      if (waypoints_ != null) {
        foreach (global::Sh.Settings.TravelPoint.Types.Waypoint element in waypoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(16, element);
        }
      }
      if (hasMobsPower) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, mobsPower_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(18, icon_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Optional fields are equal when both are absent, or when both are present with equal values.
    /// The unused value behind a false flag is ignored.
    /// </summary>
    public override bool Equals(object obj) {
      TravelPoint other = obj as TravelPoint;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Points with hasFoodPrice false compare equal even if their stored foodPrice_ values
      // differ.
      if (hasFoodPrice != other.hasFoodPrice || (hasFoodPrice && !foodPrice_.Equals(other.foodPrice_))) return false;
      if (title_ != other.title_) return false;
      if (pointType_ != other.pointType_) return false;
      if (pointX_ != other.pointX_) return false;
      if (pointY_ != other.pointY_) return false;
      if (pointZ_ != other.pointZ_) return false;
      if (hasBattleBackground != other.hasBattleBackground || (hasBattleBackground && !battleBackground_.Equals(other.battleBackground_))) return false;
      // Shares the zone's rule: the same collection instance skips the loop; otherwise counts and
      // then elements must match in order.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if (hasCompleteRequired != other.hasCompleteRequired || (hasCompleteRequired && !completeRequired_.Equals(other.completeRequired_))) return false;
      // Waypoints are compared with Waypoint.Equals, so a NaN coordinate makes two otherwise
      // identical points unequal.
      if (waypoints_ != other.waypoints_) {
        if (waypoints_.Count != other.waypoints_.Count) return false;
        for (int ix = 0; ix < waypoints_.Count; ix++) {
          if (!waypoints_[ix].Equals(other.waypoints_[ix])) return false;
        }
      }
      if (hasMobsPower != other.hasMobsPower || (hasMobsPower && !mobsPower_.Equals(other.mobsPower_))) return false;
      if (icon_ != other.icon_) return false;
      return true;
    }
    
    /// <summary>
    /// Optional fields pass their has-flag, so absent values are treated as not set, while
    /// always-present fields pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("foodPrice", hasFoodPrice, foodPrice_, writer);
      PrintField("title", true, title_, writer);
      PrintField("pointType", true, pointType_, writer);
      PrintField("pointX", true, pointX_, writer);
      PrintField("pointY", true, pointY_, writer);
      PrintField("pointZ", true, pointZ_, writer);
      PrintField("battleBackground", hasBattleBackground, battleBackground_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("completeRequired", hasCompleteRequired, completeRequired_, writer);
      PrintField("waypoints", waypoints_, writer);
      PrintField("mobsPower", hasMobsPower, mobsPower_, writer);
      PrintField("icon", true, icon_, writer);
    }
  }
  
  #endregion
  
}
