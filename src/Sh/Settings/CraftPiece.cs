// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A craft piece: the parts that are combined into equipment.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CraftPiece : pb::GeneratedMessageLite<CraftPiece> {
    /// <summary>
    /// The default has id 0, the enum's default rarity, null strings, no additional ability and
    /// workshop grade 0.
    /// </summary>
    private static readonly CraftPiece defaultInstance = new CraftPiece(0, null, null, null, default(global::Sh.Settings.Rarity), null, null, null, null, 0);

    /// <summary>
    /// Only field 9 has a presence flag. The ints and the enum are always present, and strings use
    /// null for unset.
    /// </summary>
    private readonly int id_;
    private readonly string name_;
    private readonly string icon_;
    private readonly string iconSmall_;
    private readonly global::Sh.Settings.Rarity rarity_;
    private readonly string description_;
    private readonly string shortDescription_;
    private readonly string howToGetDescription_;
    /// <summary>
    /// This flag is set together with additionalAbilityId_, so a stored 0 with the flag set is
    /// different from an absent ability.
    /// </summary>
    private readonly bool hasAdditionalAbilityId;
    private readonly int additionalAbilityId_;
    private readonly int workshopGrade_;

    private CraftPiece() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public CraftPiece(int _id, string _name, string _icon, string _iconSmall, global::Sh.Settings.Rarity _rarity, string _description, string _shortDescription, string _howToGetDescription, int? _additionalAbilityId, int _workshopGrade) {
      id_ = _id;
      name_ = _name;
      icon_ = _icon;
      iconSmall_ = _iconSmall;
      rarity_ = _rarity;
      description_ = _description;
      shortDescription_ = _shortDescription;
      howToGetDescription_ = _howToGetDescription;
      // A null argument leaves the flag false and the id at 0.
      if (_additionalAbilityId != null) {
        additionalAbilityId_ = _additionalAbilityId.Value;
        hasAdditionalAbilityId = true;
      }
      workshopGrade_ = _workshopGrade;
    }

    /// <summary>
    /// A tag is the field number times eight plus the wire type. 8, 40, 72 and 80 are varints for
    /// fields 1, 5, 9 and 10. 18 to 34 and 50 to 66 are length-delimited strings for fields 2 to 4
    /// and 6 to 8.
    /// </summary>
    public CraftPiece(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Zero is never a valid tag, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is nested as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // All other tags go to the inherited ParseUnknownField.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The result of ReadInt32 is ignored for id, which has no flag.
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
          case 34: {
            input.ReadString(out iconSmall_);
            break;
          }
          case 40: {
            // ReadEnum fills rarity_ by ref. Its result is not kept, since rarity has no presence
            // flag.
            input.ReadEnum(ref rarity_);
            break;
          }
          case 50: {
            input.ReadString(out description_);
            break;
          }
          case 58: {
            input.ReadString(out shortDescription_);
            break;
          }
          case 66: {
            input.ReadString(out howToGetDescription_);
            break;
          }
          case 72: {
            // This is the only int whose read result is stored as its flag, so
            // HasAdditionalAbilityId is true only when field 9 was read successfully.
            hasAdditionalAbilityId = input.ReadInt32(out additionalAbilityId_);
            break;
          }
          case 80: {
            // Workshop grade stays 0 when tag 80 never appears.
            input.ReadInt32(out workshopGrade_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftPiece(input, extensionRegistry);
    }

    public static CraftPiece DefaultInstance {
      get { return defaultInstance; }
    }

    public override CraftPiece DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int NameFieldNumber = 2;
    public string Name {
      get { return name_; }
    }

    public const int IconFieldNumber = 3;
    public string Icon {
      get { return icon_; }
    }

    public const int IconSmallFieldNumber = 4;
    public string IconSmall {
      get { return iconSmall_; }
    }

    public const int RarityFieldNumber = 5;
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    public const int DescriptionFieldNumber = 6;
    public string Description {
      get { return description_; }
    }

    public const int ShortDescriptionFieldNumber = 7;
    public string ShortDescription {
      get { return shortDescription_; }
    }

    public const int HowToGetDescriptionFieldNumber = 8;
    public string HowToGetDescription {
      get { return howToGetDescription_; }
    }

    public const int AdditionalAbilityIdFieldNumber = 9;
    public bool HasAdditionalAbilityId {
      get { return hasAdditionalAbilityId; }
    }
    public int AdditionalAbilityId {
      get { return additionalAbilityId_; }
    }

    public const int WorkshopGradeFieldNumber = 10;
    public int WorkshopGrade {
      get { return workshopGrade_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields are written in number order 1 to 10, the same order in which the parser's cases
      // list them.
      output.WriteInt32(1, id_);
      if (name_ != null) {
        output.WriteString(2, name_);
      }
      if (icon_ != null) {
        output.WriteString(3, icon_);
      }
      if (iconSmall_ != null) {
        output.WriteString(4, iconSmall_);
      }
      output.WriteEnum(5, (int) rarity_, rarity_);
      if (description_ != null) {
        output.WriteString(6, description_);
      }
      if (shortDescription_ != null) {
        output.WriteString(7, shortDescription_);
      }
      if (howToGetDescription_ != null) {
        output.WriteString(8, howToGetDescription_);
      }
      // Field 9 depends on its flag, so an ability id of 0 is still written when the flag is set.
      if (hasAdditionalAbilityId) {
        output.WriteInt32(9, additionalAbilityId_);
      }
      output.WriteInt32(10, workshopGrade_);
    }

    public override int SerializedSize {
      get {
        // Sizes are summed in the same order as WriteTo, and field 9 is counted only under the
        // same flag test.
        int size = 0;
        // For example, id 300 costs 3 bytes: one for tag 8 and two for the varint, since 300 needs
        // more than seven bits.
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
        size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
        size += pb::CodedOutputStream.ComputeStringSize(4, iconSmall_);
        // The enum is counted by its number, so rarity 0 still adds 2 bytes: the tag and a
        // one-byte varint.
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) rarity_);
        size += pb::CodedOutputStream.ComputeStringSize(6, description_);
        size += pb::CodedOutputStream.ComputeStringSize(7, shortDescription_);
        size += pb::CodedOutputStream.ComputeStringSize(8, howToGetDescription_);
        if (hasAdditionalAbilityId) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, additionalAbilityId_);
        }
        size += pb::CodedOutputStream.ComputeInt32Size(10, workshopGrade_);
        return size;
      }
    }

    /// <summary>
    /// A constant hash keeps equal objects hashing equally, and Equals does all the distinguishing.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CraftPiece other = obj as CraftPiece;
      if (other == null) return false;
      // object.Equals boxes the ints and the enum and compares their values. For strings it treats
      // two nulls as equal.
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(name_, other.name_)) return false;
      if (!object.Equals(icon_, other.icon_)) return false;
      if (!object.Equals(iconSmall_, other.iconSmall_)) return false;
      if (!object.Equals(rarity_, other.rarity_)) return false;
      if (!object.Equals(description_, other.description_)) return false;
      if (!object.Equals(shortDescription_, other.shortDescription_)) return false;
      if (!object.Equals(howToGetDescription_, other.howToGetDescription_)) return false;
      // The presence flags must match before the ids are compared, so an absent ability never
      // equals a present one, even when both store 0.
      if (hasAdditionalAbilityId != other.hasAdditionalAbilityId || (hasAdditionalAbilityId && !additionalAbilityId_.Equals(other.additionalAbilityId_))) return false;
      if (!object.Equals(workshopGrade_, other.workshopGrade_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("iconSmall", true, iconSmall_, writer);
      PrintField("rarity", true, rarity_, writer);
      PrintField("description", true, description_, writer);
      PrintField("shortDescription", true, shortDescription_, writer);
      PrintField("howToGetDescription", true, howToGetDescription_, writer);
      // Only the additional ability passes its own flag; every other field is printed with
      // presence true.
      PrintField("additionalAbilityId", hasAdditionalAbilityId, additionalAbilityId_, writer);
      PrintField("workshopGrade", true, workshopGrade_, writer);
    }
  }
}
