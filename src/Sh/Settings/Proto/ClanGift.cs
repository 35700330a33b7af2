/*
 * Defines an immutable message holding an integer id, an integer amount, an optional nested
 * Resources message and an icon string, built either from values or by parsing a coded input
 * stream. A companion static class in the Proto namespace holds a null Descriptor and registers no
 * extensions, and the message's static constructor reads it so that class is initialized first.
 * Output writes fields 1 to 4 in order and skips resources when null, and the size calculation
 * follows the same rule.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanGift {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extension registration
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static ClanGift() {
      Descriptor = null;
    }
    #endregion
  }
}

namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanGift : pb::GeneratedMessageLite<ClanGift> {
    /// <summary>
    /// Shared empty instance with zero id and amount, no resources and no icon.
    /// </summary>
    private static readonly ClanGift defaultInstance = new ClanGift(0, 0, null, null);
    private readonly int id_;
    private readonly int amount_;
    private readonly global::Sh.Settings.Resources resources_;
    private readonly string icon_;
    private ClanGift() {}
    public ClanGift(int _id, int _amount, global::Sh.Settings.Resources _resources, string _icon) {
      id_ = _id;
      amount_ = _amount;
      resources_ = _resources;
      icon_ = _icon;
    }
    
    /// <summary>
    /// Reading Descriptor runs the Proto.ClanGift static constructor before this type is used; the
    /// comparison result is discarded.
    /// </summary>
    static ClanGift() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanGift.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanGift(input, extensionRegistry);
    }
    
    public static ClanGift DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanGift DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    public int Amount {
      get { return amount_; }
    }
    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }
    public string Icon {
      get { return icon_; }
    }
    
    /// <summary>
    /// Resources is written only when set, the same rule CalcSerializedSize follows, so the
    /// reported size matches the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, amount_);
      if (resources_ != null) {
        output.WriteMessage(3, resources_);
      }
      output.WriteString(4, icon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, amount_);
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, resources_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, icon_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Resources are compared with their own Equals after a null check, and the icon with string
    /// ==, which compares contents and treats two nulls as equal.
    /// </summary>
    public override bool Equals(object obj) {
      ClanGift other = obj as ClanGift;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (amount_ != other.amount_) return false;
      if (resources_ == null) { if (other.resources_ != null) return false; }
      else if (!resources_.Equals(other.resources_)) return false;
      if (icon_ != other.icon_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("amount", true, amount_, writer);
      PrintField("resources", true, resources_, writer);
      PrintField("icon", true, icon_, writer);
    }
    #region Lite runtime methods
    /// <summary>
    /// Reads tags until the stream ends; a tag is the field number shifted left three bits plus the
    /// wire type, so 8 and 16 are varint fields 1 and 2, and 26 and 34 are length-delimited fields
    /// 3 and 4.
    /// </summary>
    public ClanGift(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops parsing early; any other unrecognized tag is handed to
            // ParseUnknownField.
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
          case 16: {
            input.ReadInt32(out amount_);
            break;
          }
          case 26: {
            // The nested message is parsed with Resources.DefaultInstance as its prototype, and a
            // repeated field 3 replaces the earlier value.
            resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            input.ReadString(out icon_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #endregion
    
  }
  #endregion
  
}
