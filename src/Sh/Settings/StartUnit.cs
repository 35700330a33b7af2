/*
 * Defines a settings message with a required unitSettingsId, an optional workingRoomId and a
 * repeated list of equipmentIds, along with its builder and its protocol-buffer wire reading and
 * writing. A builder starts out sharing a read-only message, either the default instance or a
 * prototype, and copies it on the first write through PrepareBuilder. BuildPartial freezes that
 * message and returns it. Parsing runs from the static ParseFrom overloads into a new builder's
 * tag-dispatching MergeFrom. Writing runs through WriteTo, which first computes and caches the
 * serialized size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartUnit: pb::GeneratedMessageLite<StartUnit, StartUnit.Builder> {
    private StartUnit() {
    }
    private static readonly StartUnit defaultInstance;
    /// <summary>
    /// Parallel to _startUnitFieldTags and kept in ordinal order, because MergeFrom looks names up
    /// with Array.BinarySearch. WriteTo also indexes it by position, so reordering either array
    /// breaks both reading and writing.
    /// </summary>
    private static readonly string[] _startUnitFieldNames = new string[] { "equipmentIds", "unitSettingsId", "workingRoomId" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, with wire type 0 for varint: field 3
    /// gives 24, field 1 gives 8, field 2 gives 16.
    /// </summary>
    private static readonly uint[] _startUnitFieldTags = new uint[] { 24, 8, 16 };
    static StartUnit() {
      // The shared default is frozen at once, so no builder or caller can modify its equipmentIds
      // list.
      defaultInstance = new StartUnit().MakeReadOnly();
      // The comparison result is discarded. Evaluating the static Descriptor property runs
      // DefaultLocation's static initialization if it has not already run.
      object.ReferenceEquals(global::Sh.Settings.DefaultLocation.Descriptor, null);
    }

    public static StartUnit DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StartUnit ThisMessage {
      get { return this; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<StartUnit, Builder> {
      /// <summary>
      /// When true, result is shared with another owner, such as DefaultInstance, a prototype or a
      /// message already built, and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private StartUnit result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Holds a reference to the prototype and does not copy it, so ToBuilder costs nothing until
      /// the first change.
      /// </summary>
      internal Builder(StartUnit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step used by every mutator. The flag is cleared before MergeFrom(original).
      /// MergeFrom calls PrepareBuilder again, and without the cleared flag it would copy endlessly
      /// instead of returning at once.
      /// </summary>
      private StartUnit PrepareBuilder() {
        if (resultIsReadOnly) {
          StartUnit original = result;
          result = new StartUnit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized { 
        get { return result.IsInitialized; }
      }

      protected override StartUnit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Reverts to the shared default without touching the current result, which may already have
      /// been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely. A mutable one is copied through MergeFrom so the
      /// two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override StartUnit DefaultInstanceForType {
        get { return global::Sh.Settings.StartUnit.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared. A later setter therefore copies first and never
      /// changes a message already returned. Required fields are not checked here.
      /// </summary>
      public override StartUnit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is StartUnit) {
          return MergeFrom((StartUnit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars are overwritten only when set in other. The list is appended, not replaced:
      /// merging [2, 3] into a builder holding [1] gives [1, 2, 3]. Merging the default instance
      /// returns early and does not copy.
      /// </summary>
      public override Builder MergeFrom(StartUnit other) {
        if (other == global::Sh.Settings.StartUnit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitSettingsId) {
          UnitSettingsId = other.UnitSettingsId;
        }
        if (other.HasWorkingRoomId) {
          WorkingRoomId = other.WorkingRoomId;
        }
        if (other.equipmentIds_.Count != 0) {
          result.equipmentIds_.Add(other.equipmentIds_);
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is resolved to its real tag by name. An
          // unknown name is passed to ParseUnknownField and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_startUnitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _startUnitFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag stops parsing here, leaving the rest of the input for
              // the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasUnitSettingsId = input.ReadInt32(ref result.unitSettingsId_);
              break;
            }
            case 16: {
              result.hasWorkingRoomId = input.ReadInt32(ref result.workingRoomId_);
              break;
            }
            // 24 is the unpacked varint encoding of field 3 and 26 is the length-delimited packed
            // form (3 << 3 | 2). Both are accepted, and values are appended to the existing list.
            case 24:
            case 26: {
              input.ReadInt32Array(tag, field_name, result.equipmentIds_);
              break;
            }
          }
        }
        return this;
      }


      /// <summary>
      /// Read-only accessors like this one read result directly and never trigger a copy.
      /// </summary>
      public bool HasUnitSettingsId {
        get { return result.hasUnitSettingsId; }
      }
      public int UnitSettingsId {
        get { return result.UnitSettingsId; }
        set { SetUnitSettingsId(value); }
      }
      public Builder SetUnitSettingsId(int value) {
        PrepareBuilder();
        result.hasUnitSettingsId = true;
        result.unitSettingsId_ = value;
        return this;
      }
      public Builder ClearUnitSettingsId() {
        PrepareBuilder();
        result.hasUnitSettingsId = false;
        result.unitSettingsId_ = 0;
        return this;
      }

      public bool HasWorkingRoomId {
        get { return result.hasWorkingRoomId; }
      }
      public int WorkingRoomId {
        get { return result.WorkingRoomId; }
        set { SetWorkingRoomId(value); }
      }
      public Builder SetWorkingRoomId(int value) {
        PrepareBuilder();
        result.hasWorkingRoomId = true;
        result.workingRoomId_ = value;
        return this;
      }
      public Builder ClearWorkingRoomId() {
        PrepareBuilder();
        result.hasWorkingRoomId = false;
        result.workingRoomId_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder because the caller may modify the returned list, which must be the
      /// builder's own copy.
      /// </summary>
      public pbc::IPopsicleList<int> EquipmentIdsList {
        get { return PrepareBuilder().equipmentIds_; }
      }
      public int EquipmentIdsCount {
        get { return result.EquipmentIdsCount; }
      }
      public int GetEquipmentIds(int index) {
        return result.GetEquipmentIds(index);
      }
      public Builder SetEquipmentIds(int index, int value) {
        PrepareBuilder();
        result.equipmentIds_[index] = value;
        return this;
      }
      public Builder AddEquipmentIds(int value) {
        PrepareBuilder();
        result.equipmentIds_.Add(value);
        return this;
      }
      public Builder AddRangeEquipmentIds(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.equipmentIds_.Add(values);
        return this;
      }
      public Builder ClearEquipmentIds() {
        PrepareBuilder();
        result.equipmentIds_.Clear();
        return this;
      }
    }

    #endregion
    #region Fields
    /// <summary>
    /// Presence is tracked in a separate flag, so a value of 0 that was set explicitly differs from
    /// one never set.
    /// </summary>
    public const int UnitSettingsIdFieldNumber = 1;
    private bool hasUnitSettingsId;
    private int unitSettingsId_;
    public bool HasUnitSettingsId {
      get { return hasUnitSettingsId; }
    }
    public int UnitSettingsId {
      get { return unitSettingsId_; }
    }

    public const int WorkingRoomIdFieldNumber = 2;
    private bool hasWorkingRoomId;
    private int workingRoomId_;
    public bool HasWorkingRoomId {
      get { return hasWorkingRoomId; }
    }
    public int WorkingRoomId {
      get { return workingRoomId_; }
    }

    public const int EquipmentIdsFieldNumber = 3;
    private pbc::PopsicleList<int> equipmentIds_ = new pbc::PopsicleList<int>();
    public scg::IList<int> EquipmentIdsList {
      // Wrapped read-only so callers cannot change a built message through its list.
      get { return pbc::Lists.AsReadOnly(equipmentIds_); }
    }
    public int EquipmentIdsCount {
      get { return equipmentIds_.Count; }
    }
    public int GetEquipmentIds(int index) {
      return equipmentIds_[index];
    }
    #endregion

    #region Methods
    public override bool IsInitialized {
      get {
        // Only unitSettingsId is required. Missing workingRoomId or an empty equipmentIds list
        // still counts as initialized.
        if (!hasUnitSettingsId) return false;
        return true;
      }
    }
  
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _startUnitFieldNames;
      if (hasUnitSettingsId) {
        output.WriteInt32(1, field_names[1], UnitSettingsId);
      }
      if (hasWorkingRoomId) {
        output.WriteInt32(2, field_names[2], WorkingRoomId);
      }
      if (equipmentIds_.Count > 0) {
        // The list is written under index 0 of the names array, which is "equipmentIds" in the
        // sorted order.
        output.WriteInt32Array(3, field_names[0], equipmentIds_);
      }
    }
  
    /// <summary>
    /// -1 marks the size as not yet computed. Fields are not expected to change after the message
    /// is frozen, so the cached value stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalcSerializedSize();
      }
    }
  
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
    
      size = 0;
      if (hasUnitSettingsId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitSettingsId);
      }
      if (hasWorkingRoomId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, WorkingRoomId);
      }
      {
        int dataSize = 0;
        // Each element costs its own varint length plus one tag byte, because tag 24 fits in one
        // byte. For [5, 300], 5 takes 1 byte and 300 takes 2, so dataSize is 3 and the total is 3
        // + 2 = 5. A negative value takes 10 bytes.
        foreach (int element in EquipmentIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * equipmentIds_.Count;
      }
    
      memoizedSerializedSize = size;
      return size;
    }
  
    public override int GetHashCode() {
      // XOR makes the list part order-insensitive, and duplicates cancel out: [7, 7] hashes the
      // same as an empty list. Equal messages still always hash equally.
      int hash = GetType().GetHashCode();
      if (hasUnitSettingsId) hash ^= unitSettingsId_.GetHashCode();
      if (hasWorkingRoomId) hash ^= workingRoomId_.GetHashCode();
      foreach(int i in equipmentIds_)
        hash ^= i.GetHashCode();
      return hash;
    }
  
    public override bool Equals(object obj) {
      StartUnit other = obj as StartUnit;
      if (other == null) return false;
      // Presence flags must match, and values are compared only when present, so two unset fields
      // are equal whatever their stored values.
      if (hasUnitSettingsId != other.hasUnitSettingsId || (hasUnitSettingsId && !unitSettingsId_.Equals(other.unitSettingsId_))) return false;
      if (hasWorkingRoomId != other.hasWorkingRoomId || (hasWorkingRoomId && !workingRoomId_.Equals(other.workingRoomId_))) return false;
      // The lists must match element by element in order, so [1, 2] differs from [2, 1].
      if(equipmentIds_.Count != other.equipmentIds_.Count) return false;
      for(int ix=0; ix < equipmentIds_.Count; ix++)
        if(!equipmentIds_[ix].Equals(other.equipmentIds_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("unitSettingsId", hasUnitSettingsId, unitSettingsId_, writer);
      PrintField("workingRoomId", hasWorkingRoomId, workingRoomId_, writer);
      PrintField("equipmentIds", equipmentIds_, writer);
    }
    #endregion
  
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes with
    /// BuildParsed.
    /// </summary>
    public static StartUnit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StartUnit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static StartUnit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StartUnit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static StartUnit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StartUnit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length-prefixed message from the stream rather than consuming the whole stream.
    /// </summary>
    public static StartUnit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static StartUnit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static StartUnit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StartUnit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
  
    /// <summary>
    /// Freezes the list in place and returns the same instance, so the object passed in is the one
    /// that becomes immutable.
    /// </summary>
    private StartUnit MakeReadOnly() {
      equipmentIds_.MakeReadOnly();
      return this;
    }
  
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message and copies it only on the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(StartUnit prototype) {
      return new Builder(prototype);
    }
  }

}
