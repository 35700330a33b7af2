/*
 * Declares a descriptor holder and a protobuf-lite message, both named Diamond, in two namespaces.
 * The static Sh.Settings.Proto.Diamond class sets its Descriptor to null and registers no
 * extensions. The message's static constructor reads that field only to make the holder initialize
 * first. The message Sh.Settings.Diamond holds an id, name, icon, a Resources value, a
 * RealPurchase and a description. It is filled from explicit values or a coded stream, compared
 * field by field, and written as fields 1, 2, 3, 6, 7 and 8 in that order.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Diamond {
    internal static readonly object Descriptor;

    static Diamond() {
      Descriptor = null;
    }

    /// <summary>
    /// Does nothing: this holder adds no extensions to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Diamond : pb::GeneratedMessageLite<Diamond> {
    private readonly int id_;

    private readonly string name_;

    private readonly string icon_;

    private readonly global::Sh.Settings.Resources value_;

    private readonly global::Sh.Settings.RealPurchase skusInfo_;

    private readonly string description_;

    #region Constructors
    private Diamond() { } 
    
    private static readonly Diamond defaultInstance;

    public Diamond(
      int _id, string _name, string _icon, global::Sh.Settings.Resources _value, global::Sh.Settings.RealPurchase _skusInfo, string _description
    ) {
      id_ = _id;
      name_ = _name;
      icon_ = _icon;
      value_ = _value;
      skusInfo_ = _skusInfo;
      description_ = _description;
    }
    
    /// <summary>
    /// Field numbers jump from 3 to 6: tag 50 is field 6, 58 is field 7 and 66 is field 8, all
    /// length-delimited. Keys for fields 4 and 5, or a known number with another wire type, fall to
    /// the default branch and ParseUnknownField.
    /// </summary>
    public Diamond(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          case 50: {
            value_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            skusInfo_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #endregion
    
    #region Readonly static properties / methods
    static Diamond() {
      defaultInstance = new Diamond(0, null, null, null, null, null);
      // Reading Proto.Diamond.Descriptor runs that class's static constructor first; the
      // comparison result is unused.
      object.ReferenceEquals(global::Sh.Settings.Proto.Diamond.Descriptor, null);
    }
    #endregion
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Diamond(input, extensionRegistry);
    }
    
    /// <summary>
    /// Strings compare by value. The two sub-messages are compared null-aware, so two nulls match
    /// and a null never matches a set value.
    /// </summary>
    public override bool Equals(object obj) {
      Diamond other = obj as Diamond;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (name_ != other.name_) return false;
      if (icon_ != other.icon_) return false;
      if (value_ == null) { if (other.value_ != null) return false; }  else if (!value_.Equals(other.value_)) return false;
      if (skusInfo_ == null) { if (other.skusInfo_ != null) return false; }  else if (!skusInfo_.Equals(other.skusInfo_)) return false;
      if (description_ != other.description_) return false;
      
      return true;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("value", true, value_, writer);
      PrintField("skusInfo", true, skusInfo_, writer);
      PrintField("description", true, description_, writer);
    }
    #region MessageLite
    
    /// <summary>
    /// Id, name, icon and description are written every time. Value and skusInfo are written only
    /// when non-null, so a missing sub-message reads back as null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      output.WriteString(3, icon_);
      if (value_ != null) {
        output.WriteMessage(6, value_);
      }
      if (skusInfo_ != null) {
        output.WriteMessage(7, skusInfo_);
      }
      output.WriteString(8, description_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Must count the same fields WriteTo writes, under the same conditions. Adding a field to one
    /// without the other makes the reported length wrong for this message.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      if (value_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, Value);
      }
      if (skusInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, SkusInfo);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, description_);
      return size;
    }
    
    public static Diamond DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Diamond DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion

    public int Id {
      get { return id_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public global::Sh.Settings.Resources Value {
      get { return value_; }
    }
    
    public global::Sh.Settings.RealPurchase SkusInfo {
      get { return skusInfo_; }
    }
    
    public string Description {
      get { return description_; }
    }
  }
  #endregion
}

#endregion Designer generated code
