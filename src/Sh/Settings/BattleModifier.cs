/*
 * Defines an immutable lite protocol-buffer message that describes one battle modifier, plus a
 * nested enum and a nested conditions message. Both message classes are built either from explicit
 * constructor arguments or by reading a coded input stream tag by tag. Both serialize themselves
 * back through WriteTo and report their encoded size through CalcSerializedSize. Optional
 * sub-messages are tracked by null references, and the nested conditions track optional enums with
 * separate presence flags.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleModifier : pb::ExtendableMessageLite<BattleModifier> {
    /// <summary>
    /// Used as the prototype for parsing and as the empty value: id 0, the enum's zero member, no
    /// description, no conditions and no view.
    /// </summary>
    private static readonly BattleModifier defaultInstance = new BattleModifier(0, BattleModifier.Types.BattleModifierType.DISABLE_CORPSE_TELEPORTATION, null, null, null);

    private readonly int id_;
    private readonly BattleModifier.Types.BattleModifierType type_;
    private readonly string description_;
    private readonly BattleModifier.Types.Conditions conditions_;
    private readonly global::Sh.Settings.BattleModifierViewData view_;

    private BattleModifier() { }
    
    /// <summary>
    /// Stores arguments as given; passing null for conditions or view makes HasConditions or
    /// HasView report false.
    /// </summary>
    public BattleModifier(int _id, BattleModifier.Types.BattleModifierType _type, string _description, BattleModifier.Types.Conditions _conditions, global::Sh.Settings.BattleModifierViewData _view) {
      id_ = _id;
      type_ = _type;
      description_ = _description;
      conditions_ = _conditions;
      view_ = _view;
    }
    
    /// <summary>
    /// Chains to the private parameterless constructor, then fills the readonly fields directly
    /// from the stream; if a field number repeats, the later assignment replaces the earlier one.
    /// </summary>
    public BattleModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        : this() {
      uint tag;

      // Each tag packs the field number shifted left by three with the wire type, so 8 and 16 are
      // varint fields 1 and 2, and 26, 34 and 42 are length-delimited fields 3, 4 and 5.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never a valid field key, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing ends here
            // instead of at end of stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any field number not handled below is passed to the base class, which may match it
            // against registered extensions.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum<BattleModifier.Types.BattleModifierType>(ref type_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
          case 34: {
            conditions_ = input.ReadMessage<global::Sh.Settings.BattleModifier.Types.Conditions>(global::Sh.Settings.BattleModifier.Types.Conditions.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            view_ = input.ReadMessage<global::Sh.Settings.BattleModifierViewData>(global::Sh.Settings.BattleModifierViewData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the BattleModifiers descriptor runs that class's static initialization before this
    /// type is used; the comparison result itself is discarded.
    /// </summary>
    static BattleModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleModifier(input, extensionRegistry);
    }

    public static BattleModifier DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public BattleModifier.Types.BattleModifierType Type {
      get { return type_; }
    }

    public string Description {
      get { return description_; }
    }

    public bool HasConditions {
      get { return conditions_ != null; }
    }

    public BattleModifier.Types.Conditions Conditions {
      get { return conditions_; }
    }

    public bool HasView {
      get { return view_ != null; }
    }

    public global::Sh.Settings.BattleModifierViewData View {
      get { return view_; }
    }

    /// <summary>
    /// Fields 1 to 3 are written with no presence check, while 4 and 5 are skipped when null, and
    /// extensions follow the regular fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<BattleModifier>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteString(3, description_);
      if (conditions_ != null) {
        output.WriteMessage(4, conditions_);
      }
      if (view_ != null) {
        output.WriteMessage(5, view_);
      }
      // Passes 536870912, which is 2 to the 29th, one past the largest legal field number.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the tagged size of each field written by WriteTo; for id 5, type 3 and description "ab"
    /// that is 2 + 2 + (1 tag + 1 length + 2 bytes) = 8, plus any extension bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(3, description_);
      if (conditions_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, conditions_);
      }
      if (view_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, view_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals whatever the field values
    /// are.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleModifier other = obj as BattleModifier;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      // String inequality here compares contents, so two equal descriptions that are distinct
      // objects still match, and two null descriptions match.
      if (description_ != other.description_) return false;
      // A null sub-message equals only another null; otherwise the comparison is delegated to the
      // sub-message's own Equals.
      if ((conditions_ == null && other.conditions_ != null) || (conditions_ != null && !conditions_.Equals(other.conditions_))) return false;
      if ((view_ == null && other.view_ != null) || (view_ != null && !view_.Equals(other.view_))) return false;
      // After the declared fields match, the base comparison still has to agree.
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// Id, type and description are always printed, while conditions and view are printed only when
    /// present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("description", true, description_, writer);
      PrintField("conditions", conditions_ != null, conditions_, writer);
      PrintField("view", view_ != null, view_, writer);
      base.PrintTo(writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values run from 0 to 9; 0 is the value a field takes when none was parsed.
      /// </summary>
      public enum BattleModifierType {
        DISABLE_CORPSE_TELEPORTATION = 0,
        CONSECUTIVE_WINS_DEBUFF = 1,
        OVERRIDE_BATTLE_TIME = 2,
        DAMAGE_MULTIPLIER = 3,
        DISABLE_ABILITIES = 4,
        MAX_HEALTH_MULTIPLIER = 5,
        HEAL_MULTIPLIER = 6,
        ABILITY_COOLDOWN_MULTIPLIER = 7,
        UNIT_STAT_MODIFIER = 8,
        UNIT_DAMAGE_MODIFIER = 9,
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Conditions : pb::GeneratedMessageLite<Conditions> {
        private static readonly Conditions defaultInstance = new Conditions(null, null);

        private readonly bool hasWeaponRole;
        private readonly global::Sh.Settings.WeaponRole weaponRole_;
        private readonly bool hasSide;
        private readonly global::Sh.Settings.Side side_;

        /// <summary>
        /// A null argument leaves its flag false and its enum at the default value, so the Has
        /// properties must be checked before reading WeaponRole or Side.
        /// </summary>
        public Conditions(global::Sh.Settings.WeaponRole? _weaponRole, global::Sh.Settings.Side? _side) {
          if (_weaponRole != null) {
            weaponRole_ = _weaponRole.Value;
            hasWeaponRole = true;
          }
          if (_side != null) {
            side_ = _side.Value;
            hasSide = true;
          }
        }
        
        /// <summary>
        /// Unlike the outer message, this reader does not chain to another constructor and has no
        /// extension fields of its own.
        /// </summary>
        public Conditions(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // The flag is set only when ReadEnum returns true; if it returns false,
                // HasWeaponRole stays false.
                if (input.ReadEnum(ref weaponRole_)) {
                  hasWeaponRole = true;
                }
                break;
              }
              case 16: {
                if (input.ReadEnum(ref side_)) {
                  hasSide = true;
                }
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static Conditions() {
          object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Conditions(input, extensionRegistry);
        }

        public static Conditions DefaultInstance {
          get { return defaultInstance; }
        }

        public override Conditions DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public bool HasWeaponRole {
          get { return hasWeaponRole; }
        }

        public global::Sh.Settings.WeaponRole WeaponRole {
          get { return weaponRole_; }
        }

        public bool HasSide {
          get { return hasSide; }
        }

        public global::Sh.Settings.Side Side {
          get { return side_; }
        }

        /// <summary>
        /// Absent values are omitted entirely, so a conditions object with neither flag set encodes
        /// to zero bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (hasWeaponRole) {
            output.WriteEnum(1, (int) weaponRole_, weaponRole_);
          }
          if (hasSide) {
            output.WriteEnum(2, (int) side_, side_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Mirrors WriteTo's presence checks; two present enum values below 128 each cost one tag
        /// byte and one value byte, giving 4.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (hasWeaponRole) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) weaponRole_);
          }
          if (hasSide) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) side_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          Conditions other = obj as Conditions;
          if (other == null) return false;
          // Presence must match, and the stored values are compared only when both sides have
          // them, so two absent fields are equal whatever default value they hold.
          if (hasWeaponRole != other.hasWeaponRole || (hasWeaponRole && !weaponRole_.Equals(other.weaponRole_))) return false;
          if (hasSide != other.hasSide || (hasSide && !side_.Equals(other.side_))) return false;
          return true;
        }

        /// <summary>
        /// Absent fields are suppressed by passing their presence flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("weaponRole", hasWeaponRole, weaponRole_, writer);
          PrintField("side", hasSide, side_, writer);
        }
      }
    }
    #endregion
  }

  #endregion

}
