/*
 * Wraps a single int32 view id as an immutable protocol buffer message and declares it as
 * extension field 104 of ItemEntry through the static Ext field. The value is set either by the
 * int constructor or by the stream constructor. The stream constructor reads field 1 and passes
 * other tags to ParseUnknownField. Serialization always writes field 1, even when it is zero, and
 * Equals compares only the view id.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class EquipmentViewEntry : pb::GeneratedMessageLite<EquipmentViewEntry> {
    private EquipmentViewEntry() { }
    /// <summary>
    /// The default instance carries view id 0, which still serializes as field 1.
    /// </summary>
    private static readonly EquipmentViewEntry defaultInstance = new EquipmentViewEntry(0);
    static EquipmentViewEntry() {
      // Touching Item.Descriptor runs Item's type initializer first; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    /// <summary>
    /// The field number under which this message sits inside an ItemEntry, paired with the Ext
    /// extension handle below.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.EquipmentViewEntry> Ext;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentViewEntry(input, extensionRegistry);
    }
    
    public static EquipmentViewEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentViewEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ViewId {
      get { return viewId_; }
    }
    private int viewId_;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, viewId_);
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // A viewId of 7 takes 2 bytes, one for tag 8 and one for the varint; a negative id takes 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, viewId_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public EquipmentViewEntry(int _viewId) {
      viewId_ = _viewId;
    }
    public EquipmentViewEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      // The loop ends when ReadTag finds no more input; tag 0 throws, an end-group tag returns
      // early, and other unknown tags go to ParseUnknownField before the next read.
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            if (ParseUnknownField(input, extensionRegistry, _tag)) {
              continue;
            }
            break;
          }
          // Tag 8 is field 1 as a varint; a later duplicate overwrites the earlier value.
          case 8: {
            input.ReadInt32(out viewId_);
            break;
          }
        }
      }
      
      
      input.CheckLastTagZero();
    }
    
    public override bool Equals(object obj) {
      EquipmentViewEntry other = obj as EquipmentViewEntry;
      if (other == null) return false;
      if (ViewId != other.ViewId) return false;
      return true;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("viewId", true, viewId_, writer);
    }
  }
  
  #endregion
  
}
