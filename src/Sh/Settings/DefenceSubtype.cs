/*
 * Defines a read-only protobuf-lite message for a defence subtype and two nested messages,
 * UnitOnDefence and DefenceSubtypeGrade. Each subtype holds a list of grades, and each grade may
 * hold one unit. Every message is built in one of two ways: from explicit values through its
 * public constructor, or from a coded stream, where a loop dispatches on each wire tag and stores
 * the matching field. Writing goes the other way: WriteTo emits fields by number, and
 * CalcSerializedSize must count exactly the same bytes. Equals compares every field, comparing
 * lists element by element, and each type exposes a shared default instance built in its static
 * constructor.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefenceSubtype : pb::GeneratedMessageLite<DefenceSubtype> {
    private readonly int id_;

    private readonly string name_;

    private readonly string icon_;

    /// <summary>
    /// After construction ends normally this is not null, because a missing list is replaced by the
    /// shared empty collection. Equals, WriteTo and the size count all read Count without checking
    /// for null.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    /// <summary>
    /// Reports only emptiness; it reads Count, so it relies on the field already being set.
    /// </summary>
    public bool RestrictionsNullOrEmpty { get { return this.restrictions_.Count == 0; } }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    /// <summary>
    /// Follows the same rule as restrictions_: the shared empty collection stands in for an absent
    /// list. This list is the path from a subtype down to its grades and their units.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade> grades_;
    public bool GradesNullOrEmpty { get { return this.grades_.Count == 0; } }
    public sco::ReadOnlyCollection<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade> GradesList {
      get { return grades_; }
    }
    
    private readonly string graphicsName_;

    /// <summary>
    /// The initializer matters for the stream constructor: when tag 56 never appears, the field
    /// keeps RED, whose wire value is 0.
    /// </summary>
    private readonly global::Sh.Settings.DefenceSubtype.Types.GraphicsColor color_ = global::Sh.Settings.DefenceSubtype.Types.GraphicsColor.RED;

    private readonly int abilityId_;

    #region Constructors
    /// <summary>
    /// Sets both lists to the shared empty collection; all other fields keep their defaults, and
    /// color_ stays RED from its initializer.
    /// </summary>
    private DefenceSubtype() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      grades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade>();
    } 
    
    private static readonly DefenceSubtype defaultInstance;

    /// <summary>
    /// Wraps each given list in a ReadOnlyCollection view without copying it, so later changes to
    /// the caller's list show through. A null list becomes the shared empty collection from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    public DefenceSubtype(int _id, string _name, string _icon, string _graphicsName, global::Sh.Settings.DefenceSubtype.Types.GraphicsColor _color, int _abilityId, scg::IList<global::Sh.Settings.Restriction> _restrictions, scg::IList<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade> _grades
    ) {
      id_ = _id;
      name_ = _name;
      icon_ = _icon;
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      grades_ = _grades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade>() : new sco::ReadOnlyCollection<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade>(_grades);
      graphicsName_ = _graphicsName;
      color_ = _color;
      abilityId_ = _abilityId;
    }
    
    /// <summary>
    /// Reads fields until ReadTag reports no more tags. Each tag packs field number and wire type
    /// as (number &lt;&lt; 3) | type: 8 is field 1 as a varint, 18 is field 2 length-delimited, and
    /// 56 is field 7 as a varint. Fields the stream does not set keep their defaults: 0, null, or
    /// RED for color_.
    /// </summary>
    public DefenceSubtype(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 can never be a field key, so the input is rejected with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is nested as a group, so the
            // constructor returns at once and skips the steps after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this reader does not list go to ParseUnknownField. That includes a known
            // number with another wire type, such as tag 10 (field 1, length-delimited).
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          case 34: {
            // Tag 34 is field 4, length-delimited. The result of ReadMessageArray is assigned to
            // restrictions_, with each element parsed against Restriction's default instance.
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            grades_ = input.ReadMessageArray<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade>(tag, global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            input.ReadString(out graphicsName_);
            break;
          }
          case 56: {
            // Tag 56 is field 7 as a varint, read as a GraphicsColor into color_ by reference.
            input.ReadEnum<global::Sh.Settings.DefenceSubtype.Types.GraphicsColor>(ref color_);
            break;
          }
          case 64: {
            input.ReadInt32(out abilityId_);
            break;
          }
        }
      }
      // Lists that never appeared in the stream are still null here. The shared empty collection
      // replaces them so that later Count reads work.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (grades_ == null) {
        grades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade>();
      }
      input.CheckLastTagZero();
    }
    #endregion
    
    #region Readonly static properties / methods
    /// <summary>
    /// Builds the default instance with zero ids, null strings, RED and empty lists. Reading
    /// Defences.Descriptor makes that class run its static initialization first; the comparison's
    /// result is discarded.
    /// </summary>
    static DefenceSubtype() {
      defaultInstance = new DefenceSubtype(0, null, null, null, global::Sh.Settings.DefenceSubtype.Types.GraphicsColor.RED, 0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
    }
    #endregion
    
    /// <summary>
    /// Lets the base type build a new message from a stream through the reading constructor; the
    /// instance it is called on is not used.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DefenceSubtype(input, extensionRegistry);
    }
    
    /// <summary>
    /// Compares all eight fields. Strings use value equality, so two nulls are equal. Lists that
    /// are the same object skip the loop. Otherwise their counts must match and elements are
    /// compared pairwise by index, so order matters: [A, B] differs from [B, A].
    /// </summary>
    public override bool Equals(object obj) {
      DefenceSubtype other = obj as DefenceSubtype;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (name_ != other.name_) return false;
      if (icon_ != other.icon_) return false;
      if(restrictions_ != other.restrictions_) {
        if(restrictions_.Count != other.restrictions_.Count) return false;
        for(int ix=0; ix < restrictions_.Count; ix++) {
          if(!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      if(grades_ != other.grades_) {
        if(grades_.Count != other.grades_.Count) return false;
        for(int ix=0; ix < grades_.Count; ix++) {
          if(!grades_[ix].Equals(other.grades_[ix])) return false;
        }
      }
      if (graphicsName_ != other.graphicsName_) return false;
      if (color_ != other.color_) return false;
      if (abilityId_ != other.abilityId_) return false;
      
      return true;
    }
    
    /// <summary>
    /// Every instance hashes to 0. Equal instances therefore always have equal hashes, but all
    /// instances fall into one hash bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Prints the fields in field-number order, 1 through 8.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("grades", grades_, writer);
      PrintField("graphicsName", true, graphicsName_, writer);
      PrintField("color", true, color_, writer);
      PrintField("abilityId", true, abilityId_, writer);
    }
    #region MessageLite
    
    /// <summary>
    /// Emits fields in ascending number, 1 to 8. Scalars and strings are written every time, even
    /// when zero. Each list is written only when it is non-empty, so an empty list leaves no bytes
    /// and reads back as the shared empty collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      output.WriteString(3, icon_);
      if (restrictions_.Count > 0) {
        output.WriteMessageArray(4, restrictions_);
      }
      if (grades_.Count > 0) {
        output.WriteMessageArray(5, grades_);
      }
      output.WriteString(6, graphicsName_);
      // WriteEnum receives both the numeric value and the enum itself; the number is what goes on
      // the wire, so BLUE is written as 2.
      output.WriteEnum(7, (int) color_, color_);
      output.WriteInt32(8, abilityId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Recomputed on every SerializedSize read rather than cached. It must count exactly what
    /// WriteTo emits. Each list element adds its own tag and length prefix through
    /// ComputeMessageSize, and an empty list adds nothing, matching WriteTo's Count check.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      foreach (global::Sh.Settings.Restriction element in restrictions_) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::Sh.Settings.DefenceSubtype.Types.DefenceSubtypeGrade element in grades_) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, graphicsName_);
      size += pb::CodedOutputStream.ComputeEnumSize(7, (int) Color);
      size += pb::CodedOutputStream.ComputeInt32Size(8, abilityId_);
      return size;
    }
    
    /// <summary>
    /// Shared and built once in the static constructor; DefaultInstanceForType returns this same
    /// object.
    /// </summary>
    public static DefenceSubtype DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DefenceSubtype DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string GraphicsName {
      get { return graphicsName_; }
    }
    
    public global::Sh.Settings.DefenceSubtype.Types.GraphicsColor Color {
      get { return color_; }
    }
    
    public int AbilityId {
      get { return abilityId_; }
    }
    #endregion
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These are the wire values of field 7. RED is 0, the value a subtype has when the field is
      /// absent.
      /// </summary>
      public enum GraphicsColor {
        RED = 0,
        GREEN = 1,
        BLUE = 2,
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class UnitOnDefence : pb::GeneratedMessageLite<UnitOnDefence> {
        private readonly string skeleton_;

        private readonly sco::ReadOnlyCollection<int> defaultEquipmentIds_;
        public bool DefaultEquipmentIdsNullOrEmpty { get { return this.defaultEquipmentIds_.Count == 0; } }
        public sco::ReadOnlyCollection<int> DefaultEquipmentIdsList {
          get { return defaultEquipmentIds_; }
        }
        
        private readonly sco::ReadOnlyCollection<int> equipmentIds_;
        public bool EquipmentIdsNullOrEmpty { get { return this.equipmentIds_.Count == 0; } }
        public sco::ReadOnlyCollection<int> EquipmentIdsList {
          get { return equipmentIds_; }
        }
        
        /// <summary>
        /// Records whether a scale was supplied. Equals, PrintTo, WriteTo and the size count all
        /// test this flag, because skeletonScale_ holds 0.6 whether or not a scale was set.
        /// </summary>
        private readonly bool hasSkeletonScale;
        private readonly float skeletonScale_ = 0.6F;

        #region Constructors
        private UnitOnDefence() {
          defaultEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
        } 
        
        private static readonly UnitOnDefence defaultInstance;

        /// <summary>
        /// Passing null for _skeletonScale leaves the scale at 0.6 with the flag false. Any value,
        /// including 0.6, sets the flag.
        /// </summary>
        public UnitOnDefence(
          string _skeleton, scg::IList<int> _defaultEquipmentIds, scg::IList<int> _equipmentIds, float? _skeletonScale
        ) {
          skeleton_ = _skeleton;
          defaultEquipmentIds_ = _defaultEquipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_defaultEquipmentIds);
          equipmentIds_ = _equipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_equipmentIds);
          if (_skeletonScale != null) {
            skeletonScale_ = _skeletonScale.Value;
            hasSkeletonScale = true;
          }
        }
        
        public UnitOnDefence(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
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
                input.ReadString(out skeleton_);
                break;
              }
              // Each id list accepts two keys for its field. Key 16 is field 2 as a varint and 18
              // is field 2 length-delimited; 24 and 26 are the same pair for field 3. Both keys
              // are passed to ReadInt32Array together with the tag.
              case 16:
              case 18: {
                defaultEquipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
              case 24:
              case 26: {
                equipmentIds_ = input.ReadInt32Array(tag);
                break;
              }
              // Tag 37 is field 4 with wire type 5, a fixed 32-bit float. ReadFloat's return value
              // becomes the presence flag.
              case 37: {
                hasSkeletonScale = input.ReadFloat(out skeletonScale_);
                break;
              }
            }
          }
          if (defaultEquipmentIds_ == null) {
            defaultEquipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          if (equipmentIds_ == null) {
            equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        #endregion
        
        #region Readonly static properties / methods
        static UnitOnDefence() {
          // The default instance is built with 0.6F passed explicitly, so its hasSkeletonScale is
          // true, unlike an instance built with null.
          defaultInstance = new UnitOnDefence(null, null, null, 0.6F);
          object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
        }
        #endregion
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new UnitOnDefence(input, extensionRegistry);
        }
        
        public override bool Equals(object obj) {
          UnitOnDefence other = obj as UnitOnDefence;
          if (other == null) return false;
          if (skeleton_ != other.skeleton_) return false;
          if(defaultEquipmentIds_ != other.defaultEquipmentIds_) {
            if(defaultEquipmentIds_.Count != other.defaultEquipmentIds_.Count) return false;
            for(int ix=0; ix < defaultEquipmentIds_.Count; ix++) {
              if(!defaultEquipmentIds_[ix].Equals(other.defaultEquipmentIds_[ix])) return false;
            }
          }
          if(equipmentIds_ != other.equipmentIds_) {
            if(equipmentIds_.Count != other.equipmentIds_.Count) return false;
            for(int ix=0; ix < equipmentIds_.Count; ix++) {
              if(!equipmentIds_[ix].Equals(other.equipmentIds_[ix])) return false;
            }
          }
          // When the flags differ, the instances are unequal. When neither side has a scale, the
          // stored values are not compared.
          if (hasSkeletonScale != other.hasSkeletonScale || (hasSkeletonScale && !skeletonScale_.Equals(other.skeletonScale_))) return false;
          
          return true;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("skeleton", true, skeleton_, writer);
          PrintField("defaultEquipmentIds", defaultEquipmentIds_, writer);
          PrintField("equipmentIds", equipmentIds_, writer);
          PrintField("skeletonScale", hasSkeletonScale, skeletonScale_, writer);
        }
        #region MessageLite
        
        /// <summary>
        /// Field 1 is always written. Each id list is written through WriteInt32Array only when it
        /// is non-empty, and field 4 only when hasSkeletonScale is set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteString(1, skeleton_);
          if (defaultEquipmentIds_.Count > 0) {
            output.WriteInt32Array(2, defaultEquipmentIds_);
          }
          if (equipmentIds_.Count > 0) {
            output.WriteInt32Array(3, equipmentIds_);
          }
          if (hasSkeletonScale) {
            output.WriteFloat(4, SkeletonScale);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Must match WriteTo byte for byte. For each list, dataSize sums the varint size of every
        /// element, and one more byte per element covers its one-byte tag. For example, ids [5,
        /// 300] add 1 + 2 bytes of data plus 2 tag bytes, 5 in all. An empty list adds 0, and the
        /// scale adds its size only when present.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, skeleton_);
          {
            int dataSize = 0;
            foreach (int element in DefaultEquipmentIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * defaultEquipmentIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in EquipmentIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * equipmentIds_.Count;
          }
          if (hasSkeletonScale) {
            size += pb::CodedOutputStream.ComputeFloatSize(4, SkeletonScale);
          }
          return size;
        }
        
        public static UnitOnDefence DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override UnitOnDefence DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string Skeleton {
          get { return skeleton_; }
        }
        
        public bool HasSkeletonScale {
          get { return hasSkeletonScale; }
        }
        public float SkeletonScale {
          get { return skeletonScale_; }
        }
        
        #endregion
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class DefenceSubtypeGrade : pb::GeneratedMessageLite<DefenceSubtypeGrade> {
        private readonly int grade_;

        private readonly global::Sh.Settings.Resources enablePrice_;

        private readonly global::Sh.Settings.DefenceSubtype.Types.UnitOnDefence unit_;

        #region Constructors
        private DefenceSubtypeGrade() { } 
        
        private static readonly DefenceSubtypeGrade defaultInstance;

        public DefenceSubtypeGrade(
          int _grade, global::Sh.Settings.Resources _enablePrice, global::Sh.Settings.DefenceSubtype.Types.UnitOnDefence _unit
        ) {
          grade_ = _grade;
          enablePrice_ = _enablePrice;
          unit_ = _unit;
        }
        
        public DefenceSubtypeGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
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
                input.ReadInt32(out grade_);
                break;
              }
              case 18: {
                // Tag 18 is field 2 and 26 is field 3, both length-delimited sub-messages read
                // against their types' default instances.
                enablePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                unit_ = input.ReadMessage<global::Sh.Settings.DefenceSubtype.Types.UnitOnDefence>(global::Sh.Settings.DefenceSubtype.Types.UnitOnDefence.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        #endregion
        
        #region Readonly static properties / methods
        static DefenceSubtypeGrade() {
          defaultInstance = new DefenceSubtypeGrade(0, null, null);
          object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
        }
        #endregion
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new DefenceSubtypeGrade(input, extensionRegistry);
        }
        
        public override bool Equals(object obj) {
          DefenceSubtypeGrade other = obj as DefenceSubtypeGrade;
          if (other == null) return false;
          if (grade_ != other.grade_) return false;
          // Null-aware: two nulls match, a null and a non-null differ, and otherwise the
          // sub-message's own Equals decides.
          if (enablePrice_ == null) { if (other.enablePrice_ != null) return false; }  else if (!enablePrice_.Equals(other.enablePrice_)) return false;
          if (unit_ == null) { if (other.unit_ != null) return false; }  else if (!unit_.Equals(other.unit_)) return false;
          
          return true;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("grade", true, grade_, writer);
          PrintField("enablePrice", true, enablePrice_, writer);
          PrintField("unit", unit_ != null, unit_, writer);
        }
        #region MessageLite
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, grade_);
          if (enablePrice_ != null) {
            output.WriteMessage(2, enablePrice_);
          }
          if (unit_ != null) {
            output.WriteMessage(3, unit_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Mirrors WriteTo: field 1 is always counted, and fields 2 and 3 only when non-null, each
        /// with its own tag and length prefix.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, grade_);
          if (enablePrice_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, EnablePrice);
          }
          if (unit_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, Unit);
          }
          return size;
        }
        
        public static DefenceSubtypeGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override DefenceSubtypeGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Grade {
          get { return grade_; }
        }
        
        public global::Sh.Settings.Resources EnablePrice {
          get { return enablePrice_; }
        }
        
        /// <summary>
        /// Presence is just the null test on unit_; there is no separate flag like the one
        /// UnitOnDefence keeps for its scale.
        /// </summary>
        public bool HasUnit {
          get { return unit_ != null; }
        }
        public global::Sh.Settings.DefenceSubtype.Types.UnitOnDefence Unit {
          get { return unit_; }
        }
        
        #endregion
      }
      
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
