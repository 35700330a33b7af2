/*
 * Defines immutable settings messages for the Google.ProtocolBuffers lite runtime. ValueModifier
 * holds an optional integer or float adjustment, each with an optional random range.
 * DamageValueModifier and StatValueModifier pair a DamageType or UnitStat with one ValueModifier,
 * and the two Group types hold read-only lists of those pairs. DamageTypeDescription carries a
 * DamageType with three strings. Each type is filled either by its public constructor or by its
 * stream constructor, which decodes tags until the input ends, and is written back with WriteTo,
 * whose field numbers match the tags the stream constructor reads.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Five optional fields, numbered 1 to 5 on the wire. Instances are never changed after
  /// construction. Scalar fields track presence with a separate bool, and message fields track it
  /// by being non-null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ValueModifier : pb::GeneratedMessageLite<ValueModifier> {
    /// <summary>
    /// The int?, float? and bool? arguments here are null, so the default instance reports
    /// HasAbsolute, HasRelative and HasDepended as false. Writing it emits no fields.
    /// </summary>
    private static readonly ValueModifier defaultInstance = new ValueModifier(null, null, null, null, null);

    /// <summary>
    /// Each has-flag tells an absent value from one that equals its type's default, so an explicit
    /// Absolute of 0 still has HasAbsolute true and is written, while an absent one is skipped.
    /// </summary>
    private readonly bool hasAbsolute;
    private readonly int absolute_;
    private readonly bool hasRelative;
    private readonly float relative_;
    /// <summary>
    /// Message-typed fields have no has-flag; null means absent, and HasAbsoluteRandom and
    /// HasRelativeRandom test exactly that.
    /// </summary>
    private readonly global::Sh.Settings.IntRange absoluteRandom_;
    private readonly bool hasDepended;
    private readonly bool depended_;
    private readonly global::Sh.Settings.FloatRandom relativeRandom_;
    /// <summary>
    /// A null nullable argument leaves both the value and its flag at their defaults (0, 0f,
    /// false), so the field counts as absent. Range arguments are stored as given, with null
    /// meaning absent.
    /// </summary>
    public ValueModifier(int? _absolute, float? _relative, global::Sh.Settings.IntRange _absoluteRandom, bool? _depended, global::Sh.Settings.FloatRandom _relativeRandom) {
      if (_absolute != null) {
        absolute_ = _absolute.Value;
        hasAbsolute = true;
      }
      if (_relative != null) {
        relative_ = _relative.Value;
        hasRelative = true;
      }
      absoluteRandom_ = _absoluteRandom;
      if (_depended != null) {
        depended_ = _depended.Value;
        hasDepended = true;
      }
      relativeRandom_ = _relativeRandom;
    }
    /// <summary>
    /// Reads tagged fields until ReadTag returns false or an end-group tag arrives. A field seen
    /// twice keeps its last value because each case overwrites the field.
    /// </summary>
    public ValueModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 encodes field number 0, which is not a valid field, so the parse stops with
          // an exception instead of looping on bad data.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          // Each tag is field number × 8 + wire type: 8 is field 1 as a varint (1×8+0). The flag
          // takes the bool result of the read call.
          case 8:
            hasAbsolute = input.ReadInt32(out absolute_);
            break;
          // 21 is field 2 as a 32-bit fixed value (2×8+5), which is how a float is encoded.
          case 21:
            hasRelative = input.ReadFloat(out relative_);
            break;
          // 26 is field 3, length-delimited (3×8+2); the nested IntRange is parsed with the same
          // registry.
          case 26:
            absoluteRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          // 32 is field 4 as a varint (4×8+0), used for the bool.
          case 32:
            hasDepended = input.ReadBool(out depended_);
            break;
          // 42 is field 5, length-delimited (5×8+2), parsed as a nested FloatRandom.
          case 42:
            relativeRandom_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          default:
            // An end-group tag ends this message early, which lets it be read inside an enclosing
            // group. CheckLastTagZero runs on this exit as it does on the normal one.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this type does not know go to ParseUnknownField and do not fail the parse, so
            // input with extra fields still loads.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Touching Abilities.Descriptor makes its static initialization run before this type is first
    /// used. The comparison result is thrown away.
    /// </summary>
    static ValueModifier() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    /// <summary>
    /// Lets a DefaultInstance act as the factory for nested reads: ReadMessage calls Create on the
    /// prototype it is given.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ValueModifier(input, extensionRegistry);
    }
    /// <summary>
    /// One shared empty instance, used as the prototype for parsing and as the value with no fields
    /// set.
    /// </summary>
    public static ValueModifier DefaultInstance {
      get { return defaultInstance; }
    }
    public override ValueModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    /// <summary>
    /// Read HasAbsolute before Absolute, since an absent value also reads as 0.
    /// </summary>
    public bool HasAbsolute {
      get { return hasAbsolute; }
    }
    public int Absolute {
      get { return absolute_; }
    }
    
    public bool HasRelative {
      get { return hasRelative; }
    }
    public float Relative {
      get { return relative_; }
    }
    
    /// <summary>
    /// True only when the range message is present; AbsoluteRandom returns null otherwise.
    /// </summary>
    public bool HasAbsoluteRandom {
      get { return absoluteRandom_ != null; }
    }
    /// <summary> Getter for AbsoluteRandom if exist </summary>
    public global::Sh.Settings.IntRange AbsoluteRandom {
      get { return absoluteRandom_; }
    }
    
    public bool HasDepended {
      get { return hasDepended; }
    }
    public bool Depended {
      get { return depended_; }
    }
    
    public bool HasRelativeRandom {
      get { return relativeRandom_ != null; }
    }
    /// <summary> Getter for RelativeRandom if exist </summary>
    public global::Sh.Settings.FloatRandom RelativeRandom {
      get { return relativeRandom_; }
    }
    
    #endregion
    
    /// <summary>
    /// Writes the present fields in field-number order, using the same numbers the stream
    /// constructor reads, so WriteTo followed by a parse rebuilds an equal message. Absent fields
    /// write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasAbsolute) {
        output.WriteInt32(1, absolute_);
      }
      if (hasRelative) {
        output.WriteFloat(2, relative_);
      }
      if (absoluteRandom_ != null) {
        output.WriteMessage(3, absoluteRandom_);
      }
      if (hasDepended) {
        output.WriteBool(4, depended_);
      }
      if (relativeRandom_ != null) {
        output.WriteMessage(5, relativeRandom_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds the encoded size of each present field, tag included. For example, Absolute 5 plus
    /// Relative 1.5 gives 2 bytes (1 tag, 1 varint) plus 5 bytes (1 tag, 4 fixed), so 7. A negative
    /// Absolute takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasAbsolute) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, absolute_);
      }
      if (hasRelative) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, relative_);
      }
      if (absoluteRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, absoluteRandom_);
      }
      if (hasDepended) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, depended_);
      }
      if (relativeRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, relativeRandom_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0, which keeps the hash consistent with Equals, because equal
    /// messages always share a hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field, presence first. Two messages are equal only if the same fields are
    /// present and the present values match. Values of absent scalars are ignored.
    /// </summary>
    public override bool Equals(object obj) {
      ValueModifier other = obj as ValueModifier;
      if (other == null) return false;
        
        // When both flags are false the stored values are not compared, so absent fields never
        // make two messages differ.
        if (hasAbsolute != other.hasAbsolute || (hasAbsolute && !absolute_.Equals(other.absolute_))) return false;
        if (hasRelative != other.hasRelative || (hasRelative && !relative_.Equals(other.relative_))) return false;
        if ((absoluteRandom_ == null && other.absoluteRandom_ != null) || (absoluteRandom_ != null && !absoluteRandom_.Equals(other.absoluteRandom_))) return false;
        if (hasDepended != other.hasDepended || (hasDepended && !depended_.Equals(other.depended_))) return false;
        if ((relativeRandom_ == null && other.relativeRandom_ != null) || (relativeRandom_ != null && !relativeRandom_.Equals(other.relativeRandom_))) return false;
        return true;
    }
    /// <summary>
    /// Prints each field under its schema name. The has-flag or non-null test is passed along so
    /// that PrintField can tell absent fields apart.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("absolute", hasAbsolute, absolute_, writer);
      PrintField("relative", hasRelative, relative_, writer);
      PrintField("absoluteRandom", absoluteRandom_ != null, absoluteRandom_, writer);
      PrintField("depended", hasDepended, depended_, writer);
      PrintField("relativeRandom", relativeRandom_ != null, relativeRandom_, writer);
    }
  }
  
  /// <summary>
  /// Pairs one DamageType (field 1) with one ValueModifier (field 2). The enum has no presence
  /// flag, so it is always written, even when it holds UNKNOWN_DAMAGE.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DamageValueModifier : pb::GeneratedMessageLite<DamageValueModifier> {
    /// <summary>
    /// The default uses UNKNOWN_DAMAGE and no modifier. The stream constructor starts from zeroed
    /// fields, not from this instance.
    /// </summary>
    private static readonly DamageValueModifier defaultInstance = new DamageValueModifier(global::Sh.Settings.DamageType.UNKNOWN_DAMAGE, null);

    private readonly global::Sh.Settings.DamageType type_;
    private readonly global::Sh.Settings.ValueModifier damageModifier_;
    private DamageValueModifier() { }
    public DamageValueModifier(global::Sh.Settings.DamageType _type, global::Sh.Settings.ValueModifier _damageModifier) {
      type_ = _type;
      damageModifier_ = _damageModifier;
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint (the enum), and 18 is field 2, length-delimited (2×8+2),
    /// holding a nested ValueModifier.
    /// </summary>
    public DamageValueModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            // ReadEnum writes into type_ by reference. The field keeps its previous value if the
            // read does not produce one.
            input.ReadEnum<global::Sh.Settings.DamageType>(ref type_);
            break;
          case 18:
            damageModifier_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    static DamageValueModifier() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DamageValueModifier(input, extensionRegistry);
    }
    public static DamageValueModifier DefaultInstance {
      get { return defaultInstance; }
    }
    public override DamageValueModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    public global::Sh.Settings.DamageType Type {
      get { return type_; }
    }
    /// <summary> Getter for DamageModifier if exist </summary>
    public global::Sh.Settings.ValueModifier DamageModifier {
      get { return damageModifier_; }
    }
    
    #endregion
    
    /// <summary>
    /// The enum goes out on every call because there is no flag to skip it, and the modifier only
    /// when it is non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int)type_, type_);
      if (damageModifier_ != null) {
        output.WriteMessage(2, damageModifier_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The enum's size always counts, which matches WriteTo. The Type property returns the same
    /// type_ field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (damageModifier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, damageModifier_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Types must match exactly. A null modifier equals only another null modifier; otherwise
    /// ValueModifier.Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      DamageValueModifier other = obj as DamageValueModifier;
      if (other == null) return false;
        
        if (type_ != other.type_) return false;
        if ((damageModifier_ == null && other.damageModifier_ != null) || (damageModifier_ != null && !damageModifier_.Equals(other.damageModifier_))) return false;
        return true;
    }
    /// <summary>
    /// Passes true for both fields, so they are handed to PrintField even when the modifier is
    /// null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("damageModifier", true, damageModifier_, writer);
    }
  }
  
  /// <summary>
  /// A repeated list of DamageValueModifier entries under field 1. Order is kept and compared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DamageValueModifierGroup : pb::GeneratedMessageLite<DamageValueModifierGroup> {
    private static readonly DamageValueModifierGroup defaultInstance = new DamageValueModifierGroup(null);

    /// <summary>
    /// Never null once either constructor finishes, so the Count accesses below do not need a null
    /// check.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> damageModifiers_;
    /// <summary>
    /// A null argument becomes the shared empty collection from ReadOnlyCollectionsCache. Otherwise
    /// the caller's list is wrapped, not copied, so later changes to that list show through this
    /// message.
    /// </summary>
    public DamageValueModifierGroup(scg::IList<global::Sh.Settings.DamageValueModifier> _damageModifiers) {
      damageModifiers_ = _damageModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DamageValueModifier>(_damageModifiers);
    }
    public DamageValueModifierGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            // 10 is field 1, length-delimited (1×8+2). The field is assigned the collection that
            // ReadMessageArray returns for this tag.
            damageModifiers_ = input.ReadMessageArray<global::Sh.Settings.DamageValueModifier>(tag, global::Sh.Settings.DamageValueModifier.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // If field 1 never appeared, the empty cached collection is used so the list is never null.
      if (damageModifiers_ == null) {
        damageModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>();
      }
      input.CheckLastTagZero();
    }
    static DamageValueModifierGroup() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DamageValueModifierGroup(input, extensionRegistry);
    }
    public static DamageValueModifierGroup DefaultInstance {
      get { return defaultInstance; }
    }
    public override DamageValueModifierGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    /// <summary> Test if DamageModifiers is set </summary>
    public bool DamageModifiersNullOrEmpty {
      // Only a Count check: the field cannot be null after construction, despite the name.
      get { return damageModifiers_.Count == 0; }
    }
    /// <summary> Getter for DamageModifiers (list of DamageValueModifier)</summary>
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> DamageModifiersList {
      get { return damageModifiers_; }
    }
    
    #endregion
    
    /// <summary>
    /// An empty list writes nothing, which parses back to an empty list, so the round trip holds.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damageModifiers_ != null && damageModifiers_.Count > 0) {
        output.WriteMessageArray(1, damageModifiers_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element is sized as its own field-1 entry, tag and length prefix included. Two entries
    /// of 4 encoded bytes each give (1+1+4)×2 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (damageModifiers_ != null) {
        foreach (global::Sh.Settings.DamageValueModifier element in damageModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Lists are equal when they have the same count and pairwise equal elements in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      DamageValueModifierGroup other = obj as DamageValueModifierGroup;
      if (other == null) return false;
        // When both fields hold the same list object, the element loop is skipped.
        if (damageModifiers_ != other.damageModifiers_) {
          if (damageModifiers_.Count != other.damageModifiers_.Count) return false;
          for (int ix=0; ix < damageModifiers_.Count; ix++) {
            if (!damageModifiers_[ix].Equals(other.damageModifiers_[ix])) return false;
          }
        }
        return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageModifiers", damageModifiers_, writer);
    }
  }
  
  /// <summary>
  /// The same shape as DamageValueModifier, with a UnitStat in field 1 in place of the DamageType.
  /// The defaults are UNKNOWN_UNIT_STAT and no modifier.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StatValueModifier : pb::GeneratedMessageLite<StatValueModifier> {
    private static readonly StatValueModifier defaultInstance = new StatValueModifier(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, null);

    private readonly global::Sh.Settings.UnitStat type_;
    private readonly global::Sh.Settings.ValueModifier statModifier_;
    private StatValueModifier() { }
    public StatValueModifier(global::Sh.Settings.UnitStat _type, global::Sh.Settings.ValueModifier _statModifier) {
      type_ = _type;
      statModifier_ = _statModifier;
    }
    public StatValueModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            // Field 1 varint (tag 8) holds the UnitStat. The modifier comes from tag 18 below,
            // just as in DamageValueModifier.
            input.ReadEnum<global::Sh.Settings.UnitStat>(ref type_);
            break;
          case 18:
            statModifier_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    static StatValueModifier() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StatValueModifier(input, extensionRegistry);
    }
    public static StatValueModifier DefaultInstance {
      get { return defaultInstance; }
    }
    public override StatValueModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    public global::Sh.Settings.UnitStat Type {
      get { return type_; }
    }
    /// <summary> Getter for StatModifier if exist </summary>
    public global::Sh.Settings.ValueModifier StatModifier {
      get { return statModifier_; }
    }
    
    #endregion
    
    /// <summary>
    /// Like DamageValueModifier.WriteTo, the stat type is written on every call and the modifier
    /// only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int)type_, type_);
      if (statModifier_ != null) {
        output.WriteMessage(2, statModifier_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (statModifier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, statModifier_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The stat types must be identical, and the modifiers must both be null or equal by
    /// ValueModifier.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      StatValueModifier other = obj as StatValueModifier;
      if (other == null) return false;
        
        if (type_ != other.type_) return false;
        if ((statModifier_ == null && other.statModifier_ != null) || (statModifier_ != null && !statModifier_.Equals(other.statModifier_))) return false;
        return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("statModifier", true, statModifier_, writer);
    }
  }
  
  /// <summary>
  /// Holds a list of StatValueModifier entries under field 1, with the same construction, parsing,
  /// size and equality rules as DamageValueModifierGroup.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StatValueModifierGroup : pb::GeneratedMessageLite<StatValueModifierGroup> {
    private static readonly StatValueModifierGroup defaultInstance = new StatValueModifierGroup(null);

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.StatValueModifier> statModifiers_;
    /// <summary>
    /// Null becomes the cached empty collection; any other list is wrapped without copying.
    /// </summary>
    public StatValueModifierGroup(scg::IList<global::Sh.Settings.StatValueModifier> _statModifiers) {
      statModifiers_ = _statModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.StatValueModifier>(_statModifiers);
    }
    public StatValueModifierGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            statModifiers_ = input.ReadMessageArray<global::Sh.Settings.StatValueModifier>(tag, global::Sh.Settings.StatValueModifier.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // Falls back to the empty collection when tag 10 never appeared, so StatModifiersList is
      // never null.
      if (statModifiers_ == null) {
        statModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>();
      }
      input.CheckLastTagZero();
    }
    static StatValueModifierGroup() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new StatValueModifierGroup(input, extensionRegistry);
    }
    public static StatValueModifierGroup DefaultInstance {
      get { return defaultInstance; }
    }
    public override StatValueModifierGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    /// <summary> Test if StatModifiers is set </summary>
    public bool StatModifiersNullOrEmpty {
      // True for an empty list. A null list cannot occur after either constructor.
      get { return statModifiers_.Count == 0; }
    }
    /// <summary> Getter for StatModifiers (list of StatValueModifier)</summary>
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.StatValueModifier> StatModifiersList {
      get { return statModifiers_; }
    }
    
    #endregion
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (statModifiers_ != null && statModifiers_.Count > 0) {
        output.WriteMessageArray(1, statModifiers_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (statModifiers_ != null) {
        foreach (global::Sh.Settings.StatValueModifier element in statModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Order matters: the same elements in a different order compare unequal.
    /// </summary>
    public override bool Equals(object obj) {
      StatValueModifierGroup other = obj as StatValueModifierGroup;
      if (other == null) return false;
        if (statModifiers_ != other.statModifiers_) {
          if (statModifiers_.Count != other.statModifiers_.Count) return false;
          for (int ix=0; ix < statModifiers_.Count; ix++) {
            if (!statModifiers_[ix].Equals(other.statModifiers_[ix])) return false;
          }
        }
        return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("statModifiers", statModifiers_, writer);
    }
  }
  
  
  /// <summary>
  /// Describes one DamageType with three strings in fields 2 to 4. Unlike the other types, it has
  /// no presence tracking for its strings: WriteTo and CalcSerializedSize always include all four
  /// fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DamageTypeDescription : pb::GeneratedMessageLite<DamageTypeDescription> {
    private static readonly DamageTypeDescription defaultInstance = new DamageTypeDescription(global::Sh.Settings.DamageType.UNKNOWN_DAMAGE, null, null, null);

    /// <summary>
    /// The string fields stay null when the public constructor is given null or when their tags
    /// never appear in the input.
    /// </summary>
    private readonly global::Sh.Settings.DamageType damageType_;
    private readonly string name_;
    private readonly string icon_;
    private readonly string namePerSecond_;
    private DamageTypeDescription() { }
    public DamageTypeDescription(global::Sh.Settings.DamageType _damageType, string _name, string _icon, string _namePerSecond) {
      damageType_ = _damageType;
      name_ = _name;
      icon_ = _icon;
      namePerSecond_ = _namePerSecond;
    }
    /// <summary>
    /// Tag 8 is the enum (field 1 varint), and 18, 26 and 34 are fields 2, 3 and 4, each
    /// length-delimited (n×8+2).
    /// </summary>
    public DamageTypeDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadEnum<global::Sh.Settings.DamageType>(ref damageType_);
            break;
          case 18:
            // ReadString assigns the readonly field through out, which is allowed only inside a
            // constructor.
            input.ReadString(out name_);
            break;
          case 26:
            input.ReadString(out icon_);
            break;
          case 34:
            input.ReadString(out namePerSecond_);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    static DamageTypeDescription() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DamageTypeDescription(input, extensionRegistry);
    }
    public static DamageTypeDescription DefaultInstance {
      get { return defaultInstance; }
    }
    public override DamageTypeDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Primitive Accessors
    
    public global::Sh.Settings.DamageType DamageType {
      get { return damageType_; }
    }
    /// <summary> Getter for Name if exist </summary>
    public string Name {
      get { return name_; }
    }
    /// <summary> Getter for Icon if exist </summary>
    public string Icon {
      get { return icon_; }
    }
    /// <summary> Getter for NamePerSecond if exist </summary>
    public string NamePerSecond {
      get { return namePerSecond_; }
    }
    
    #endregion
    
    /// <summary>
    /// All four fields are written on every call, in field-number order, with no null or empty
    /// check.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int)damageType_, damageType_);
      output.WriteString(2, name_);
      output.WriteString(3, icon_);
      output.WriteString(4, namePerSecond_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each string adds its tag, a length prefix and its UTF-8 bytes. For example, a 5-byte ASCII
    /// name in field 2 costs 1 + 1 + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DamageType);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(4, namePerSecond_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares the enum and then each string.
    /// </summary>
    public override bool Equals(object obj) {
      DamageTypeDescription other = obj as DamageTypeDescription;
      if (other == null) return false;
        
        if (damageType_ != other.damageType_) return false;
        // For string operands, != compares contents, not references, and two nulls compare equal.
        if (name_ != other.name_) return false;
        if (icon_ != other.icon_) return false;
        if (namePerSecond_ != other.namePerSecond_) return false;
        return true;
    }
    /// <summary>
    /// Passes true for every field, so all four go to PrintField, including strings that are null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageType", true, damageType_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("namePerSecond", true, namePerSecond_, writer);
    }
  }
  
  #endregion
}
