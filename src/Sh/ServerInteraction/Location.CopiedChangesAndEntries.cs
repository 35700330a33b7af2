/*
 * Defines four top-level protocol-buffer lite message classes and one nested one. Each is
 * immutable after construction and converts between its field values and the protobuf wire format.
 * Each class is built either from explicit values or by a stream constructor that loops over tags,
 * sends known tags to typed reads and hands the rest to ParseUnknownField. WriteTo emits fields in
 * ascending field-number order, and CalcSerializedSize adds the encoded sizes of the same fields.
 * CopiedLocationChanges holds a repeated list of UnitNameChange messages and an optional id with
 * its own presence flag; every other scalar and string field is written unconditionally. Each
 * static constructor builds a default instance with zero or null fields and reads
 * Location.Descriptor so that type is initialized.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopiedLocationChanges : pb::GeneratedMessageLite<CopiedLocationChanges> {
    /// <summary>
    /// Shared instance built by the static constructor with null strings, an empty list and no id;
    /// DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    private static readonly CopiedLocationChanges defaultInstance;
    private string characterName_;
    /// <summary>
    /// The two value constructors set this to the cached empty read-only collection when no list is
    /// supplied, so Count can be read on those instances.
    /// </summary>
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange> unitNameChanges_;
    /// <summary>
    /// Presence flag for origId_, needed because a stored 0 cannot tell "set to zero" from "not
    /// set"; WriteTo, CalcSerializedSize, Equals and PrintTo all consult it.
    /// </summary>
    private bool hasOrigId;
    private int origId_;
    private string heroName_;
    private CopiedLocationChanges() {
      unitNameChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange>();
    }
    /// <summary>
    /// A null _origId leaves hasOrigId false and origId_ at 0. Passing 0 instead sets the flag, so
    /// that instance serializes field 3 with value 0 and is not Equal to one built with null.
    /// </summary>
    public CopiedLocationChanges(string _characterName, scg::IList<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange> _unitNameChanges, int? _origId, string _heroName) {
      characterName_ = _characterName;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes the
      // caller makes to that list show through this message.
      unitNameChanges_ = _unitNameChanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange>(_unitNameChanges);
      if (_origId != null) {
        origId_ = _origId.Value;
        hasOrigId = true;
      }
      heroName_ = _heroName;
    }
    /// <summary>
    /// Fills the fields straight from the stream; a field that never appears keeps its default
    /// (null string, 0 id, no presence flag).
    /// </summary>
    public CopiedLocationChanges(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of input, which ends the loop.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 holds field number 0, which protobuf does not allow, so it is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // In C# the default label matches only when no case label does, wherever it sits. An
          // end-group tag ends this message when it is parsed as a group; any other unlisted tag,
          // such as an unknown field number, goes to ParseUnknownField.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return ;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 = field 1 << 3 | wire type 2 (length-delimited): the character name.
          case 10: {
            input.ReadString(out characterName_);
            break;
          }
          // Tag 18 = field 2, length-delimited: UnitNameChange messages, parsed with the nested
          // type's default instance as the prototype.
          case 18: {
            unitNameChanges_ = input.ReadMessageArray<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange>(tag, global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 24 = field 3 << 3 | wire type 0 (varint); the presence flag takes the value that
          // ReadInt32 returns.
          case 24: {
            hasOrigId = input.ReadInt32(out origId_);
            break;
          }
          // Tag 34 = field 4, length-delimited: the hero name.
          case 34: {
            input.ReadString(out heroName_);
            break;
          }
        }
      }
      // If field 2 never appeared, the list is still null at this point; this swaps in the cached
      // empty collection.
      if (unitNameChanges_ == null) {
        unitNameChanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange>();
      }
      input.CheckLastTagZero();
    }
    static CopiedLocationChanges() {
      // Passing null for the id leaves the default instance with HasOrigId false. Its WriteTo
      // therefore omits field 3.
      defaultInstance = new CopiedLocationChanges(null, null, null, null);
      // Reading Location.Descriptor makes that type's static initialization run; the comparison
      // result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    /// <summary>
    /// Factory reached through the IMessageLite interface; it delegates to the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input,pb::ExtensionRegistry extensionRegistry) { return new CopiedLocationChanges(input, extensionRegistry); }
    public static CopiedLocationChanges DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CopiedLocationChanges DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string CharacterName {
      get { return characterName_; }
    }
    
    /// <summary>
    /// Tests only Count == 0 and reads Count without a null check.
    /// </summary>
    public bool UnitNameChangesNullOrEmpty {
      get { return unitNameChanges_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange> UnitNameChangesList {
      get { return unitNameChanges_; }
    }

    public bool HasOrigId {
      get { return hasOrigId; }
    }
    public int OrigId {
      get { return origId_; }
    }

    public string HeroName {
      get { return heroName_; }
    }
    
    /// <summary>
    /// Writes fields in ascending order 1 to 4. Field 2 is written only when the list has elements,
    /// and field 3 only when HasOrigId is true.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, characterName_);
      if (unitNameChanges_ != null) {
        if (unitNameChanges_.Count > 0) {
          output.WriteMessageArray(2, unitNameChanges_);
        }
      }
      if (hasOrigId) {
        output.WriteInt32(3, origId_);
      }
      output.WriteString(4, heroName_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the encoded size, tag bytes included, of each field WriteTo emits. An empty list adds
    /// 0, which matches WriteTo skipping field 2; with no units and no id, the total is just the
    /// two string fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, characterName_);
      if (unitNameChanges_ != null) {
        foreach (global::Sh.ServerInteraction.CopiedLocationChanges.Types.UnitNameChange element in unitNameChanges_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasOrigId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, origId_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, heroName_);
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, so objects that Equals matches always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares by value field by field and returns false at the first difference; an argument of
    /// another type or null gives false.
    /// </summary>
    public override bool Equals(object obj) {
      CopiedLocationChanges other = obj as CopiedLocationChanges;
      if (other == null) return false;
      if (characterName_ != other.characterName_) return false;
      // When both refer to the same collection, such as the shared cached empty one, the loop is
      // skipped. Otherwise lengths must match and elements are compared pairwise in order, so the
      // same changes in a different order are unequal.
      if (unitNameChanges_ != other.unitNameChanges_) {
        if (unitNameChanges_.Count != other.unitNameChanges_.Count) return false;
        for (int ix=0; ix < unitNameChanges_.Count; ix++)
          if (!unitNameChanges_[ix].Equals(other.unitNameChanges_[ix])) return false;
      }
      // Unequal when only one side has the id; the values themselves are compared only when both
      // have it.
      if (hasOrigId != other.hasOrigId || (hasOrigId && !origId_.Equals(other.origId_))) return false;
      // C# string != compares contents, and two null names count as equal.
      if (heroName_ != other.heroName_) return false;
      return true;
    }
    
    /// <summary>
    /// Passes the presence flag for origId, where the always-written fields pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("characterName", true, characterName_, writer);
      PrintField("unitNameChanges", unitNameChanges_, writer);
      PrintField("origId", hasOrigId, origId_, writer);
      PrintField("heroName", true, heroName_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class UnitNameChange : pb::GeneratedMessageLite<UnitNameChange> {
        private static readonly UnitNameChange defaultInstance;
        private int unitId_;
        private string unitName_;
        private UnitNameChange() { }
        public UnitNameChange(int _unitId, string _unitName) {
          unitId_ = _unitId;
          unitName_ = _unitName;
        }
        /// <summary>
        /// Reads tag 8 (field 1, varint) and tag 18 (field 2, length-delimited); tag 0, end-group
        /// and unknown tags are handled as in the outer parser.
        /// </summary>
        public UnitNameChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return ;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out unitId_);
                break;
              }
              case 18: {
                input.ReadString(out unitName_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        static UnitNameChange() {
          // Default instance: id 0 and a null name.
          defaultInstance = new UnitNameChange(0, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input,pb::ExtensionRegistry extensionRegistry) { return new UnitNameChange(input, extensionRegistry); }
        public static UnitNameChange DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override UnitNameChange DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int UnitId {
          get { return unitId_; }
        }

        public string UnitName {
          get { return unitName_; }
        }
        
        /// <summary>
        /// Writes the unit id as field 1, then the name as field 2, even when the id is 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, unitId_);
          output.WriteString(2, unitName_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
          size += pb::CodedOutputStream.ComputeStringSize(2, unitName_);
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Equal only when both the id and the name match; the names are compared by content.
        /// </summary>
        public override bool Equals(object obj) {
          UnitNameChange other = obj as UnitNameChange;
          if (other == null) return false;
          if (unitId_ != other.unitId_) return false;
          if (unitName_ != other.unitName_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("unitId", true, unitId_, writer);
          PrintField("unitName", true, unitName_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AnimalEntry : pb::GeneratedMessageLite<AnimalEntry> {
    private static readonly AnimalEntry defaultInstance;
    private int id_;
    private int animalId_;
    private string name_;
    private AnimalEntry() { }
    public AnimalEntry(int _id, int _animalId, string _name) {
      id_ = _id;
      animalId_ = _animalId;
      name_ = _name;
    }
    /// <summary>
    /// Parses tags 8 and 16 (fields 1 and 2, varint) and 26 (field 3 &lt;&lt; 3 | 2,
    /// length-delimited); other tags follow the shared rules.
    /// </summary>
    public AnimalEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return ;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out animalId_);
            break;
          }
          case 26: {
            input.ReadString(out name_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static AnimalEntry() {
      // Default instance: both ids 0 and a null name.
      defaultInstance = new AnimalEntry(0, 0, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input,pb::ExtensionRegistry extensionRegistry) { return new AnimalEntry(input, extensionRegistry); }
    public static AnimalEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AnimalEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }

    public int AnimalId {
      get { return animalId_; }
    }

    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// Writes all three fields in number order, including zero values.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, animalId_);
      output.WriteString(3, name_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, animalId_);
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the two ids and then the name by content; two null names count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      AnimalEntry other = obj as AnimalEntry;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (animalId_ != other.animalId_) return false;
      if (name_ != other.name_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("animalId", true, animalId_, writer);
      PrintField("name", true, name_, writer);
    }
    
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AutoClickerEntry : pb::GeneratedMessageLite<AutoClickerEntry> {
    private static readonly AutoClickerEntry defaultInstance;
    private int id_;
    private int startTime_;
    private int duration_;
    private int initialDuration_;
    private AutoClickerEntry() { }
    public AutoClickerEntry(int _id, int _startTime, int _duration, int _initialDuration) {
      id_ = _id;
      startTime_ = _startTime;
      duration_ = _duration;
      initialDuration_ = _initialDuration;
    }
    public AutoClickerEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return ;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // 32 = field 4 << 3 | wire type 0; 40 and 48 encode fields 5 and 6 the same way.
          case 32: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 40: {
            input.ReadInt32(out duration_);
            break;
          }
          case 48: {
            input.ReadInt32(out initialDuration_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static AutoClickerEntry() {
      defaultInstance = new AutoClickerEntry(0, 0, 0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input,pb::ExtensionRegistry extensionRegistry) { return new AutoClickerEntry(input, extensionRegistry); }
    public static AutoClickerEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AutoClickerEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }

    public int StartTime {
      get { return startTime_; }
    }

    public int Duration {
      get { return duration_; }
    }

    public int InitialDuration {
      get { return initialDuration_; }
    }
    
    /// <summary>
    /// Writes the four fields in the order 1, 4, 5, 6 on every call, zeros included.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(4, startTime_);
      output.WriteInt32(5, duration_);
      output.WriteInt32(6, initialDuration_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each field costs a one-byte tag plus its varint. With all four values 0 the total is 4 × 2 =
    /// 8 bytes; a negative int32 takes 10 bytes of varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(5, duration_);
      size += pb::CodedOutputStream.ComputeInt32Size(6, initialDuration_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      AutoClickerEntry other = obj as AutoClickerEntry;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (startTime_ != other.startTime_) return false;
      if (duration_ != other.duration_) return false;
      if (initialDuration_ != other.initialDuration_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("duration", true, duration_, writer);
      PrintField("initialDuration", true, initialDuration_, writer);
    }
    
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpellInfo : pb::GeneratedMessageLite<SpellInfo> {
    private static readonly SpellInfo defaultInstance;
    private int id_;
    private int grade_;
    private SpellInfo() { }
    public SpellInfo(int _id, int _grade) {
      id_ = _id;
      grade_ = _grade;
    }
    /// <summary>
    /// Parses tags 8 and 16, the varint fields 1 and 2; other tags follow the same rules as the
    /// other parsers.
    /// </summary>
    public SpellInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return ;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out grade_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static SpellInfo() {
      defaultInstance = new SpellInfo(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input,pb::ExtensionRegistry extensionRegistry) { return new SpellInfo(input, extensionRegistry); }
    public static SpellInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SpellInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }

    public int Grade {
      get { return grade_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, grade_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: id 5 and grade 2 need one varint byte each, giving 2 + 2 = 4 bytes; id 300 needs
    /// two varint bytes, giving 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal only when both id and grade match.
    /// </summary>
    public override bool Equals(object obj) {
      SpellInfo other = obj as SpellInfo;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (grade_ != other.grade_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("grade", true, grade_, writer);
    }
    
  }
  

}
