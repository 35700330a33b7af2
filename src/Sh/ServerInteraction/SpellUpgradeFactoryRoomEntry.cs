/*
 * Defines three immutable protocol buffer messages on the lite runtime. The outer message holds a
 * repeated list of SpellGrade id/grade pairs and an optional CurrentSpellUpgrade, which is a spell
 * id plus an optional RoomProcessPortion. It also declares an extension slot numbered 106 on
 * RoomEntry that points at this message. Each message is built either from values or by reading a
 * coded stream tag by tag, and is never changed afterwards. Writing sums the size first, then
 * emits fields in field-number order; Equals compares field by field, and every GetHashCode
 * returns the constant 0.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SpellUpgradeFactoryRoomEntry : pb::GeneratedMessageLite<SpellUpgradeFactoryRoomEntry> {
    private static readonly SpellUpgradeFactoryRoomEntry defaultInstance;
    
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry> Ext;
    
    /// <summary>
    /// After any constructor except an early end-group return, this is a read-only list rather than
    /// null, so GradesList and GradesNullOrEmpty can use it directly.
    /// </summary>
    private sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade> grades_;
    
    private global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade currentUpgrade_;
    
    public SpellUpgradeFactoryRoomEntry(scg::IList<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade> _grades, global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade _currentUpgrade) {
      // A null argument maps to the shared empty collection. Otherwise ReadOnlyCollection wraps
      // the caller's list without copying it, so later changes to that list show through this
      // message.
      grades_ = null == _grades ? pb::ReadOnlyCollectionsCache.Get<SpellUpgradeFactoryRoomEntry.Types.SpellGrade>() : new sco::ReadOnlyCollection<SpellUpgradeFactoryRoomEntry.Types.SpellGrade>(_grades);
      currentUpgrade_ = _currentUpgrade;
    }
    public SpellUpgradeFactoryRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs field number and wire type as (field << 3) | type, so the cases below match
      // whole tag values rather than field numbers.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 never encodes a real field, so the stream is rejected instead of looping on
            // it.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was nested as a group, and parsing stops
            // at that point.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this version does not know are handed to the base class's ParseUnknownField,
            // so newer senders can add fields without breaking the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 is 1 << 3 | 2, meaning field 1 (grades) as a length-delimited message.
            grades_ = input.ReadMessageArray<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade>(tag, global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // Tag 18 is 2 << 3 | 2, meaning field 2 as a length-delimited message. If the field
            // repeats, the last occurrence wins because it is assigned again.
            currentUpgrade_ = input.ReadMessage<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade>(global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 1 never appeared, grades_ is still null here, so the shared empty list is
      // substituted to keep the non-null rule above.
      if (grades_ == null) grades_ = pb::ReadOnlyCollectionsCache.Get<SpellUpgradeFactoryRoomEntry.Types.SpellGrade>();
      input.CheckLastTagZero();
    }
    
    static SpellUpgradeFactoryRoomEntry() {
      // The default instance has an empty grade list, via the constructor's null branch, and no
      // current upgrade.
      defaultInstance = new SpellUpgradeFactoryRoomEntry((scg::IList<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade>)null, (global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade)null);
      // The comparison result is discarded. Reading Location.Descriptor only forces that type's
      // static initializer to run before this one finishes.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a default instance act as a factory that parses a fresh message of the same type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpellUpgradeFactoryRoomEntry(input, extensionRegistry);
    }
    
    public static SpellUpgradeFactoryRoomEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SpellUpgradeFactoryRoomEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool GradesNullOrEmpty {
      // Needs no null check because grades_ is non-null after both constructors' normal paths; an
      // empty list gives true.
      get { return grades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade> GradesList {
      get { return grades_; }
    }
    
    public bool HasCurrentUpgrade {
      get { return currentUpgrade_ != null; }
    }
    public global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade CurrentUpgrade {
      get { return currentUpgrade_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty grade list writes nothing, so a message with no grades and no upgrade serializes
      // to zero bytes.
      if (null != grades_ && GradesList.Count > 0) {
        output.WriteMessageArray(1, GradesList);
      }
      if (currentUpgrade_ != null) {
        output.WriteMessage(2, CurrentUpgrade);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tag, length prefix and body of each present field. For example, one grade with id 5
    /// and grade 3 has a 4-byte body, so it costs 1 tag byte, 1 length byte and 4, giving 6; two
    /// such grades give 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (null != grades_) {
        foreach (global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade element in GradesList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (currentUpgrade_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, CurrentUpgrade);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance gets the same hash, which stays consistent with Equals, but hashed
      // collections then fall back to Equals for every entry.
      return 0;
    }
    
    public override bool Equals(object obj) {
      SpellUpgradeFactoryRoomEntry other = obj as SpellUpgradeFactoryRoomEntry;
      if (other == null) return false;
      // Reference-equal lists, such as two uses of the shared empty collection, skip the element
      // loop. Otherwise grades must match pairwise in the same order, so the same grades in
      // another order are unequal.
      if (grades_ != other.grades_) {
        if (grades_.Count != other.grades_.Count) return false;
        for (int i = 0; i < grades_.Count; i++) {
          if (!grades_[i].Equals(other.grades_[i])) return false;
        }
      }
      // A missing upgrade equals only another missing upgrade; a present one defers to
      // CurrentSpellUpgrade.Equals.
      if ((currentUpgrade_ == null && other.currentUpgrade_ != null) || (currentUpgrade_ != null && !currentUpgrade_.Equals(other.currentUpgrade_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.ServerInteraction.SpellUpgradeFactoryRoomEntry.Types.SpellGrade>("grades", grades_, writer);
      // The boolean tells the base printer whether the field is present, so a null upgrade is left
      // out of the text.
      PrintField("currentUpgrade", currentUpgrade_ != null, currentUpgrade_, writer);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class SpellGrade : pb::GeneratedMessageLite<SpellGrade> {
        private static readonly SpellGrade defaultInstance;
        
        private int id_;
        private int grade_;
        
        private SpellGrade() { }
        
        public SpellGrade(int _id, int _grade) {
          id_ = _id;
          grade_ = _grade;
        }
        public SpellGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tag 8 is field 1 and tag 16 is field 2, both varints. A field missing from the
              // stream leaves its int at 0.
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
        
        static SpellGrade() {
          defaultInstance = new SpellGrade(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SpellGrade(input, extensionRegistry);
        }
        
        public static SpellGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SpellGrade DefaultInstanceForType {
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
          // Both ints are written even when they are zero, so the default instance still costs 4
          // bytes: two tag bytes and two one-byte zero values.
          output.WriteInt32(1, id_);
          output.WriteInt32(2, grade_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // A negative int32 is sign-extended to a 10-byte varint, so an id of -1 costs 11 bytes
          // with its tag, while 0 to 127 cost 2.
          size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          SpellGrade other = obj as SpellGrade;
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
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class CurrentSpellUpgrade : pb::GeneratedMessageLite<CurrentSpellUpgrade> {
        private static readonly CurrentSpellUpgrade defaultInstance;
        
        private int spellId_;
        private global::Sh.ServerInteraction.RoomProcessPortion upgradePortion_;
        
        private CurrentSpellUpgrade() { }
        
        public CurrentSpellUpgrade(int _spellId, global::Sh.ServerInteraction.RoomProcessPortion _upgradePortion) {
          spellId_ = _spellId;
          upgradePortion_ = _upgradePortion;
        }
        public CurrentSpellUpgrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out spellId_);
                break;
              }
              // Tag 26 is 3 << 3 | 2, meaning field 3 as a length-delimited message, parsed as
              // RoomProcessPortion.
              case 26: {
                upgradePortion_ = input.ReadMessage<global::Sh.ServerInteraction.RoomProcessPortion>(global::Sh.ServerInteraction.RoomProcessPortion.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static CurrentSpellUpgrade() {
          // The default has spell id 0 and no portion, so HasUpgradePortion is false on it.
          defaultInstance = new CurrentSpellUpgrade(0, (global::Sh.ServerInteraction.RoomProcessPortion)null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CurrentSpellUpgrade(input, extensionRegistry);
        }
        
        public static CurrentSpellUpgrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CurrentSpellUpgrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int SpellId {
          get { return spellId_; }
        }
        
        public bool HasUpgradePortion {
          get { return upgradePortion_ != null; }
        }
        public global::Sh.ServerInteraction.RoomProcessPortion UpgradePortion {
          get { return upgradePortion_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // The spell id is always emitted, even when it is 0, while the portion appears only when
          // present. This matches CalcSerializedSize, so both agree on the byte count.
          output.WriteInt32(1, spellId_);
          if (upgradePortion_ != null) {
            output.WriteMessage(3, UpgradePortion);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, spellId_);
          if (upgradePortion_ != null) {
            // The portion's cost is its tag byte, its varint length prefix and its own serialized
            // size.
            size += pb::CodedOutputStream.ComputeMessageSize(3, UpgradePortion);
          }
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          CurrentSpellUpgrade other = obj as CurrentSpellUpgrade;
          if (other == null) return false;
          if (spellId_ != other.spellId_) return false;
          // Null portions are equal only to null; otherwise RoomProcessPortion.Equals decides.
          if ((upgradePortion_ == null && other.upgradePortion_ != null) || (upgradePortion_ != null && !upgradePortion_.Equals(other.upgradePortion_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("spellId", true, spellId_, writer);
          // The portion is printed only when set, while spellId is always printed, including 0.
          PrintField("upgradePortion", upgradePortion_ != null, upgradePortion_, writer);
        }
      }
    }
    
  }
  #endregion
}
