// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A wish that a unit may have, and what fulfilling it costs.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Wish : pb::GeneratedMessageLite<Wish> {
    /// <summary>
    /// Id 0 with no icon, text or cost; the null members are left out when the message is written.
    /// </summary>
    private static readonly Wish defaultInstance = new Wish(0, null, null, null);

    private readonly int id_;
    private readonly string icon_;
    private readonly string text_;
    /// <summary>
    /// Null when the wish has no cost, and WriteTo then omits field 4.
    /// </summary>
    private readonly global::Sh.Settings.Resources cost_;

    private Wish() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public Wish(int _id, string _icon = null, string _text = null, global::Sh.Settings.Resources _cost = null) {
      id_ = _id;
      icon_ = _icon;
      text_ = _text;
      cost_ = _cost;
    }

    /// <summary>
    /// Fields 2 to 4 are length-delimited. A string absent from the stream stays null rather than
    /// becoming empty, and a repeated field keeps its last value.
    /// </summary>
    public Wish(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid key.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes the message when it is read as a group. Unknown tags are
            // skipped by ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 is field 1 as a varint (1<<3|0).
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // 18, 26 and 34 are fields 2, 3 and 4 with wire type 2; for example, 2<<3|2 = 18.
          case 18: {
            input.ReadString(out icon_);
            break;
          }
          case 26: {
            input.ReadString(out text_);
            break;
          }
          case 34: {
            // Resources.DefaultInstance is the prototype for the nested read, and a second field-4
            // record replaces the first.
            cost_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Wish(input, extensionRegistry);
    }

    public static Wish DefaultInstance {
      get { return defaultInstance; }
    }

    public override Wish DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int IconFieldNumber = 2;
    public string Icon {
      get { return icon_; }
    }

    public const int TextFieldNumber = 3;
    public string Text {
      get { return text_; }
    }

    public const int CostFieldNumber = 4;
    public global::Sh.Settings.Resources Cost {
      get { return cost_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The id is always written. For example, id 5 costs 1 tag byte plus 1 varint byte, while a
      // negative id takes the full 10-byte varint.
      output.WriteInt32(1, id_);
      if (icon_ != null) {
        output.WriteString(2, icon_);
      }
      if (text_ != null) {
        output.WriteString(3, text_);
      }
      if (cost_ != null) {
        output.WriteMessage(4, cost_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Must stay in step with WriteTo: the id always counts, and each other member counts only
        // when it is written.
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
        size += pb::CodedOutputStream.ComputeStringSize(3, text_);
        size += pb::CodedOutputStream.ComputeMessageSize(4, cost_);
        return size;
      }
    }

    public override int GetHashCode() {
      // A constant hash stays consistent with Equals whatever the id, strings or cost are.
      return 0;
    }

    public override bool Equals(object obj) {
      Wish other = obj as Wish;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      // object.Equals treats two nulls as equal and compares strings by value, so a null icon
      // differs from an empty one.
      if (!object.Equals(icon_, other.icon_)) return false;
      if (!object.Equals(text_, other.text_)) return false;
      // Two null costs match; otherwise the comparison goes to the cost's own Equals.
      if (!object.Equals(cost_, other.cost_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("text", true, text_, writer);
      PrintField("cost", true, cost_, writer);
    }
  }
}
