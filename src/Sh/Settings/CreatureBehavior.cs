// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// How a summoned creature behaves: its kind, where it starts, and whether it moves.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CreatureBehavior : pb::GeneratedMessageLite<CreatureBehavior> {
    /// <summary>
    /// Holds one immutable creature setting (an enum kind, two float start coordinates and a move
    /// flag) and converts it to and from the protocol-buffers wire format. The stream constructor
    /// fills the readonly fields straight from tags 8, 21, 29 and 32. Any field missing from the
    /// input stays at zero, DEFAULT or false. WriteTo and SerializedSize cover the same four fields
    /// in the same order, so a change to one must be matched in the other. DefaultInstance is that
    /// all-zero value, and its Create reads a new instance from a stream.
    /// </summary>
    private static readonly CreatureBehavior defaultInstance = new CreatureBehavior(default(global::Sh.Settings.CreatureBehavior.Types.Type), 0F, 0F, false);

    /// <summary>
    /// The readonly fields are set only in the constructors, so an instance never changes after
    /// creation.
    /// </summary>
    private readonly global::Sh.Settings.CreatureBehavior.Types.Type type_;
    private readonly float startPosX_;
    private readonly float startPosY_;
    private readonly bool canMove_;

    private CreatureBehavior() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public CreatureBehavior(global::Sh.Settings.CreatureBehavior.Types.Type _type, float _startPosX, float _startPosY, bool _canMove) {
      type_ = _type;
      startPosX_ = _startPosX;
      startPosY_ = _startPosY;
      canMove_ = _canMove;
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes an enclosing group. Each tag
    /// packs (field &lt;&lt; 3) | wire type: 8 is field 1 as a varint, 21 is field 2 as fixed
    /// 32-bit (2 &lt;&lt; 3 | 5), 29 is field 3 fixed, and 32 is field 4 varint. A field seen twice
    /// keeps its last value.
    /// </summary>
    public CreatureBehavior(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never valid on the wire, because field numbers start at 1.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown tags go to ParseUnknownField instead of a field. So does a known field
            // number sent with another wire type, such as 16 (field 2 as a varint).
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 21: {
            input.ReadFloat(out startPosX_);
            break;
          }
          case 29: {
            input.ReadFloat(out startPosY_);
            break;
          }
          case 32: {
            input.ReadBool(out canMove_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CreatureBehavior(input, extensionRegistry);
    }

    public static CreatureBehavior DefaultInstance {
      get { return defaultInstance; }
    }

    public override CreatureBehavior DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int TypeFieldNumber = 1;
    public global::Sh.Settings.CreatureBehavior.Types.Type Type {
      get { return type_; }
    }

    public const int StartPosXFieldNumber = 2;
    public float StartPosX {
      get { return startPosX_; }
    }

    public const int StartPosYFieldNumber = 3;
    public float StartPosY {
      get { return startPosY_; }
    }

    public const int CanMoveFieldNumber = 4;
    public bool CanMove {
      get { return canMove_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteEnum(1, (int) type_, type_);
      output.WriteFloat(2, startPosX_);
      output.WriteFloat(3, startPosY_);
      output.WriteBool(4, canMove_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Each term is one tag byte plus the payload. Enum values 0 to 2 take one varint byte,
        // each float a fixed four and the bool one. Any instance with a declared kind therefore
        // sizes to 2 + 5 + 5 + 2 = 14 bytes, and this sum must match what WriteTo emits.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) type_);
        size += pb::CodedOutputStream.ComputeFloatSize(2, startPosX_);
        size += pb::CodedOutputStream.ComputeFloatSize(3, startPosY_);
        size += pb::CodedOutputStream.ComputeBoolSize(4, canMove_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CreatureBehavior other = obj as CreatureBehavior;
      if (other == null) return false;
      // object.Equals boxes the values, so a NaN start position equals another NaN here, even
      // though NaN == NaN is false.
      if (!object.Equals(type_, other.type_)) return false;
      if (!object.Equals(startPosX_, other.startPosX_)) return false;
      if (!object.Equals(startPosY_, other.startPosY_)) return false;
      if (!object.Equals(canMove_, other.canMove_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("startPosX", true, startPosX_, writer);
      PrintField("startPosY", true, startPosY_, writer);
      PrintField("canMove", true, canMove_, writer);
    }

  /// <summary>
  /// The enum sits in a nested Types class because a nested type named Type would clash with the
  /// Type property.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    public enum Type {
      DEFAULT = 0,
      SNAIL = 1,
      BOSS = 2,
    }

  }
  }
}
