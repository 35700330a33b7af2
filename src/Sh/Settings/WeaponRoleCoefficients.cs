// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Power coefficient of each weapon role.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class WeaponRoleCoefficients : pb::GeneratedMessageLite<WeaponRoleCoefficients> {
    /// <summary>
    /// All three coefficients start at 0, which is also what an empty stream parses to.
    /// </summary>
    private static readonly WeaponRoleCoefficients defaultInstance = new WeaponRoleCoefficients(0F, 0F, 0F);

    /// <summary>
    /// There is one coefficient for each role: melee, middle and ranger, carried as fields 1 to 3.
    /// </summary>
    private readonly float melee_;
    private readonly float middle_;
    private readonly float ranger_;

    private WeaponRoleCoefficients() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public WeaponRoleCoefficients(float _melee, float _middle, float _ranger) {
      melee_ = _melee;
      middle_ = _middle;
      ranger_ = _ranger;
    }

    /// <summary>
    /// Every coefficient is a fixed 32-bit float. Absent ones stay 0, and a coefficient that
    /// appears twice keeps the later value.
    /// </summary>
    public WeaponRoleCoefficients(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid key.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag finishes the message early. Other unknown tags are skipped so that
            // the parse can continue.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 13 is field 1 with wire type 5 (1<<3|5). 21 (2<<3|5) and 29 (3<<3|5) carry middle and
          // ranger.
          case 13: {
            input.ReadFloat(out melee_);
            break;
          }
          case 21: {
            input.ReadFloat(out middle_);
            break;
          }
          case 29: {
            input.ReadFloat(out ranger_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WeaponRoleCoefficients(input, extensionRegistry);
    }

    public static WeaponRoleCoefficients DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeaponRoleCoefficients DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int MeleeFieldNumber = 1;
    public float Melee {
      get { return melee_; }
    }

    public const int MiddleFieldNumber = 2;
    public float Middle {
      get { return middle_; }
    }

    public const int RangerFieldNumber = 3;
    public float Ranger {
      get { return ranger_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // All three are written even when they are 0, so a reader always finds every role.
      output.WriteFloat(1, melee_);
      output.WriteFloat(2, middle_);
      output.WriteFloat(3, ranger_);
    }

    /// <summary>
    /// Always 15 bytes: a 1-byte tag plus 4 bytes for each of the three floats.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeFloatSize(1, melee_);
        size += pb::CodedOutputStream.ComputeFloatSize(2, middle_);
        size += pb::CodedOutputStream.ComputeFloatSize(3, ranger_);
        return size;
      }
    }

    /// <summary>
    /// A constant hash stays consistent with Equals for any coefficients.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      WeaponRoleCoefficients other = obj as WeaponRoleCoefficients;
      if (other == null) return false;
      // Single.Equals through object.Equals makes NaN equal to NaN and 0 equal to -0.
      if (!object.Equals(melee_, other.melee_)) return false;
      if (!object.Equals(middle_, other.middle_)) return false;
      if (!object.Equals(ranger_, other.ranger_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Prints all three coefficients, zeros included.
      PrintField("melee", true, melee_, writer);
      PrintField("middle", true, middle_, writer);
      PrintField("ranger", true, ranger_, writer);
    }
  }
}
