/*
 * Defines two immutable protocol-buffer lite messages for settings restrictions. Restriction is an
 * extendable message holding a type code, an optional negate flag and a description.
 * UnitStatRestriction holds a stat, a required value, an optional random range and an optional
 * with-modifiers flag, and declares Ext as an extension of Restriction under field number 100.
 * Either message is built from explicit values or parsed from a coded input stream, and writes its
 * fields in field-number order. Optional scalars track presence with a separate has-flag, while
 * the optional nested message uses null for absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Restriction : pb::ExtendableMessageLite<Restriction> {
    /// <summary>
    /// Passing a null nullable leaves hasNegate unset, so the default instance reports
    /// HasNegate as false.
    /// </summary>
    private static readonly Restriction defaultInstance = new Restriction(Types.Type.UNKNOWN, (bool?)(null), (string)null);
    private Restriction() {}
    /// <summary>
    /// A null negate leaves hasNegate false, so WriteTo, CalcSerializedSize, Equals and PrintTo all
    /// skip the negate field.
    /// </summary>
    public Restriction(Types.Type _type, bool? _negate, string _description) {
      type_ = _type;
      if ((_negate).HasValue) {
        negate_ = _negate.Value;
        hasNegate = true;
      }
      description_ = _description;
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Each tag is the field number
    /// shifted left by three, ORed with the wire type: 8 is field 1 varint, 16 is field 2 varint,
    /// and 34 is field 4 length-delimited (4&lt;&lt;3|2). Any other nonzero tag, extensions
    /// included, goes to ParseUnknownField with the registry.
    /// </summary>
    public Restriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag never encodes a valid field, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was encoded as a group inside an
            // enclosing message, so parsing returns early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum<Types.Type>(ref type_);
            break;
          }
          case 16: {
            // ReadBool's return value becomes the presence flag, so a parsed negate of false still
            // counts as set.
            hasNegate = input.ReadBool(out negate_);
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
    
    /// <summary>
    /// Reading the Proto.Restriction descriptor forces that class's static initialization before
    /// this type is used. The comparison result is discarded.
    /// </summary>
    static Restriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Restriction(input, extensionRegistry); }
    
    public static Restriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Restriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// No member has the value 33; the numbering jumps from 32 to 34.
      /// </summary>
      public enum Type {
        UNKNOWN = 0,
        UNIT_STAT = 1,
        UNIT_SEX = 2,
        UNIT_WORKING_IN_ROOM = 3,
        ROOM_EXISTING_GRADE = 4,
        ROOM_EXISTING_GRADE_COUNT = 5,
        TRAVEL_PASSED = 6,
        ZONE_COMPLETED = 7,
        PVE_COMPLETED_COUNT = 8,
        UNIT_WITH_MAX_STAT = 9,
        ALWAYS_FALSE = 10,
        DEVICE_COUNTRY = 11,
        RATING = 12,
        LAST_LOGIN_TIME = 13,
        GAME_ID = 14,
        LAST_PAYMENT_TIME = 15,
        PAY = 16,
        REGISTRATION_TIME = 17,
        ID_DIVISION_BY_MODULUS = 18,
        PORTAL_ROOM_GRADE = 19,
        ANIMALS_COUNT = 20,
        PREMIUM = 21,
        TIME_SINCE_REGISTRATION = 22,
        HAS_ACTIVE_OFFER = 23,
        BOUGHT_DIAMONDS_FOR_PERIOD = 24,
        SETTLER_COUNT = 25,
        BLOCK = 26,
        CONFIGURED_VALUE = 27,
        OFFER_ACTIVATION_COUNT = 28,
        CLIENT_VERSION = 29,
        PORTAL_ACTIVE = 30,
        SOUL_MODIFIER = 31,
        OFFER_PURCHASE_COUNT = 32,
        INACTIVE_PREMIUM = 34,
        RESOURCE_AMOUNT = 35,
        COMPLETED_TOURNEY_COUNT = 36,
        UNIT_BATTLE_CLASS = 37,
        GEO_IP_COUNTRY = 38,
        HAS_EQUIPMENT_VIEW = 39,
        HAS_RUNE = 40,
        COLLECTIONS_COUNT_IN_GROUP = 41,
        HAS_CASTLE_CUSTOMIZATION = 42,
        HAS_EQUIPMENT = 43,
        CURRENT_TIME = 44,
        HAS_FREE_WORKERS = 45,
        CONSTELLATION_LEVEL = 46,
        CONSTELLATION_ITEM_LEVEL = 47,
        RELIC_CARDS = 48,
      }
      
    }
    #endregion
    
    private readonly Types.Type type_;
    private readonly bool hasNegate;
    private readonly bool negate_;
    private readonly string description_;
    
    
    /// <summary>
    /// Type and description are written even when they hold defaults, and negate only when present.
    /// Field number 3 is not used here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Restriction>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int)Type, type_);
      if (hasNegate) {
        output.WriteBool(2, Negate);
      }
      output.WriteString(4, Description);
      // Writes the extensions whose field numbers are below 536870912 (2^29), which covers the
      // whole valid field-number range, so every extension follows the regular fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field, plus the extension size, so a field added to one method must
    /// be added to the other.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasNegate) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, Negate);
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, Description);
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public Types.Type Type {
      get { return type_; }
    }
    
    public bool HasNegate {
      get { return hasNegate; }
    }
    public bool Negate {
      get { return negate_; }
    }
    
    public string Description {
      get { return description_; }
    }
    
    /// <summary>
    /// A constant zero keeps hashing consistent with Equals whatever fields Equals compares.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Restriction other = obj as Restriction;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) return false;
      // Negate values are compared only when both instances have the flag set. A set flag never
      // equals an unset one, even when the set value is false.
      if (hasNegate != other.hasNegate || (hasNegate && !negate_.Equals(other.negate_))) return false;
      if (description_ != other.description_) return false;
      // After the local fields match, the base class decides the result.
      return base.Equals(other);
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("negate", hasNegate, negate_, writer);
      PrintField("description", true, description_, writer);
      base.PrintTo(writer);
    }
  }
  #endregion
  
  #region Messages

  /// <summary>
  /// Unlike Restriction, this message derives from GeneratedMessageLite, so it carries no
  /// extensions of its own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitStatRestriction : pb::GeneratedMessageLite<UnitStatRestriction> {
    /// <summary>
    /// The default instance leaves hasWithModifiers unset, because null is passed, and has no
    /// random range.
    /// </summary>
    private static readonly UnitStatRestriction defaultInstance = new UnitStatRestriction(UnitStat.UNKNOWN_UNIT_STAT, 0, (IntRange)null, (bool?)(null));
    private UnitStatRestriction() {}
    /// <summary>
    /// A null range means "no random range": HasRequiredValueRandom is false and field 3 is neither
    /// written nor printed.
    /// </summary>
    public UnitStatRestriction(UnitStat _stat, int _requiredValue, IntRange _requiredValueRandom, bool? _withModifiers) {
      stat_ = _stat;
      requiredValue_ = _requiredValue;
      requiredValueRandom_ = _requiredValueRandom;
      if ((_withModifiers).HasValue) {
        withModifiers_ = _withModifiers.Value;
        hasWithModifiers = true;
      }
    }

    /// <summary>
    /// Tags 8 and 16 carry the stat and required value as varints. Tag 26 (3&lt;&lt;3|2) is the
    /// nested IntRange, and tag 32 (4&lt;&lt;3|0) is the with-modifiers flag.
    /// </summary>
    public UnitStatRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadEnum<UnitStat>(ref stat_);
            break;
          }
          case 16: {
            input.ReadInt32(out requiredValue_);
            break;
          }
          case 26: {
            // A second occurrence of field 3 replaces the earlier range rather than merging into
            // it.
            requiredValueRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasWithModifiers = input.ReadBool(out withModifiers_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    
    static UnitStatRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new UnitStatRestriction(input, extensionRegistry); }
    
    public static UnitStatRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitStatRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// This is the field number under which a UnitStatRestriction sits inside a Restriction's
    /// extensions, through Ext.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitStatRestriction> Ext;
    private readonly UnitStat stat_;
    private readonly int requiredValue_;
    private readonly global::Sh.Settings.IntRange requiredValueRandom_;
    private readonly bool hasWithModifiers;
    private readonly bool withModifiers_;
    
    
    /// <summary>
    /// The stat and required value are written even when zero, while the range and flag are written
    /// only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int)Stat, stat_);
      output.WriteInt32(2, RequiredValue);
      if (requiredValueRandom_ != null) {
        output.WriteMessage(3, RequiredValueRandom);
      }
      if (hasWithModifiers) {
        output.WriteBool(4, WithModifiers);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Kept in step with WriteTo, so the two methods add the same fields under the same conditions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Stat);
      size += pb::CodedOutputStream.ComputeInt32Size(2, RequiredValue);
      if (requiredValueRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, RequiredValueRandom);
      }
      if (hasWithModifiers) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, WithModifiers);
      }
      return size;
    }
    
    public UnitStat Stat {
      get { return stat_; }
    }
    
    public int RequiredValue {
      get { return requiredValue_; }
    }
    
    /// <summary>
    /// Presence of the range comes from the reference alone, with no separate has-flag.
    /// </summary>
    public bool HasRequiredValueRandom {
      get { return requiredValueRandom_ != null; }
    }
    public global::Sh.Settings.IntRange RequiredValueRandom {
      get { return requiredValueRandom_; }
    }
    
    public bool HasWithModifiers {
      get { return hasWithModifiers; }
    }
    public bool WithModifiers {
      get { return withModifiers_; }
    }
    
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      UnitStatRestriction other = obj as UnitStatRestriction;
      if (other == null) {
        return false;
      }
      if (stat_ != other.stat_) return false;
      if (requiredValue_ != other.requiredValue_) return false;
      // Two absent ranges are equal and one absent range is unequal. Otherwise IntRange.Equals
      // decides, for example when both ranges are set but have different bounds.
      if ((!HasRequiredValueRandom && other.requiredValueRandom_ != null) || (HasRequiredValueRandom && !requiredValueRandom_.Equals(other.requiredValueRandom_))) return false;
      if (hasWithModifiers != other.hasWithModifiers || (hasWithModifiers && !withModifiers_.Equals(other.withModifiers_))) return false;
      // No base comparison follows, since this message has no extensions to compare.
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("stat", true, stat_, writer);
      PrintField("requiredValue", true, requiredValue_, writer);
      // The range and flag are printed only when present, using the same presence tests as
      // WriteTo.
      PrintField("requiredValueRandom", HasRequiredValueRandom, requiredValueRandom_, writer);
      PrintField("withModifiers", hasWithModifiers, withModifiers_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
