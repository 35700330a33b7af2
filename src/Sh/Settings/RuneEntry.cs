/*
 * Holds a single int32 id as an immutable protocol buffer message, registered as extension field
 * 106 of ItemEntry through the static Ext field. The id is set by the int constructor or read from
 * the stream as varint field 1, and other tags go to ParseUnknownField. Field 1 is always written,
 * zero included, and Equals compares only the id.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class RuneEntry : pb::GeneratedMessageLite<RuneEntry> {
    private RuneEntry() { }
    /// <summary>
    /// The default instance has id 0, which still encodes as 2 bytes.
    /// </summary>
    private static readonly RuneEntry defaultInstance = new RuneEntry(0);
    static RuneEntry() {
      // Touching Item.Descriptor runs Item's type initializer first; the comparison result itself
      // is ignored.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    /// <summary>
    /// The field number of this message inside an ItemEntry, matching the Ext handle below.
    /// </summary>
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.RuneEntry> Ext;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RuneEntry(input, extensionRegistry);
    }
    
    public static RuneEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RuneEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    private int id_;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // An id of 200 takes 3 bytes, 1 for tag 8 and 2 for the varint, since 200 exceeds 127.
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public RuneEntry(int _id) {
      id_ = _id;
    }
    public RuneEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      // ReadTag returning false ends the loop; tag 0 throws, an end-group tag returns early, and
      // unknown tags are handed to ParseUnknownField.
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
          // Tag 8 is field 1 as a varint; a repeated tag leaves the last value read.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
        }
      }
      
      
      input.CheckLastTagZero();
    }
    
    public override bool Equals(object obj) {
      RuneEntry other = obj as RuneEntry;
      if (other == null) return false;
      if (Id != other.Id) return false;
      return true;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
    }
  }
  
  #endregion
  
}
