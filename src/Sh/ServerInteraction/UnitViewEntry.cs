/*
 * Holds an immutable protocol-buffer message that describes a unit's appearance: a name, a sex and
 * two lists of equipment entries. Each entry is a nested message that holds an equipment id and a
 * tier id. Instances are built either from plain values or by reading tagged fields from a coded
 * input stream, and every field is readonly once the constructor ends. WriteTo and
 * CalcSerializedSize use the same field numbers: 1 to 4 for the unit, and 1 and 2 for an entry.
 */
using Sh.Settings;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitViewEntry : GeneratedMessageLite<UnitViewEntry> {
    /// <summary>
    /// Shared empty value returned by DefaultInstance. The value constructor turns its null lists
    /// into cached empty collections, leaving a null name and MALE.
    /// </summary>
    static readonly UnitViewEntry defaultInstance = new UnitViewEntry(null, global::Sh.Settings.Sex.MALE, null, null);
    readonly string name_;
    /// <summary>
    /// Because of this initializer, a stream that never carries field 2 leaves the sex as MALE.
    /// </summary>
    readonly global::Sh.Settings.Sex sex_ = global::Sh.Settings.Sex.MALE;
    /// <summary>
    /// Both constructors replace a null list with a cached empty collection, the stream constructor
    /// doing so after its read loop.
    /// </summary>
    readonly ReadOnlyCollection<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> slotEquipments_;
    readonly ReadOnlyCollection<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> baseEquipments_;

    UnitViewEntry() {
      slotEquipments_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>();
      baseEquipments_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>();
    }

    public UnitViewEntry(string _name, global::Sh.Settings.Sex _sex, IList<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> _slotEquipments, IList<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> _baseEquipments) {
      name_ = _name;
      sex_ = _sex;
      // A non-null list is wrapped by ReadOnlyCollection rather than copied, so later changes to
      // the caller's list show through this message.
      slotEquipments_ = _slotEquipments == null ? ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>() : new ReadOnlyCollection<UnitViewEntry.Types.EquipmentViewEntry>(_slotEquipments);
      baseEquipments_ = _baseEquipments == null ? ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>() : new ReadOnlyCollection<UnitViewEntry.Types.EquipmentViewEntry>(_baseEquipments);
    }

    /// <summary>
    /// Reads tags until the stream reports none. Each tag packs field number and wire type as field
    /// * 8 + type, so 10 is field 1 length-delimited, 16 is field 2 varint, and 26 and 34 are
    /// fields 3 and 4 length-delimited.
    /// </summary>
    public UnitViewEntry(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
        // Tag 0 carries no field number, so it is rejected as malformed input.
        case 0: {
          throw InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag marks the end of this message when it is read as a group, so parsing
          // stops here instead of skipping the tag.
          if (WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags with any other field number go to ParseUnknownField, so unexpected fields do not
          // stop the parse.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          input.ReadString(out name_);
          break;
        }
        case 16: {
          input.ReadEnum(ref sex_);
          break;
        }
        // ReadMessageArray receives the tag and the entry default instance, which it uses to build
        // each EquipmentViewEntry.
        case 26: {
          slotEquipments_ = input.ReadMessageArray<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>(tag, global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry.DefaultInstance, extensionRegistry);
          break;
        }
        case 34: {
          baseEquipments_ = input.ReadMessageArray<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>(tag, global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry.DefaultInstance, extensionRegistry);
          break;
        }
        }
      }
      // Fields 3 and 4 are assigned only when their tags appear, so lists absent from the stream
      // become cached empty collections here.
      if (slotEquipments_ == null) {
        slotEquipments_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>();
      }
      if (baseEquipments_ == null) {
        baseEquipments_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Proto.Unit.Descriptor forces that class's static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static UnitViewEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null);
    }
    /// <summary>
    /// Builds a new instance from the stream through the stream constructor; the instance it is
    /// called on serves only as a factory.
    /// </summary>
    public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new UnitViewEntry(input, extensionRegistry);
    }
    public static UnitViewEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    public override UnitViewEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    public string Name {
      get { return name_; }
    }
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }
    /// <summary>
    /// Reads Count directly, so it relies on the list never being null.
    /// </summary>
    public bool SlotEquipmentsNullOrEmpty {
      get { return (slotEquipments_.Count == 0); }
    }
    public ReadOnlyCollection<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> SlotEquipmentsList {
      get { return slotEquipments_; }
    }
    public bool BaseEquipmentsNullOrEmpty {
      get { return (baseEquipments_.Count == 0); }
    }
    public ReadOnlyCollection<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry> BaseEquipmentsList {
      get { return baseEquipments_; }
    }
    /// <summary>
    /// Name and Sex are written on every call. Each list is written only when it has entries, so an
    /// empty list and an absent one serialize to the same bytes.
    /// </summary>
    public override void WriteTo(ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, Name);
      output.WriteEnum(2, (int) Sex, Sex);
      if ((slotEquipments_ != null) && !SlotEquipmentsNullOrEmpty) {
        output.WriteMessageArray(3, SlotEquipmentsList);
      }
      if ((baseEquipments_ != null) && !BaseEquipmentsNullOrEmpty) {
        output.WriteMessageArray(4, BaseEquipmentsList);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums each field's tagged size. Every list element counts its own tag and length prefix, so
    /// two entries under field 3 add two ComputeMessageSize results.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      size += CodedOutputStream.ComputeStringSize(1, Name);
      size += CodedOutputStream.ComputeEnumSize(2, (int) Sex);
      if (slotEquipments_ != null) {
        foreach (global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry element in SlotEquipmentsList) {
          size += CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (baseEquipments_ != null) {
        foreach (global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry element in BaseEquipmentsList) {
          size += CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
  /// <summary>
  /// Every instance hashes to the same value, so hash-based collections must fall back on Equals
  /// for every key.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }
  /// <summary>
  /// Names are compared with string equality, so two null names count as equal. The lists must
  /// match in both length and order.
  /// </summary>
  public override bool Equals(object obj) {
    UnitViewEntry other = obj as UnitViewEntry;
    if (other == null) {
      return false;
    }
    if(Name != other.Name) return false;
    if(Sex != other.Sex) return false;
    // When both fields reference the same collection, the element loop is skipped. Otherwise the
    // counts are compared first, so the indexed loop never runs past the shorter list.
    if(slotEquipments_ != other.slotEquipments_) {
      if (slotEquipments_.Count != other.slotEquipments_.Count) {
        return false;
      }
      for (int ix=0; ix < slotEquipments_.Count; ix++) {
        if(!slotEquipments_[ix].Equals(other.slotEquipments_[ix])) return false;
      }
    }
    if(baseEquipments_ != other.baseEquipments_) {
      if (baseEquipments_.Count != other.baseEquipments_.Count) {
        return false;
      }
      for (int ix=0; ix < baseEquipments_.Count; ix++) {
        if(!baseEquipments_[ix].Equals(other.baseEquipments_[ix])) return false;
      }
    }
    return true;
  }

    /// <summary>
    /// Appends a text form of the four fields in field-number order; the list overload receives the
    /// collections themselves.
    /// </summary>
    public override void PrintTo(StringBuilder writer) {
      PrintField("name", true, Name, writer);
      PrintField("sex", true, Sex, writer);
      PrintField<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>("slotEquipments", slotEquipments_, writer);
      PrintField<global::Sh.ServerInteraction.UnitViewEntry.Types.EquipmentViewEntry>("baseEquipments", baseEquipments_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquipmentViewEntry : GeneratedMessageLite<EquipmentViewEntry> {
        /// <summary>
        /// Default entry with id 0 and tier 0. A parsed entry that never carried either field keeps
        /// those zeros, so it compares equal to this one.
        /// </summary>
        static readonly EquipmentViewEntry defaultInstance = new EquipmentViewEntry(0, 0);
        readonly int equipmentId_;
        readonly int tierId_;

        EquipmentViewEntry() {
        }

        public EquipmentViewEntry(int _equipmentId, int _tierId) {
          equipmentId_ = _equipmentId;
          tierId_ = _tierId;
        }

        /// <summary>
        /// Follows the same tag loop as the unit: tag 8 is field 1 varint and tag 16 is field 2
        /// varint, and any missing field stays 0.
        /// </summary>
        public EquipmentViewEntry(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
            case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              input.ReadInt32(out equipmentId_);
              break;
            }
            case 16: {
              input.ReadInt32(out tierId_);
              break;
            }
            }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Performs the same static touch of Proto.Unit.Descriptor as the outer type, so using
        /// either type triggers that initialization first.
        /// </summary>
        static EquipmentViewEntry() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Unit.Descriptor, null);
        }
        public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
          return new EquipmentViewEntry(input, extensionRegistry);
        }
        public static EquipmentViewEntry DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        public override EquipmentViewEntry DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }
        public int EquipmentId {
          get { return equipmentId_; }
        }
        public int TierId {
          get { return tierId_; }
        }
        /// <summary>
        /// Both ids are always written. For example, EquipmentViewEntry(5, 2) writes tag 8, value
        /// 5, tag 16 and value 2, four bytes in all, matching CalcSerializedSize. A negative id
        /// becomes a ten-byte varint, so an id of -1 costs eleven bytes.
        /// </summary>
        public override void WriteTo(ICodedOutputStream output) {
          int size = CalcSerializedSize();
          output.WriteInt32(1, EquipmentId);
          output.WriteInt32(2, TierId);
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        int CalcSerializedSize() {
          int size = 0;
          size += CodedOutputStream.ComputeInt32Size(1, EquipmentId);
          size += CodedOutputStream.ComputeInt32Size(2, TierId);
          return size;
        }
      /// <summary>
      /// Uses the same constant hash as the outer type; equality is decided by Equals comparing
      /// EquipmentId and then TierId.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
        EquipmentViewEntry other = obj as EquipmentViewEntry;
        if (other == null) {
          return false;
        }
        if(EquipmentId != other.EquipmentId) return false;
        if(TierId != other.TierId) return false;
        return true;
      }

        public override void PrintTo(StringBuilder writer) {
          PrintField("equipmentId", true, EquipmentId, writer);
          PrintField("tierId", true, TierId, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}
