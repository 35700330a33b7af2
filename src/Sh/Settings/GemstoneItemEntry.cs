/*
 * Wraps an optional GemstoneEntry as extension field 105 of ItemEntry, exposed through the static
 * Ext field. The nested gemstone is either passed to the constructor or read from the stream as
 * length-delimited field 1, using GemstoneEntry.DefaultInstance as the prototype. A null gemstone
 * marks the field as absent, so WriteTo and CalcSerializedSize both skip field 1 and the default
 * instance encodes to zero bytes. Equals treats two null gemstones as equal.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class GemstoneItemEntry : pb::GeneratedMessageLite<GemstoneItemEntry> {
    private GemstoneItemEntry() { }
    /// <summary>
    /// The default instance has no gemstone, so it serializes to nothing.
    /// </summary>
    private static readonly GemstoneItemEntry defaultInstance = new GemstoneItemEntry((global::Sh.Settings.GemstoneEntry)null);
    static GemstoneItemEntry() {
      // Reading Item.Descriptor forces Item's type initializer to run before this class is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.GemstoneItemEntry> Ext;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneItemEntry(input, extensionRegistry);
    }
    
    public static GemstoneItemEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GemstoneItemEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.GemstoneEntry Gemstone {
      get { return gemstone_; }
    }
    /// <summary>
    /// Null means field 1 is absent; the Gemstone property returns that null as is.
    /// </summary>
    private global::Sh.Settings.GemstoneEntry gemstone_;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (gemstone_ != null) {
        output.WriteMessage(1, gemstone_);
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (gemstone_ != null) {
        // GemstoneEntry(3, 1000) counts 1 tag byte, 1 length byte and its 5 body bytes, so 7 in
        // all.
        size += pb::CodedOutputStream.ComputeMessageSize(1, gemstone_);
      }
      return size;
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    public GemstoneItemEntry(global::Sh.Settings.GemstoneEntry _gemstone) {
      gemstone_ = _gemstone;
    }
    public GemstoneItemEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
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
          // Tag 10 is field 1 with wire type 2; a second occurrence replaces the first gemstone
          // instead of merging with it.
          case 10: {
            gemstone_ = input.ReadMessage<global::Sh.Settings.GemstoneEntry>(global::Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      
      // Unknown tags were passed to ParseUnknownField, and tag 0 or an end-group tag would have
      // left the loop through a throw or an early return.
      input.CheckLastTagZero();
    }
    
    public override bool Equals(object obj) {
      GemstoneItemEntry other = obj as GemstoneItemEntry;
      if (other == null) return false;
      // Both null gives true, and this null with other set gives false. This set with other null
      // gives false because GemstoneEntry.Equals rejects null, and both set compares ids and
      // experience.
      if (gemstone_ == null && other.gemstone_ != null || gemstone_ != null && !gemstone_.Equals(other.gemstone_)) return false;
      return true;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstone", true, gemstone_, writer);
    }
  }
  
  #endregion
  
}
