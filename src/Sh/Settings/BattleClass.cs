// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// How one battle class is shown: name, icon and description.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BattleClass : pb::GeneratedMessageLite<BattleClass> {
    /// <summary>
    /// The default has the enum's default value as Type and all three strings null.
    /// </summary>
    private static readonly BattleClass defaultInstance = new BattleClass(default(global::Sh.Settings.BattleClassType), null, null, null);

    /// <summary>
    /// No field has a Has flag. Type is always present, and a null string stands for an absent one.
    /// </summary>
    private readonly global::Sh.Settings.BattleClassType type_;
    private readonly string name_;
    private readonly string icon_;
    private readonly string description_;

    private BattleClass() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public BattleClass(global::Sh.Settings.BattleClassType _type, string _name = null, string _icon = null, string _description = null) {
      type_ = _type;
      name_ = _name;
      icon_ = _icon;
      description_ = _description;
    }

    /// <summary>
    /// Each case is a wire tag. 8 is field 1 as a varint (the enum), and 18, 26 and 34 are fields
    /// 2, 3 and 4 as length-delimited strings.
    /// </summary>
    public BattleClass(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag cannot name a field, so it is rejected as invalid input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags outside the four known fields go to the inherited ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The result of ReadEnum is not kept. Because type_ is passed by ref, a value ReadEnum
            // does not accept leaves type_ at its prior value, the enum default.
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            // A repeated string tag overwrites the earlier value, so the last occurrence wins.
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          case 34: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleClass(input, extensionRegistry);
    }

    public static BattleClass DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleClass DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int TypeFieldNumber = 1;
    public global::Sh.Settings.BattleClassType Type {
      get { return type_; }
    }

    public const int NameFieldNumber = 2;
    public string Name {
      get { return name_; }
    }

    public const int IconFieldNumber = 3;
    public string Icon {
      get { return icon_; }
    }

    public const int DescriptionFieldNumber = 4;
    public string Description {
      get { return description_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Type is written on every call, even when it holds the default value 0.
      output.WriteEnum(1, (int) type_, type_);
      if (name_ != null) {
        output.WriteString(2, name_);
      }
      if (icon_ != null) {
        output.WriteString(3, icon_);
      }
      if (description_ != null) {
        output.WriteString(4, description_);
      }
    }

    public override int SerializedSize {
      get {
        // Type is always counted, matching WriteTo, which writes it on every call.
        int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) type_);
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
        size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
        size += pb::CodedOutputStream.ComputeStringSize(4, description_);
        return size;
      }
    }

    /// <summary>
    /// All instances share hash 0, so equality is decided entirely by Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleClass other = obj as BattleClass;
      if (other == null) return false;
      // object.Equals boxes the enum values and compares them, and the string checks that follow
      // treat two nulls as equal.
      if (!object.Equals(type_, other.type_)) return false;
      if (!object.Equals(name_, other.name_)) return false;
      if (!object.Equals(icon_, other.icon_)) return false;
      if (!object.Equals(description_, other.description_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Every field is printed with presence true, since none has a flag.
      PrintField("type", true, type_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("description", true, description_, writer);
    }
  }
}
