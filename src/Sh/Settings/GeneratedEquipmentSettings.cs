/*
 * Holds an immutable message that pairs an optional IntRange (field 1) with a list of int ids
 * (field 2). It is built either from values or by parsing a protocol buffer stream. Parsing reads
 * tags until the stream ends or an end-group tag appears. Writing emits only the fields that are
 * set or non-empty. On the normal paths the ids list is never null, because the constructors fall
 * back to a shared empty collection; the accessors and size code therefore read Count without a
 * null check.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GeneratedEquipmentSettings : pb::GeneratedMessageLite<GeneratedEquipmentSettings> {
    /// <summary>
    /// Shared instance made by the private constructor, with no range and an empty id list;
    /// DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    private static readonly GeneratedEquipmentSettings defaultInstance = new GeneratedEquipmentSettings();
    
    #region Constructors and field initializers
    private readonly global::Sh.Settings.IntRange fighterRange_;
    private readonly pbc::ReadOnlyCollection<int> equipmentIds_;

    private GeneratedEquipmentSettings() {
      equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    
    public GeneratedEquipmentSettings(global::Sh.Settings.IntRange _fighterRange
        , scg::IList<int> _equipmentIds = null) {
      fighterRange_ = _fighterRange;
      // A null argument maps to the cached empty collection. Otherwise the caller's list is
      // wrapped rather than copied, so later edits to that list show through this message.
      equipmentIds_ = _equipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_equipmentIds);
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GeneratedEquipmentSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A tag is the field number shifted left three bits, plus the wire type. So 10 is field 1
        // length-delimited, 16 is field 2 as one varint and 18 is field 2 as a length-delimited
        // block. Tag 0 is never valid.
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
            fighterRange_ = input.ReadMessage(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 16:
          case 18: {
            equipmentIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // If no field-2 tag arrived, the list was never assigned; the cached empty collection
      // restores the non-null rule before the stream check.
      if(equipmentIds_ == null)
        equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading the Shop proto descriptor runs that class's static setup before this type is used.
    /// The comparison result is discarded.
    /// </summary>
    static GeneratedEquipmentSettings() { 
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GeneratedEquipmentSettings(input, extensionRegistry);
    }
    public static GeneratedEquipmentSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override GeneratedEquipmentSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Accessors
    public global::Sh.Settings.IntRange FighterRange {
      get { return fighterRange_; }
    }
    public bool EquipmentIdsNullOrEmpty{
      get { return EquipmentIdsList.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> EquipmentIdsList{ get { return equipmentIds_; } }
    #endregion
    #region Message methods
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      // Field 1 is written only when a range is set and field 2 only when ids exist, so an empty
      // list adds no bytes to the output.
      if (fighterRange_ != null) {
        output.WriteMessage(1, fighterRange_);
      }
      if (equipmentIds_ != null && equipmentIds_.Count > 0) {
        output.WriteInt32Array(2, equipmentIds_);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Counts one key byte per id on top of each value's varint length. Example: no range and ids
    /// {1, 300} give 1 + 2 = 3 data bytes plus 2 key bytes, a total of 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (fighterRange_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, FighterRange);
      }
      int dataSize = 0;
      dataSize = 0;
      foreach (int element in EquipmentIdsList) {
        dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += dataSize;
      size += 1 * equipmentIds_.Count;
      return size;
    }
    #endregion
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      GeneratedEquipmentSettings other = obj as GeneratedEquipmentSettings;
      if (other == null) return false;
      if (fighterRange_ == null) {if (other.fighterRange_ != null) return false;}
      else if (!fighterRange_.Equals(other.fighterRange_)) return false;
      // The same list instance matches at once. Otherwise the lists must have equal counts and
      // equal values in the same order.
      if (equipmentIds_ != other.equipmentIds_) {
        if (equipmentIds_.Count != other.equipmentIds_.Count) return false;
        for (int ix = 0; ix < equipmentIds_.Count; ix++) {
          if (!equipmentIds_[ix].Equals(other.equipmentIds_[ix])) return false;
        }
      }
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("fighterRange", true, fighterRange_, writer);
      PrintField("equipmentIds", equipmentIds_, writer);
    }
  }
}
