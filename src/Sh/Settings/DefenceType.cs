/*
 * Holds one defence type's settings as an immutable protocol buffer message: an id, a list of
 * per-grade records, a default subtype id, a list of subtype ids, a name, a description and an
 * optional position. Instances come from either of two constructors. The value constructor wraps
 * the given lists read-only. The stream constructor reads tagged fields until the input ends, then
 * swaps any list it never saw for a shared empty one. WriteTo and CalcSerializedSize walk the
 * fields in the same order under matching presence rules. The nested grade message follows the
 * same pattern and uses a flag to record whether its optional upgrade time was set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefenceType : Google.ProtocolBuffers.GeneratedMessageLite<DefenceType> {
    /// <summary>
    /// Leaves the scalars at their defaults and points both lists at the shared cached empty
    /// collections, so the list properties can be read without null checks.
    /// </summary>
    private DefenceType() {
      grades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade>();
      subtypes_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
    }

    /// <summary>
    /// The all-defaults message returned by DefaultInstance; the value constructor turns its null
    /// lists into the cached empty collections, while its name, description and position stay null.
    /// </summary>
    private static readonly DefenceType defaultInstance = new DefenceType(0, 0, null, null, null, null, null);
    private readonly int id_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade> grades_;
    private readonly int defaultSubtypeId_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<int> subtypes_;
    private readonly string name_;
    private readonly string description_;
    private readonly global::Sh.Settings.Pair position_;
    /// <summary>
    /// Wraps the caller's lists in ReadOnlyCollection views rather than copying them, so later
    /// changes to a passed list show through this message; a null list becomes the shared empty
    /// collection.
    /// </summary>
    public DefenceType(
        int _id,
        int _defaultSubtypeId,
        string _name,
        string _description,
        System.Collections.Generic.IList<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade> _grades,
        System.Collections.Generic.IList<int> _subtypes,
        global::Sh.Settings.Pair _position) {
      this.id_ = _id;
      this.grades_ = _grades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade>(_grades);
      this.defaultSubtypeId_ = _defaultSubtypeId;
      this.subtypes_ = _subtypes == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_subtypes);
      this.name_ = _name;
      this.description_ = _description;
      this.position_ = _position;
    }

    /// <summary>
    /// Reads tags until the stream reports none left. Each tag packs the field number and wire type
    /// as number times 8 plus type, so 8 is field 1 as a varint and 18 is field 2 length-delimited.
    /// </summary>
    public DefenceType(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          // A zero tag is not a valid field and aborts the parse with an exception.
          case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
          // An end-group tag means this message was read as a group, so parsing stops here and
          // returns before the empty-list fallbacks below run.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags with unrecognised field numbers go to the base class's unknown-field handling
          // instead of failing the parse.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
          }
          // Field 1, varint: the id, read straight into the readonly field through out, which a
          // constructor may do.
          case 8: {
          input.ReadInt32(out id_);
          break;
          }
          // Field 2, length-delimited: grade messages, parsed against the DefaultInstance
          // prototype.
          case 18: {
          this.grades_ = input.ReadMessageArray<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade>(tag, global::Sh.Settings.DefenceType.Types.DefenceTypeGrade.DefaultInstance, extensionRegistry);
          break;
          }
          // Field 3, varint: the default subtype id.
          case 24: {
          input.ReadInt32(out defaultSubtypeId_);
          break;
          }
          // Field 4 arrives either as single varints (tag 32, one tag per value) or packed into
          // one length-delimited block (tag 34); ReadInt32Array receives the tag so it can handle
          // either form.
          case 32:
          case 34: {
          this.subtypes_ = input.ReadInt32Array(tag);
          break;
          }
          // Fields 5 and 6 are length-delimited strings: the name here, the description next.
          case 42: {
          input.ReadString(out name_);
          break;
          }
          case 50: {
          input.ReadString(out description_);
          break;
          }
          // Field 7: the nested position message; if it never appears, Position stays null and
          // HasPosition is false.
          case 58: {
          position_ = input.ReadMessage<global::Sh.Settings.Pair>(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
          break;
          }
        }
      }
      
      
      // Lists whose tags never appeared are still null at this point; swapping in the shared empty
      // collections lets the properties, Equals and CalcSerializedSize read Count.
      if (grades_ == null) {
        this.grades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade>();
      }
      if (subtypes_ == null) {
        this.subtypes_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Defences.Descriptor forces that class's static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static DefenceType() {
      object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
    }
    
    /// <summary>
    /// Builds a message of this type from a stream by delegating to the parsing constructor.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DefenceType(input, extensionRegistry);
    }
    
    public static global::Sh.Settings.DefenceType DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override global::Sh.Settings.DefenceType DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int Id {
      get {
        return id_;
      }
    }
    
    /// <summary>
    /// Reads Count with no null check, so it depends on grades_ having been set to a collection.
    /// </summary>
    public bool GradesNullOrEmpty {
      get {return grades_.Count == 0;}
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType.Types.DefenceTypeGrade> GradesList {
      get {
        return grades_;
      }
    }
    
    public int DefaultSubtypeId {
      get {
        return defaultSubtypeId_;
      }
    }
    
    public bool SubtypesNullOrEmpty {
      get {return subtypes_.Count == 0;}
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<int> SubtypesList {
      get {
        return subtypes_;
      }
    }
    
    public string Name {
      get {
        return name_;
      }
    }
    
    public string Description {
      get {
        return description_;
      }
    }
    
    /// <summary>
    /// Position is the only field here with a presence check, done by null test; the int and string
    /// fields have no Has flag.
    /// </summary>
    public bool HasPosition {
      get {
        return position_ != null;
      }
    }
    public global::Sh.Settings.Pair Position {
      get {
        return position_;
      }
    }
    
    /// <summary>
    /// Id, default subtype id, name and description are written every time, even at default values;
    /// the two lists are skipped when empty and position when null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (grades_ != null && grades_.Count > 0) {
        output.WriteMessageArray(2, grades_);
      }
      output.WriteInt32(3, defaultSubtypeId_);
      if (subtypes_ != null && subtypes_.Count > 0) {
        output.WriteInt32Array(4, subtypes_);
      }
      output.WriteString(5, name_);
      output.WriteString(6, description_);
      if (position_ != null) {
        output.WriteMessage(7, position_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums each field's tag-plus-value size in the order WriteTo writes them.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (grades_ != null) {
        foreach (global::Sh.Settings.DefenceType.Types.DefenceTypeGrade element in grades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, defaultSubtypeId_);
      // Each subtype id costs its own varint length plus one tag byte, added after the loop. For
      // example, ids 1 and 300 take 1 + 2 data bytes and 2 tag bytes, 5 bytes in all.
      int dataSize = 0;
      foreach (int element in SubtypesList) {
        dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += dataSize;
      size += subtypes_.Count;
      size += pb::CodedOutputStream.ComputeStringSize(5, name_);
      size += pb::CodedOutputStream.ComputeStringSize(6, description_);
      if (position_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, position_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, so hash-based collections rely entirely on Equals to tell
    /// instances apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field in declaration order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      DefenceType other = obj as DefenceType;
      if (other == null) {return false;}
      if (id_ != other.id_) return false;
      // Lists that are the same object, such as two references to the shared empty collection,
      // skip the element loop; otherwise the counts and then each element in order must match.
      if (grades_ != other.grades_) {
        if (grades_.Count != other.grades_.Count) { return false; }
        for (int ix = 0; ix < grades_.Count; ix++) {
          if (!grades_[ix].Equals(other.grades_[ix])) { return false; }
        }
      }
      if (defaultSubtypeId_ != other.defaultSubtypeId_) return false;
      if (subtypes_ != other.subtypes_) {
        if (subtypes_.Count != other.subtypes_.Count) { return false; }
        for (int ix = 0; ix < subtypes_.Count; ix++) {
          if (subtypes_[ix] != other.subtypes_[ix]) { return false; }
        }
      }
      // String != compares text rather than references and treats two nulls as equal.
      if (name_ != other.name_) return false;
      if (description_ != other.description_) return false;
      // object.Equals treats two missing positions as equal and one missing position as a
      // difference.
      if (!object.Equals(position_, other.position_)) return false;
      return true;
    }
    
    /// <summary>
    /// Scalars pass true as the presence flag so they always print; position prints only when set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("grades", grades_, writer);
      PrintField("defaultSubtypeId", true, defaultSubtypeId_, writer);
      PrintField("subtypes", subtypes_, writer);
      PrintField("name", true, name_, writer);
      PrintField("description", true, description_, writer);
      PrintField("position", position_ != null, position_, writer);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class DefenceTypeGrade : Google.ProtocolBuffers.GeneratedMessageLite<DefenceTypeGrade> {
        private DefenceTypeGrade() {
        }

        /// <summary>
        /// Default grade: zeros, no price and no upgrade time, so HasUpgradeTime is false.
        /// </summary>
        private static readonly DefenceTypeGrade defaultInstance = new DefenceTypeGrade(0, 0, null, 0);
        private readonly int grade_;
        private readonly int arsenalRoomGrade_;
        private readonly global::Sh.Settings.Resources upgradePrice_;
        /// <summary>
        /// Separates an explicit upgrade time of 0 from no upgrade time, since both leave
        /// upgradeTime_ at 0.
        /// </summary>
        private readonly bool hasUpgradeTime;
        private readonly int upgradeTime_;
        public DefenceTypeGrade(
            int _grade,
            int _arsenalRoomGrade,
            global::Sh.Settings.Resources _upgradePrice,
            System.Int32? _upgradeTime) {
          this.grade_ = _grade;
          this.arsenalRoomGrade_ = _arsenalRoomGrade;
          this.upgradePrice_ = _upgradePrice;
          // A null argument leaves both the value and the flag at their defaults.
          if (_upgradeTime != null) {
            this.upgradeTime_ = _upgradeTime.Value;
            this.hasUpgradeTime = true;
          }
        }

        /// <summary>
        /// Same tag loop as the outer parser: 8 is the grade, 16 the arsenal room grade, 26 the
        /// upgrade price message and 32 the upgrade time; unknown tags go to the base class, and an
        /// end-group tag returns early.
        /// </summary>
        public DefenceTypeGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out grade_);
              break;
              }
              case 16: {
              input.ReadInt32(out arsenalRoomGrade_);
              break;
              }
              case 26: {
              upgradePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
              }
              case 32: {
              // The flag takes ReadInt32's boolean result, so it is set only when a value was
              // read.
              hasUpgradeTime = input.ReadInt32(out upgradeTime_);
              break;
              }
            }
          }
          
          
          // No lists exist here, so no empty-collection fallback is needed before the final tag
          // check.
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Forces the static initialization of Defences, as the outer type does.
        /// </summary>
        static DefenceTypeGrade() {
          object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
        }
        
        public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new DefenceTypeGrade(input, extensionRegistry);
        }
        
        public static global::Sh.Settings.DefenceType.Types.DefenceTypeGrade DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override global::Sh.Settings.DefenceType.Types.DefenceTypeGrade DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }
        
        public int Grade {
          get {
            return grade_;
          }
        }
        
        public int ArsenalRoomGrade {
          get {
            return arsenalRoomGrade_;
          }
        }
        
        public bool HasUpgradePrice {
          get {
            return upgradePrice_ != null;
          }
        }
        public global::Sh.Settings.Resources UpgradePrice {
          get {
            return upgradePrice_;
          }
        }
        
        public bool HasUpgradeTime {
          get {
            return hasUpgradeTime;
          }
        }
        public int UpgradeTime {
          get {
            return upgradeTime_;
          }
        }
        
        /// <summary>
        /// Grade and arsenal room grade are always written; price and upgrade time only when
        /// present, as in CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, grade_);
          output.WriteInt32(2, arsenalRoomGrade_);
          if (upgradePrice_ != null) {
            output.WriteMessage(3, upgradePrice_);
          }
          if (hasUpgradeTime) {
            output.WriteInt32(4, upgradeTime_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, grade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, arsenalRoomGrade_);
          if (upgradePrice_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, upgradePrice_);
          }
          if (hasUpgradeTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, upgradeTime_);
          }
          return size;
        }
        
        /// <summary>
        /// Every grade hashes to 0, leaving hash-based lookups to Equals.
        /// </summary>
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          DefenceTypeGrade other = obj as DefenceTypeGrade;
          if (other == null) {return false;}
          if (grade_ != other.grade_) return false;
          if (arsenalRoomGrade_ != other.arsenalRoomGrade_) return false;
          if (!object.Equals(upgradePrice_, other.upgradePrice_)) return false;
          // Upgrade times are compared only when both sides have one, so two grades without an
          // upgrade time are equal here whatever upgradeTime_ holds.
          if (hasUpgradeTime != other.hasUpgradeTime || (hasUpgradeTime && !upgradeTime_.Equals(other.upgradeTime_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("grade", true, grade_, writer);
          PrintField("arsenalRoomGrade", true, arsenalRoomGrade_, writer);
          PrintField("upgradePrice", upgradePrice_ != null, upgradePrice_, writer);
          // Upgrade time prints only when its flag is set.
          PrintField("upgradeTime", hasUpgradeTime, upgradeTime_, writer);
        }
      }
      
    }
    
  }
  
  #endregion Messages
}
