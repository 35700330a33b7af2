// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A mob: its battle class, look, and its power at each level (index 0 is level 1).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MobSettings : pb::GeneratedMessageLite<MobSettings> {
    /// <summary>
    /// Shared default: id 0, the battle class whose value is 0, no icon or description, and no
    /// power values.
    /// </summary>
    private static readonly MobSettings defaultInstance = new MobSettings(0, default(global::Sh.Settings.BattleClassType), null, null, null);

    private readonly int id_;
    private readonly global::Sh.Settings.BattleClassType battleClass_;
    private readonly string icon_;
    private readonly string description_;
    private readonly sco::ReadOnlyCollection<int> power_;

    private MobSettings() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public MobSettings(int _id, global::Sh.Settings.BattleClassType _battleClass, string _icon = null, string _description = null, scg::IList<int> _power = null) {
      id_ = _id;
      battleClass_ = _battleClass;
      icon_ = _icon;
      description_ = _description;
      // The list is wrapped rather than copied, so the caller's later edits show through
      // PowerList.
      power_ = _power == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_power);
    }

    /// <summary>
    /// Uses the same read loop as Merchant. Readonly fields are filled by out and ref inside the
    /// constructor, and fields missing from the stream keep 0 or null.
    /// </summary>
    public MobSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 16 is field 2 as a varint: 2 << 3 | 0 = 16. The enum is read through ref straight
          // into the field.
          case 16: {
            input.ReadEnum(ref battleClass_);
            break;
          }
          // Tags 26 and 34 are fields 3 and 4, both length-delimited: 3 << 3 | 2 = 26 and 4 << 3 |
          // 2 = 34. A repeated string keeps the later value.
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          case 34: {
            input.ReadString(out description_);
            break;
          }
          // Field 5 may come as one varint per value (tag 40 = 5 << 3 | 0) or packed into one
          // length-delimited block (tag 42 = 5 << 3 | 2). Both cases call ReadInt32Array with the
          // tag that was seen.
          case 40:
          case 42: {
            power_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // If there are no power entries the field is still null here. The shared empty collection
      // replaces it so PowerCount and the loops below work.
      if (power_ == null) {
        power_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MobSettings(input, extensionRegistry);
    }

    public static MobSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override MobSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int BattleClassFieldNumber = 2;
    public global::Sh.Settings.BattleClassType BattleClass {
      get { return battleClass_; }
    }

    public const int IconFieldNumber = 3;
    public string Icon {
      get { return icon_; }
    }

    public const int DescriptionFieldNumber = 4;
    public string Description {
      get { return description_; }
    }

    public const int PowerFieldNumber = 5;
    /// <summary>
    /// Index i holds the power at level i + 1. So PowerList[2] is the level-3 power, and a list of
    /// 10 values covers levels 1 to 10.
    /// </summary>
    public sco::ReadOnlyCollection<int> PowerList {
      get { return power_; }
    }
    public int PowerCount {
      get { return power_.Count; }
    }
    public bool PowerNullOrEmpty {
      get { return power_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, id_);
      // Id and battle class are written even at 0, so every serialized mob carries fields 1 and 2.
      output.WriteEnum(2, (int) battleClass_, battleClass_);
      // Only null skips a string. An empty icon or description is still written.
      if (icon_ != null) {
        output.WriteString(3, icon_);
      }
      if (description_ != null) {
        output.WriteString(4, description_);
      }
      // An empty list writes nothing for field 5.
      if (power_.Count > 0) {
        output.WriteInt32Array(5, power_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) battleClass_);
        size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
        size += pb::CodedOutputStream.ComputeStringSize(4, description_);
        // One tagged int32 size is added per power value. An empty list adds nothing, matching
        // WriteTo.
        foreach (int element in power_) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, element);
        }
        return size;
      }
    }

    /// <summary>
    /// All instances share hash 0, so Equals alone separates them in hashed collections.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      MobSettings other = obj as MobSettings;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(battleClass_, other.battleClass_)) return false;
      // Strings compare by value, and null equals only null.
      if (!object.Equals(icon_, other.icon_)) return false;
      if (!object.Equals(description_, other.description_)) return false;
      // Power values compare index by index, so {10, 20} and {20, 10} are unequal.
      if (power_.Count != other.power_.Count) return false;
      for (int i = 0; i < power_.Count; i++) {
        if (!object.Equals(power_[i], other.power_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("battleClass", true, battleClass_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("description", true, description_, writer);
      PrintField("power", power_, writer);
    }
  }
}
