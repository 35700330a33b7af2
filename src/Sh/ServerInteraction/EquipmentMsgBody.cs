/*
 * Defines an immutable protobuf-lite message that holds a text string as field 1 and an optional
 * equipment entry as field 2. It also declares an extension slot numbered 105 on ChatMsgBody. An
 * instance is built either from given values or by parsing a coded stream. Writing and
 * SerializedSize both use CalcSerializedSize, which counts field 2 only when equipment is
 * non-null.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using System;
using System.Text;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentMsgBody : pb::GeneratedMessageLite<EquipmentMsgBody> {
    private EquipmentMsgBody() { }
    public EquipmentMsgBody(string _text, Sh.Settings.EquipmentEntry _equipment) {
      text_ = _text;
      equipment_ = _equipment;
    }
    public EquipmentMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream ends or an end-group tag appears; tag 0 is rejected as
      // invalid.
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
        
        switch (tag) {
          default:
            // An end-group tag closes this message when it is nested as a group, so parsing stops
            // here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not matched below are handed to ParseUnknownField rather than failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type.
          case 10: {
            input.ReadString(out text_);
            break;
          }
          // Tag 18 is (2 << 3) | 2, which is field 2, an embedded message parsed against
          // EquipmentEntry's default instance.
          case 18: {
            equipment_ = input.ReadMessage<Sh.Settings.EquipmentEntry>(Sh.Settings.EquipmentEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static EquipmentMsgBody() {
      // The default instance has both text and equipment set to null.
      defaultInstance = new EquipmentMsgBody((string) null, (Sh.Settings.EquipmentEntry) null);
      // Reading Chat.Descriptor makes Chat's static initialization run; the result of the
      // comparison is discarded.
      object.ReferenceEquals(Chat.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.EquipmentMsgBody> Ext;
    
    private static readonly EquipmentMsgBody defaultInstance;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentMsgBody(input, extensionRegistry);
    }
    
    public static EquipmentMsgBody DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    private readonly Sh.Settings.EquipmentEntry equipment_;
    public Sh.Settings.EquipmentEntry Equipment {
      get { return equipment_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written on every call, while field 2 is written only when present.
      output.WriteString(1, text_);
      if (equipment_ != null) {
        output.WriteMessage(2, Equipment);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      }
      if (equipment_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Equipment);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      EquipmentMsgBody other = obj as EquipmentMsgBody;
      if (other == null) return false;
      // In C#, the != operator on strings compares their values, not their references.
      if (text_ != other.text_) return false;
      // When this message has no equipment, it matches only another message that also has none.
      if (equipment_ == null && other.equipment_ != null || equipment_ != null && !equipment_.Equals(other.equipment_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("equipment", true, equipment_, writer);
    }
  }
  
}
