/*
 * Holds a room's arsenal state as a protobuf-lite message with read-only fields: a read-only list
 * of DefenceTypeState entries, each carrying an integer id, a grade, an optional upgrade start
 * time and an active subtype id. Messages come either from the field constructors or from the
 * stream constructors. The stream constructors loop over tags, store known fields and pass the
 * rest to ParseUnknownField. WriteTo and SerializedSize both run CalcSerializedSize, so the size
 * and the written bytes follow the same presence rules. The message rides on a RoomEntry as
 * extension field 103 through Ext.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh {
  namespace ServerInteraction {
    #region Messages

#pragma warning disable 1591

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ArsenalRoomEntry : pb::GeneratedMessageLite<ArsenalRoomEntry> {
      /// <summary>
      /// The shared default is built with a null list, which the list constructor turns into the
      /// cached empty collection, so DefaultInstance reports no active types.
      /// </summary>
      private static readonly ArsenalRoomEntry defaultInstance = new ArsenalRoomEntry((scg::IList<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState>) null);
      static ArsenalRoomEntry() {
        // Reading Location.Descriptor forces that class's static initialization before this type's
        // members are used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
      }
      /// <summary>
      /// Field number under which a RoomEntry carries this message as an extension; Ext is the
      /// typed handle for that extension.
      /// </summary>
      public const int ExtFieldNumber = 103;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.ArsenalRoomEntry> Ext;
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ArsenalRoomEntry(input, extensionRegistry);
      }
      /// <summary>
      /// Reads until the stream has no more tags or an end-group tag closes the message. Tag 10 is
      /// field 1 with the length-delimited wire type, holding the repeated DefenceTypeState
      /// entries; any other nonzero tag goes to ParseUnknownField.
      /// </summary>
      public ArsenalRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              // A zero tag is never valid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 10: {
              activeTypes_ = input.ReadMessageArray<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState>(tag, global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState.DefaultInstance, extensionRegistry);
              break;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
        // When no field-1 entry was read, the cached empty collection takes the place of null, so
        // ActiveTypesList and the Count checks get a list.
        if (activeTypes_ == null) {
          activeTypes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState>();
        }
        input.CheckLastTagZero();
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class DefenceTypeState : pb::GeneratedMessageLite<DefenceTypeState> {
          /// <summary>
          /// Default entry: id, grade and subtype 0, no upgrade start time.
          /// </summary>
          private static readonly DefenceTypeState defaultInstance = new DefenceTypeState(0, 0, 0, null);
          static DefenceTypeState() {
            object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
          }
          private DefenceTypeState() {
          }
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new DefenceTypeState(input, extensionRegistry);
          }
          /// <summary>
          /// Tags 8, 16, 24 and 32 are fields 1 to 4 with the varint wire type. Only field 3
          /// records presence, through the bool ReadInt32 returns; fields 1, 2 and 4 missing from
          /// the stream stay 0.
          /// </summary>
          public DefenceTypeState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
              switch (tag) {
                case 0:
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                case 8: {
                  input.ReadInt32(out id_);
                  break;
                }
                case 16: {
                  input.ReadInt32(out grade_);
                  break;
                }
                case 24: {
                  hasStartUpgradeTime = input.ReadInt32(out startUpgradeTime_);
                  break;
                }
                case 32: {
                  input.ReadInt32(out activeSubtypeId_);
                  break;
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    input.CheckLastTagZero();
                    return;
                  }
                  ParseUnknownField(input, extensionRegistry, tag);
                  break;
                }
              }
            }
            input.CheckLastTagZero();
          }
          /// <summary>
          /// Parameter order puts activeSubtypeId before startUpgradeTime, unlike field numbers 4
          /// and 3. A null _startUpgradeTime leaves HasStartUpgradeTime false and StartUpgradeTime
          /// 0; for example (7, 2, 1, null) gives id 7, grade 2, subtype 1 and no upgrade start.
          /// </summary>
          public DefenceTypeState(int _id, int _grade, int _activeSubtypeId, int? _startUpgradeTime) {
            id_ = _id;
            grade_ = _grade;
            if (_startUpgradeTime != null) {
              startUpgradeTime_ = _startUpgradeTime.Value;
              hasStartUpgradeTime = true;
            }
            activeSubtypeId_ = _activeSubtypeId;
          }
          public static DefenceTypeState DefaultInstance {
            get {return defaultInstance;}
          }
          
          public override DefenceTypeState DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          private readonly int id_;
          public int Id {
            get { return id_; }
          }
          
          private readonly int grade_;
          public int Grade {
            get { return grade_; }
          }
          
          private readonly bool hasStartUpgradeTime;
          private readonly int startUpgradeTime_;
          /// <summary>
          /// StartUpgradeTime alone cannot tell an absent value from 0, so check this flag first.
          /// </summary>
          public bool HasStartUpgradeTime {
            get { return hasStartUpgradeTime; }
          }
          public int StartUpgradeTime {
            get { return startUpgradeTime_; }
          }
          
          private readonly int activeSubtypeId_;
          public int ActiveSubtypeId {
            get { return activeSubtypeId_; }
          }
          
          
          /// <summary>
          /// Fields 1, 2 and 4 are written even when 0; field 3 only when present, matching the
          /// size calculation.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, id_);
            output.WriteInt32(2, grade_);
            if (hasStartUpgradeTime) {
              output.WriteInt32(3, startUpgradeTime_);
            }
            output.WriteInt32(4, activeSubtypeId_);
          }
          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }
          /// <summary>
          /// Each ComputeInt32Size counts one tag byte for these small field numbers plus the
          /// value's varint. Example: id 5, grade 2, subtype 0 and no upgrade time give 2 + 2 + 2 =
          /// 6 bytes; a negative value takes a 10-byte varint, so 11 bytes for that field.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
            if (hasStartUpgradeTime) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, startUpgradeTime_);
            }
            size += pb::CodedOutputStream.ComputeInt32Size(4, activeSubtypeId_);
            return size;
          }
          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }
          
          public override bool Equals(object obj) {
            DefenceTypeState other = obj as DefenceTypeState;
            if (other == null) return false;
            if (id_ != other.id_) return false;
            if (grade_ != other.grade_) return false;
            // Presence of the upgrade time must match; the times themselves are compared only when
            // both sides have one.
            if (hasStartUpgradeTime != other.hasStartUpgradeTime || (hasStartUpgradeTime && !startUpgradeTime_.Equals(other.startUpgradeTime_))) return false;
            if (activeSubtypeId_ != other.activeSubtypeId_) return false;
            return true;
          }
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("id", true, id_, writer);
            PrintField("grade", true, grade_, writer);
            PrintField("startUpgradeTime", hasStartUpgradeTime, startUpgradeTime_, writer);
            PrintField("activeSubtypeId", true, activeSubtypeId_, writer);
          }
        }
        
      }
      #endregion
      
      /// <summary>
      /// A null list becomes the cached empty collection; otherwise the list is wrapped, not
      /// copied, by ReadOnlyCollection, so later changes to the caller's list show through.
      /// </summary>
      public ArsenalRoomEntry(scg::IList<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState> _activeTypes) {
        activeTypes_ = _activeTypes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState>(_activeTypes);
      }
      public static ArsenalRoomEntry DefaultInstance {
        get {return defaultInstance;}
      }
      
      public override ArsenalRoomEntry DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState> activeTypes_;
      /// <summary>
      /// True when the list has no entries; it reads Count directly, relying on the constructors
      /// having replaced null.
      /// </summary>
      public bool ActiveTypesNullOrEmpty {
        get { return activeTypes_.Count == 0; }
      }
      public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState> ActiveTypesList {
        get { return activeTypes_; }
      }
      
      /// <summary>
      /// The repeated field is written only when it has entries, so an empty list adds no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (activeTypes_ != null && activeTypes_.Count > 0) {
          output.WriteMessageArray(1, activeTypes_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Each entry costs its tag byte, a varint length and its own size: a 6-byte DefenceTypeState
      /// adds 1 + 1 + 6 = 8 bytes.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (activeTypes_ != null) {
          foreach (global::Sh.ServerInteraction.ArsenalRoomEntry.Types.DefenceTypeState element in activeTypes_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        return size;
      }
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }
      
      public override bool Equals(object obj) {
        ArsenalRoomEntry other = obj as ArsenalRoomEntry;
        if (other == null) return false;
        // The same collection instance counts as equal without a walk; otherwise the lists must
        // match in length and element by element in order.
        if (activeTypes_ != other.activeTypes_) {
          if (activeTypes_.Count != other.activeTypes_.Count) return false;
          for (int ix=0; ix < activeTypes_.Count; ix++) {
            if (!activeTypes_[ix].Equals(other.activeTypes_[ix])) return false;
          }
        }
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("activeTypes", activeTypes_, writer);
      }
    }
    
#pragma warning restore 1591
  }
}
#endregion
