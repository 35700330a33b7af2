/*
 * Immutable protocol-buffer message wrapping one CustomizeCastleItem sub-message, registered on
 * Restriction as extension field 139. A null item is left out of both WriteTo and the size count,
 * so the default instance serializes to zero bytes. Parsing goes through Create and the stream
 * constructor, which reads the item as a nested message. Equals treats two null items as equal.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HasCastleCustomizationRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<HasCastleCustomizationRestriction> {
    private HasCastleCustomizationRestriction() { }
    /// <summary>
    /// The cast picks out the single-argument constructor with a null item.
    /// </summary>
    private static readonly HasCastleCustomizationRestriction defaultInstance = new HasCastleCustomizationRestriction((global::Sh.ServerInteraction.CustomizeCastleItem) null);
    static HasCastleCustomizationRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new HasCastleCustomizationRestriction(input, extensionRegistry);
    }

    
    public const int ExtFieldNumber = 139;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasCastleCustomizationRestriction> Ext;
    
    
    public static HasCastleCustomizationRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HasCastleCustomizationRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Null when the message was built with null or the stream had no field 1.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CustomizeCastleItem item_;
    public global::Sh.ServerInteraction.CustomizeCastleItem Item {
      get { return item_; }
    }
    
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Skipped when null, keeping the output in step with CalcSerializedSize, which also leaves
      // it out.
      if (item_ != null) {
        output.WriteMessage(1, item_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (item_ != null) {
        // Counts the tag, the length prefix and the item's own bytes.
        size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, item_);
      }
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public HasCastleCustomizationRestriction(global::Sh.ServerInteraction.CustomizeCastleItem _item) {
      item_ = _item;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public HasCastleCustomizationRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          default: {
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          // Tag 10 is field 1 with wire type 2, a length-delimited nested message. It is parsed
          // with CustomizeCastleItem's default instance as the template and with the same
          // extension registry. A second occurrence replaces the first.
          case 10: {
            item_ = input.ReadMessage(global::Sh.ServerInteraction.CustomizeCastleItem.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      HasCastleCustomizationRestriction other = obj as HasCastleCustomizationRestriction;
      if (other == null) return false;
      
      // Two null items count as equal; when this item is non-null, the decision goes to
      // CustomizeCastleItem.Equals.
      if ((item_ == null && other.item_ != null) || (item_ != null && !item_.Equals(other.item_))) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Printed with presence true even when the item is null.
      PrintField("item", true, item_, writer);
    }
  }
}
