/*
 * Defines immutable protocol buffer lite messages for armour change, attack damage change and
 * disarm abilities. Each ability message extends Ability and is paired with an entry message that
 * extends AbilityEntry. Every message is built either from plain values, where a null nullable or
 * list argument means absent or empty, or by a stream constructor that reads tags until input ends
 * or an end-group tag appears. WriteTo and CalcSerializedSize skip optional fields whose flag is
 * false or whose message is null. Equals compares an optional value only when both sides have it.
 * Each static constructor builds the shared default instance and touches Abilities.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeArmorAbilityEntry : pb::GeneratedMessageLite<ChangeArmorAbilityEntry> {
    private static readonly ChangeArmorAbilityEntry defaultInstance;
    
    /// <summary>
    /// Extension number 122 on AbilityEntry; the classes below reuse 123 and 124, once paired with
    /// Ability and once with AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 122;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ChangeArmorAbilityEntry> Ext;
    /// <summary>
    /// Presence flag for duration_; while it is false the duration is left out of WriteTo, the size
    /// count and the value comparison in Equals.
    /// </summary>
    private readonly bool hasDuration;
    private readonly float duration_;
    
    private readonly ValueModifier changeValue_;


    private ChangeArmorAbilityEntry() { }
    
    /// <summary>
    /// A null _duration marks the field absent; _changeValue is stored as given, including null,
    /// which WriteTo and the size count then skip.
    /// </summary>
    public ChangeArmorAbilityEntry(global::Sh.Settings.ValueModifier _changeValue, 
         float? _duration) {
        if (_duration != null) {
            duration_ = _duration.Value;
            hasDuration = true;
        }
      changeValue_ = _changeValue;
    }
    /// <summary>
    /// Each tag packs field number and wire type as (field &lt;&lt; 3) | type, so 13 is field 1 as
    /// a 32-bit float and 18 is field 2 as a length-delimited message.
    /// </summary>
    public ChangeArmorAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid field key, so it is rejected rather than taken as the end of
            // input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message inside an enclosing group; parsing stops here
            // after the same CheckLastTagZero call the normal exit makes.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not listed in this switch, such as extensions, go to the base ParseUnknownField
            // together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            // ReadFloat's boolean result becomes the presence flag directly, so the flag and the
            // value are set by one call.
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
          case 18: {
            // The nested value is parsed with ValueModifier.DefaultInstance as its prototype; a
            // second field 2 in the stream replaces the first.
            changeValue_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The shared default passes null, so DefaultInstance reports HasDuration false with a
    /// duration of 0.
    /// </summary>
    static ChangeArmorAbilityEntry() {
      defaultInstance = new ChangeArmorAbilityEntry(null, null);
      // Reads Abilities.Descriptor only for its side effect: touching the static field makes the
      // runtime initialize Abilities before this constructor finishes, and the comparison result
      // is discarded.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    /// <summary>
    /// Overrides the base factory by forwarding to the stream constructor, so parsing through an
    /// existing instance yields a new object.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeArmorAbilityEntry(input, extensionRegistry);
    }
    public static ChangeArmorAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    
    public override ChangeArmorAbilityEntry DefaultInstanceForType { 
      get { return DefaultInstance; } 
    }
    
    public bool HasDuration {
      get { return hasDuration; }
    }
    public float Duration {
      get { return duration_; }
    }
    
    public global::Sh.Settings.ValueModifier ChangeValue {
      get {
          return changeValue_;
      }
    }
    
    /// <summary>
    /// Field numbers 1 and 2 match the tags the stream constructor reads; absent parts are omitted,
    /// so the default instance writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasDuration) {
        output.WriteFloat(1, duration_);
      }
      if (changeValue_ != null) {
        output.WriteMessage(2, changeValue_);
      }
    }
    
    
    /// <summary>
    /// Recomputed on every read; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: with a duration and no change value the size is ComputeFloatSize(1, duration_), one
    /// tag byte plus four value bytes, so 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, duration_);
      }
      if (changeValue_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, changeValue_);
      }
      return size;
    }
    /// <summary>
    /// A constant hash keeps equal messages hashing alike whatever Equals compares, at the cost of
    /// putting every instance in one bucket.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ChangeArmorAbilityEntry other = obj as ChangeArmorAbilityEntry;
      if (other == null) {
        return false;
      }
      // Flags must match first; values are compared only when both are present, via float.Equals,
      // which treats two NaN durations as equal.
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      // Two null change values count as equal; otherwise ValueModifier's own Equals decides.
      if (changeValue_ == null) { if (other.changeValue_ != null) return false; }
      else if (!changeValue_.Equals(other.changeValue_)) return false;
      return true;
    }
    
    /// <summary>
    /// duration prints only when present, but changeValue is passed with a flag of true, so it
    /// reaches PrintField even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", hasDuration, duration_, writer);
      PrintField("changeValue", true, changeValue_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeAttackDamageAbility : pb::GeneratedMessageLite<ChangeAttackDamageAbility> {
    private static readonly ChangeAttackDamageAbility defaultInstance;
    
    /// <summary>
    /// Same number as ChangeAttackDamageAbilityEntry, but this extension targets Ability rather
    /// than AbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 123;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ChangeAttackDamageAbility> Ext;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// BY_HEALTH_LOSS is the only value and is 0, so both the default instance and a parsed
      /// message lacking field 1 hold it.
      /// </summary>
      public enum ChangeAttackDamageType {
        BY_HEALTH_LOSS = 0,
      }
    }
    
    private readonly global::Sh.Settings.ChangeAttackDamageAbility.Types.ChangeAttackDamageType type_;
    private readonly string targetEffectPrefab_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<float> durationGrades_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueModifier> damageModifierGrades_;
    /// <summary>
    /// Optional message with no separate flag: HasHealthLossTrigger is just a null check on this
    /// field.
    /// </summary>
    private readonly ValueModifier healthLossTrigger_;
    private readonly bool hasStackCount;
    private readonly int stackCount_;
    
    
    private ChangeAttackDamageAbility() {
      durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      damageModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
    }
    
    public ChangeAttackDamageAbility(
      global::Sh.Settings.ChangeAttackDamageAbility.Types.ChangeAttackDamageType _type, 
      string _targetEffectPrefab, 
      scg::IList<float> _durationGrades, 
      scg::IList<global::Sh.Settings.ValueModifier> _damageModifierGrades, 
         global::Sh.Settings.ValueModifier _healthLossTrigger, 
         int? _stackCount) {
      type_ = _type;
      targetEffectPrefab_ = _targetEffectPrefab;
      // ReadOnlyCollection wraps the caller's list without copying it, so later edits to that list
      // show through this message.
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<float>(_durationGrades);
      damageModifierGrades_ = _damageModifierGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueModifier>(_damageModifierGrades);
      healthLossTrigger_ = _healthLossTrigger;
      // The nullable argument follows the same rule as duration: null leaves the presence flag
      // false.
      if (_stackCount != null) {
          stackCount_ = _stackCount.Value;
          hasStackCount = true;
      }
    }
    /// <summary>
    /// Tag map: 8 is field 1 varint enum, 18 field 2 string, 26 and 29 field 3 packed or single
    /// float, 34 field 4 message, 42 field 5 message, 48 field 6 varint.
    /// </summary>
    public ChangeAttackDamageAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // The enum is written by ref into the readonly field, which C# allows inside a
            // constructor.
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // Both the packed (26) and single-value (29) encodings of field 3 are accepted; each
          // occurrence assigns the field anew, so it holds the result of the last read.
          case 26:
          case 29: {
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
          case 34: {
            // Like the float list, each field 4 occurrence assigns the whole collection returned
            // by ReadMessageArray.
            damageModifierGrades_ = input.ReadMessageArray<global::Sh.Settings.ValueModifier>(tag, global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            healthLossTrigger_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 48: {
            // As with duration, the read result doubles as the presence flag.
            hasStackCount = input.ReadInt32(out stackCount_);
            break;
          }
        }
      }
      // Lists whose field never appeared are still null here and get cached empty collections, so
      // Count-based members can read them.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      if (damageModifierGrades_ == null) {
        damageModifierGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      }
      input.CheckLastTagZero();
    }

    static ChangeAttackDamageAbility() {
      // The default has stack count 0 marked as absent and both lists empty.
      defaultInstance = new ChangeAttackDamageAbility(global::Sh.Settings.ChangeAttackDamageAbility.Types.ChangeAttackDamageType.BY_HEALTH_LOSS, null, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeAttackDamageAbility(input, extensionRegistry);
    }
    public static ChangeAttackDamageAbility DefaultInstance {
      get { return defaultInstance; }
    }

    
    public override ChangeAttackDamageAbility DefaultInstanceForType { 
      get { return DefaultInstance; } 
    }
    
    public global::Sh.Settings.ChangeAttackDamageAbility.Types.ChangeAttackDamageType Type {
      get { return type_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    /// <summary>
    /// Checks Count only, relying on the constructors having put an empty collection in place of
    /// null.
    /// </summary>
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }
    
    public bool DamageModifierGradesNullOrEmpty {
      get { return damageModifierGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueModifier> DamageModifierGradesList {
      get { return damageModifierGrades_; }
    }
    
    public bool HasHealthLossTrigger {
      get { return healthLossTrigger_ != null; }
    }
    public global::Sh.Settings.ValueModifier HealthLossTrigger {
      get { return healthLossTrigger_; }
    }
    
    public bool HasStackCount {
      get { return hasStackCount; }
    }
    public int StackCount {
      get { return stackCount_; }
    }
    
    /// <summary>
    /// Type and target prefab are written on every call, even at zero or null; each list is written
    /// only when it holds elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteString(2, targetEffectPrefab_);
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(3, durationGrades_);
      }
      if (damageModifierGrades_ != null && damageModifierGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ValueModifier>(4, damageModifierGrades_);
      }
      if (healthLossTrigger_ != null) {
        output.WriteMessage(5, healthLossTrigger_);
      }
      if (hasStackCount) {
        output.WriteInt32(6, stackCount_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Type and prefab are always counted, in step with WriteTo writing them unconditionally.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(2, targetEffectPrefab_);
      {
        int dataSize = 0;
        // Counts four bytes per float plus one tag byte per element; for example 3 grades add 12 +
        // 3 = 15 bytes, and an empty list adds 0.
        dataSize = 4 * durationGrades_.Count;
        size += dataSize;
        size += 1 * durationGrades_.Count;
      }
      // ComputeMessageSize includes the field 4 tag and length prefix for each modifier, not just
      // its body.
      if (damageModifierGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifier element in damageModifierGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (healthLossTrigger_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, healthLossTrigger_);
      }
      if (hasStackCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, stackCount_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ChangeAttackDamageAbility other = obj as ChangeAttackDamageAbility;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) return false;
      // String != compares by value, and two null prefabs count as equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      // Collections that are the same object, such as one shared empty collection, skip the
      // element loop.
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) { return false; }
        for (int ix=0; ix < durationGrades_.Count; ix++) {
          // Elements use the != operator, so unlike the float.Equals used for scalars, a NaN grade
          // never matches another NaN.
          if (durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      if (damageModifierGrades_ != other.damageModifierGrades_) {
        if (damageModifierGrades_.Count != other.damageModifierGrades_.Count) { return false; }
        for (int ix=0; ix < damageModifierGrades_.Count; ix++) {
          // Modifiers are compared by position, so the same modifiers in another order make the
          // messages unequal.
          if (!damageModifierGrades_[ix].Equals(other.damageModifierGrades_[ix])) return false;
        }
      }
      if (healthLossTrigger_ == null) { if (other.healthLossTrigger_ != null) return false; }
      else if (!healthLossTrigger_.Equals(other.healthLossTrigger_)) return false;
      // Same presence-then-value rule as duration in the entry classes.
      if (hasStackCount != other.hasStackCount || (hasStackCount && !stackCount_.Equals(other.stackCount_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      // List fields use the PrintField overload that takes no presence flag.
      PrintField("durationGrades", durationGrades_, writer);
      PrintField("damageModifierGrades", damageModifierGrades_, writer);
      PrintField("healthLossTrigger", healthLossTrigger_ != null, healthLossTrigger_, writer);
      PrintField("stackCount", hasStackCount, stackCount_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeAttackDamageAbilityEntry : pb::GeneratedMessageLite<ChangeAttackDamageAbilityEntry> {
    private static readonly ChangeAttackDamageAbilityEntry defaultInstance;
    
    public const int ExtFieldNumber = 123;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ChangeAttackDamageAbilityEntry> Ext;
    private readonly bool hasDuration;
    private readonly float duration_;
    
    private readonly ValueModifier damageModifier_;


    private ChangeAttackDamageAbilityEntry() { }
    
    /// <summary>
    /// Mirrors ChangeArmorAbilityEntry with damageModifier_ in place of changeValue_; a null
    /// _duration means absent.
    /// </summary>
    public ChangeAttackDamageAbilityEntry(global::Sh.Settings.ValueModifier _damageModifier, 
         float? _duration) {
        if (_duration != null) {
            duration_ = _duration.Value;
            hasDuration = true;
        }
      damageModifier_ = _damageModifier;
    }
    /// <summary>
    /// Same layout as the armour entry: tag 13 is the float duration in field 1 and tag 18 the
    /// nested damage modifier in field 2.
    /// </summary>
    public ChangeAttackDamageAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 13: {
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
          case 18: {
            damageModifier_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ChangeAttackDamageAbilityEntry() {
      // As with the armour entry, the default reports an absent duration of 0.
      defaultInstance = new ChangeAttackDamageAbilityEntry(null, null);
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeAttackDamageAbilityEntry(input, extensionRegistry);
    }
    public static ChangeAttackDamageAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    
    public override ChangeAttackDamageAbilityEntry DefaultInstanceForType { 
      get { return DefaultInstance; } 
    }
    
    public bool HasDuration {
      get { return hasDuration; }
    }
    public float Duration {
      get { return duration_; }
    }
    
    public global::Sh.Settings.ValueModifier DamageModifier {
      get {
          return damageModifier_;
      }
    }
    
    /// <summary>
    /// An absent duration and a null modifier are both skipped, so the default instance serializes
    /// to nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasDuration) {
        output.WriteFloat(1, duration_);
      }
      if (damageModifier_ != null) {
        output.WriteMessage(2, damageModifier_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, duration_);
      }
      if (damageModifier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, damageModifier_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Presence must match before values are compared, as in the armour entry.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeAttackDamageAbilityEntry other = obj as ChangeAttackDamageAbilityEntry;
      if (other == null) {
        return false;
      }
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      if (damageModifier_ == null) { if (other.damageModifier_ != null) return false; }
      else if (!damageModifier_.Equals(other.damageModifier_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", hasDuration, duration_, writer);
      // damageModifier is passed as present even when null.
      PrintField("damageModifier", true, damageModifier_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisarmAbility : pb::GeneratedMessageLite<DisarmAbility> {
    private static readonly DisarmAbility defaultInstance;
    
    public const int ExtFieldNumber = 124;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.DisarmAbility> Ext;
    private readonly string targetEffectPrefab_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<float> durationGrades_;
    
    /// <summary>
    /// The prefab has no presence flag: it is stored as given and WriteTo writes it even when null.
    /// </summary>
    public DisarmAbility(
      string _targetEffectPrefab, 
      scg::IList<float> _durationGrades) {
      targetEffectPrefab_ = _targetEffectPrefab;
      durationGrades_ = _durationGrades == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<float>(_durationGrades);
    }
    /// <summary>
    /// Field numbers sit one lower than in ChangeAttackDamageAbility: tag 10 is field 1 as a
    /// string, and 18 or 21 are field 2 as packed or single floats.
    /// </summary>
    public DisarmAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          case 18:
          case 21: {
            durationGrades_ = input.ReadFloatArray(tag);
            break;
          }
        }
      }
      // Supplies an empty list when field 2 never appeared, so DurationGradesNullOrEmpty and
      // Equals can read Count.
      if (durationGrades_ == null) {
        durationGrades_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }

    static DisarmAbility() {
      // The string cast picks the value constructor; two bare nulls would also fit the stream
      // constructor's reference parameters, making the call ambiguous.
      defaultInstance = new DisarmAbility((string) null, null);
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DisarmAbility(input, extensionRegistry);
    }
    public static DisarmAbility DefaultInstance {
      get { return defaultInstance; }
    }

    
    public override DisarmAbility DefaultInstanceForType { 
      get { return DefaultInstance; } 
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    /// <summary>
    /// Reads Count directly, relying on the constructors' null-to-empty substitution.
    /// </summary>
    public bool DurationGradesNullOrEmpty {
      get { return durationGrades_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<float> DurationGradesList {
      get { return durationGrades_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, targetEffectPrefab_);
      if (durationGrades_ != null && durationGrades_.Count > 0) {
        output.WriteFloatArray(2, durationGrades_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a prefab plus 2 grades gives ComputeStringSize(1, prefab) + 8 + 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, targetEffectPrefab_);
      {
        int dataSize = 0;
        dataSize = 4 * durationGrades_.Count;
        size += dataSize;
        size += 1 * durationGrades_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      DisarmAbility other = obj as DisarmAbility;
      if (other == null) {
        return false;
      }
      // String != compares contents, so two distinct strings with equal text match.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      if (durationGrades_ != other.durationGrades_) {
        if (durationGrades_.Count != other.durationGrades_.Count) { return false; }
        for (int ix=0; ix < durationGrades_.Count; ix++) {
          if (durationGrades_[ix] != other.durationGrades_[ix]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("durationGrades", durationGrades_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisarmAbilityEntry : pb::GeneratedMessageLite<DisarmAbilityEntry> {
    private static readonly DisarmAbilityEntry defaultInstance;
    
    public const int ExtFieldNumber = 124;
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.DisarmAbilityEntry> Ext;
    private readonly bool hasDuration;
    private readonly float duration_;

    /// <summary>
    /// Holds only the optional duration; passing null gives a message with no fields on the wire.
    /// </summary>
    public DisarmAbilityEntry(float? _duration) {
        if (_duration != null) {
            duration_ = _duration.Value;
            hasDuration = true;
        }
    }
    /// <summary>
    /// Only tag 13, field 1 as a 32-bit float, is recognised; every other tag goes to
    /// ParseUnknownField unless it ends a group.
    /// </summary>
    public DisarmAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 13: {
            hasDuration = input.ReadFloat(out duration_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static DisarmAbilityEntry() {
      // The default carries an absent duration of 0.
      defaultInstance = new DisarmAbilityEntry(null);
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DisarmAbilityEntry(input, extensionRegistry);
    }
    public static DisarmAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    
    public override DisarmAbilityEntry DefaultInstanceForType { 
      get { return DefaultInstance; } 
    }
    
    public bool HasDuration {
      get { return hasDuration; }
    }
    public float Duration {
      get { return duration_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // With no duration nothing is written and the size is 0; with one, the tag and float take 5
      // bytes.
      if (hasDuration) {
        output.WriteFloat(1, duration_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, duration_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      DisarmAbilityEntry other = obj as DisarmAbilityEntry;
      if (other == null) {
        return false;
      }
      // Equality reduces to the duration alone: matching flags, and equal values when present.
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duration", hasDuration, duration_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
