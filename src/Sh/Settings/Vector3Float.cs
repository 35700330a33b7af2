// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A point or direction in three float coordinates.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Vector3Float : pb::GeneratedMessageLite<Vector3Float> {
    /// <summary>
    /// The origin point, with every coordinate at 0, which is also what parsing an empty stream
    /// yields.
    /// </summary>
    private static readonly Vector3Float defaultInstance = new Vector3Float(0F, 0F, 0F);

    private readonly float x_;
    private readonly float y_;
    private readonly float z_;

    private Vector3Float() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public Vector3Float(float _x, float _y, float _z) {
      x_ = _x;
      y_ = _y;
      z_ = _z;
    }

    /// <summary>
    /// Each coordinate arrives as a fixed 32-bit float. A coordinate absent from the stream stays
    /// 0, and a repeated one keeps its last value.
    /// </summary>
    public Vector3Float(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid key.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Ends this message when it is read as a group. Any other unlisted tag is skipped by
            // ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 13 is field 1 with wire type 5, fixed32 (1<<3|5 = 8+5), and 21 and 29 are fields 2 and
          // 3 in the same way.
          case 13: {
            input.ReadFloat(out x_);
            break;
          }
          case 21: {
            input.ReadFloat(out y_);
            break;
          }
          case 29: {
            input.ReadFloat(out z_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Vector3Float(input, extensionRegistry);
    }

    public static Vector3Float DefaultInstance {
      get { return defaultInstance; }
    }

    public override Vector3Float DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int XFieldNumber = 1;
    public float X {
      get { return x_; }
    }

    public const int YFieldNumber = 2;
    public float Y {
      get { return y_; }
    }

    public const int ZFieldNumber = 3;
    public float Z {
      get { return z_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteFloat(1, x_);
      output.WriteFloat(2, y_);
      output.WriteFloat(3, z_);
    }

    /// <summary>
    /// Always 15 bytes: each float takes a 1-byte tag and 4 value bytes, whatever the coordinates
    /// are.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeFloatSize(1, x_);
        size += pb::CodedOutputStream.ComputeFloatSize(2, y_);
        size += pb::CodedOutputStream.ComputeFloatSize(3, z_);
        return size;
      }
    }

    /// <summary>
    /// A constant hash stays consistent with Equals for any coordinates.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Vector3Float other = obj as Vector3Float;
      if (other == null) return false;
      // The boxed floats are compared with Single.Equals, so NaN matches NaN here, unlike with ==,
      // and 0 matches -0.
      if (!object.Equals(x_, other.x_)) return false;
      if (!object.Equals(y_, other.y_)) return false;
      if (!object.Equals(z_, other.z_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("x", true, x_, writer);
      PrintField("y", true, y_, writer);
      PrintField("z", true, z_, writer);
    }

  /// <summary>
  /// Copies the three coordinates into a new Unity vector and leaves this message unchanged.
  /// </summary>
  public global::UnityEngine.Vector3 ToUnity() {
    return new global::UnityEngine.Vector3(x_, y_, z_);
  }
  }
}
