/*
 * Defines immutable settings messages for revive, disable and summon abilities, each read from and
 * written to the protocol buffer wire format. Each class follows the same path: a parsing
 * constructor walks the input tags into readonly fields, `CalcSerializedSize` and `WriteTo` emit
 * fields in ascending field-number order, and `Equals` compares content. `SummonAbility` holds
 * `SummonGroup` lists, which in turn hold `SummonInfo` entries. `ReviveAbilityEntry`,
 * `DisableAbility`, `DisableAbilityEntry` and `SummonAbility` also expose an extension number and
 * handle tied to either `Ability` or `AbilityEntry`.
 */
namespace Sh.Settings {

  /// <summary>
  /// Immutable message with one optional nested `ValueModifier` at field 1, where null means the
  /// field is absent; `Ext` ties it to `AbilityEntry` as extension 103.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReviveAbilityEntry : Google.ProtocolBuffers.GeneratedMessageLite<ReviveAbilityEntry> {

    #region ReviveAbilityEntry private constructors, variables, instance
    /// <summary>
    /// The default instance has no `reviveHealth`, so it writes nothing and its `SerializedSize` is
    /// 0.
    /// </summary>
    private static readonly ReviveAbilityEntry defaultInstance = new ReviveAbilityEntry(null);

    private ReviveAbilityEntry() {}

    /// <summary>
    /// Stores the reference as given; passing null makes the field absent on write and in `Equals`.
    /// </summary>
    public ReviveAbilityEntry(global::Sh.Settings.ValueModifier _reviveHealth) {
      reviveHealth_ = _reviveHealth;
    }
    /// <summary>
    /// Reads tags until the input reports none is left; each tag is the field number shifted left
    /// by three, OR'd with the wire type.
    /// </summary>
    public ReviveAbilityEntry(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid for a field, so parsing stops with an exception instead of
          // looping on bad data.
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was embedded as a group; it returns at
            // once and skips any steps after the loop.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised tags are handed to `ParseUnknownField`, so input carrying extra fields
            // still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is (1 << 3) | 2, meaning field 1 with a length-delimited payload; a repeat of
          // the tag replaces the earlier value.
          case 10: {
            reviveHealth_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading `Abilities.Descriptor` forces the `Abilities` type initializer to run before any
    /// member of this class is used; the comparison result itself is thrown away.
    /// </summary>
    static ReviveAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    /// <summary>
    /// Lets an existing instance act as a parser factory, the same way the nested read passes
    /// `ValueModifier.DefaultInstance`.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ReviveAbilityEntry(input, extensionRegistry);
    }

    public static ReviveAbilityEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override ReviveAbilityEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion


    #region ReviveAbilityEntry extensions
    /// <summary>
    /// `DisableAbilityEntry` uses 104 on the same `AbilityEntry` target, so the numbers on one
    /// target must stay distinct.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ReviveAbilityEntry> Ext;
    #endregion
    
    #region ReviveAbilityEntry fields
    private readonly global::Sh.Settings.ValueModifier reviveHealth_;
    public global::Sh.Settings.ValueModifier ReviveHealth {
      get {
        return reviveHealth_;
      }
    }
    #endregion

    /// <summary>
    /// Field 1 is written only when present; an absent value adds no bytes.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (reviveHealth_ != null) {
        output.WriteMessage(1, ReviveHealth);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds the tag, length prefix and payload size of the nested message when present, and 0
    /// otherwise.
    /// </summary>
    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      if (reviveHealth_ != null) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, ReviveHealth);
      }
      return currentCachedSize;
    }

    /// <summary>
    /// A constant hash keeps equal instances hashing alike, because `Equals` compares content;
    /// every instance of the class gets the same hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Two absent values compare equal; when this side has a value, the comparison is delegated to
    /// `ValueModifier.Equals`.
    /// </summary>
    public override bool Equals(object obj) {
      ReviveAbilityEntry other = obj as ReviveAbilityEntry;
      if (other == null) return false;
      if ((reviveHealth_ == null && other.reviveHealth_ != null) || (reviveHealth_ != null && !reviveHealth_.Equals(other.reviveHealth_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reviveHealth", true, reviveHealth_, writer);
    }
  }

  /// <summary>
  /// Message with a repeated `FloatRandom` list at field 1 and a string at field 2; `Ext` ties it
  /// to `Ability`, not `AbilityEntry`, as extension 104.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisableAbility : Google.ProtocolBuffers.GeneratedMessageLite<DisableAbility> {

    #region DisableAbility private constructors, variables, instance
    /// <summary>
    /// The default instance holds the shared cached empty list and a null prefab string.
    /// </summary>
    private static readonly DisableAbility defaultInstance = new DisableAbility(null, (string)null);


    /// <summary>
    /// `ReadOnlyCollection` wraps the caller's list without copying it, so later changes to that
    /// list show through this message; null becomes the shared cached empty collection.
    /// </summary>
    public DisableAbility(global::System.Collections.Generic.IList<global::Sh.Settings.FloatRandom> _disableDurationGrades, string _targetEffectPrefab) {
      disableDurationGrades_ = _disableDurationGrades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_disableDurationGrades);
      targetEffectPrefab_ = _targetEffectPrefab;
    }
    public DisableAbility(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: { 
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 length-delimited; the library call receives the tag and its result
          // replaces any list read earlier.
          case 10: {
            disableDurationGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(tag, Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 18 is (2 << 3) | 2, the length-delimited string at field 2.
          case 18: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }

      // Guarantees a non-null list after a normal parse; the end-group early return skips this, so
      // the field can stay null on that path.
      if (disableDurationGrades_ == null) {
        disableDurationGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Forces the `Abilities` type initializer before this class is used.
    /// </summary>
    static DisableAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DisableAbility(input, extensionRegistry);
    }

    public static DisableAbility DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override DisableAbility DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion

    #region DisableAbility extensions
    /// <summary>
    /// Same number as `DisableAbilityEntry.ExtFieldNumber`, but it extends `Ability` rather than
    /// `AbilityEntry`.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.DisableAbility> Ext;
    #endregion

    #region DisableAbility fields
    /// <summary>
    /// The null initializer is replaced by every constructor, except when parsing returns early on
    /// an end-group tag.
    /// </summary>
    private readonly  global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> disableDurationGrades_ = null;
    /// <summary>
    /// True both for a null list and for an empty one, so callers don't need their own null check.
    /// </summary>
    public bool DisableDurationGradesNullOrEmpty {
      get { return (disableDurationGrades_ == null || disableDurationGrades_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FloatRandom> DisableDurationGradesList {
      get { return disableDurationGrades_; }
    }

    private readonly string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    #endregion

    /// <summary>
    /// The list is written only when it has elements; the prefab string has no presence flag and
    /// goes to `WriteString` every time.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (disableDurationGrades_ != null && disableDurationGrades_.Count > 0) {
        output.WriteMessageArray(1, disableDurationGrades_);
      }
      output.WriteString(2, TargetEffectPrefab);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each list element is sized separately with its own field-1 tag, so an empty list adds 0; the
    /// string size is always added.
    /// </summary>
    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      if (disableDurationGrades_ != null) {
        foreach (Sh.Settings.FloatRandom element in DisableDurationGradesList) {
          currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, TargetEffectPrefab);
      return currentCachedSize;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Lists that are the same reference, including both null or both the shared cached empty, skip
    /// the loop; otherwise the counts must match and then each element in order. Strings use value
    /// `==`, so null and "" differ.
    /// </summary>
    public override bool Equals(object obj) {
      DisableAbility other = obj as DisableAbility;
      if (other == null) return false;
      if(disableDurationGrades_ != other.disableDurationGrades_) {
        if(disableDurationGrades_ == null || other.disableDurationGrades_ == null) return false;
        if(disableDurationGrades_.Count != other.disableDurationGrades_.Count) return false;
        for(int ix = 0; ix < disableDurationGrades_.Count; ix++) {
          if(!disableDurationGrades_[ix].Equals(other.disableDurationGrades_[ix])) return false;
        }
      }
      if (TargetEffectPrefab != other.TargetEffectPrefab) return false;
      return true;
    }

    /// <summary>
    /// Prints the list and then the prefab string, in field order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("disableDurationGrades", disableDurationGrades_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }

  /// <summary>
  /// Message with a single optional float at field 1, tracked by an explicit has-flag; `Ext` ties
  /// it to `AbilityEntry` as extension 104.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisableAbilityEntry : Google.ProtocolBuffers.GeneratedMessageLite<DisableAbilityEntry> {

    #region DisableAbilityEntry private constructors, variables, instance
    /// <summary>
    /// Passing null leaves the default instance's duration absent. HasDisableDuration is false,
    /// and WriteTo emits nothing.
    /// </summary>
    private static readonly DisableAbilityEntry defaultInstance = new DisableAbilityEntry(null);

    /// <summary>
    /// Null leaves the flag false and the value 0; passing 2.5f stores 2.5 and sets the flag.
    /// </summary>
    public DisableAbilityEntry(global::System.Nullable<float> _disableDuration) {
      if(_disableDuration != null) {
        disableDuration_ = _disableDuration.Value;
        hasDisableDuration = true;
      }
    }
    public DisableAbilityEntry(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 13 is (1 << 3) | 5, a fixed 32-bit float; the has-flag takes the bool returned by
          // `ReadFloat`.
          case 13: {
            hasDisableDuration = input.ReadFloat(out disableDuration_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static DisableAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DisableAbilityEntry(input, extensionRegistry);
    }

    public static DisableAbilityEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override DisableAbilityEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion


    #region DisableAbilityEntry extensions
    public const int ExtFieldNumber = 104;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.DisableAbilityEntry> Ext;
    #endregion

    #region DisableAbilityEntry fields
    /// <summary>
    /// Separates an explicit duration of 0 from an absent one, since both leave `disableDuration_`
    /// at 0.
    /// </summary>
    private readonly bool hasDisableDuration;
    private readonly float disableDuration_ = 0F;
    public bool HasDisableDuration {
      get { return hasDisableDuration; }
    }
    public float DisableDuration {
      get { return disableDuration_; }
    }
    #endregion

    /// <summary>
    /// Writes the float only when flagged, so an absent duration produces empty output.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if(hasDisableDuration) {
        output.WriteFloat(1, DisableDuration);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      if(hasDisableDuration) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(1, DisableDuration);
      }
      return currentCachedSize;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// The flags must match, and values are compared only when both are present, so two absent
    /// entries are equal whatever float they hold.
    /// </summary>
    public override bool Equals(object obj) {
      DisableAbilityEntry other = obj as DisableAbilityEntry;
      if (other == null) return false;
      if(hasDisableDuration != other.hasDisableDuration || (hasDisableDuration && !DisableDuration.Equals(other.DisableDuration))) return false;
      return true;
    }

    /// <summary>
    /// Hands the has-flag to `PrintField` alongside the value.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("disableDuration", hasDisableDuration, disableDuration_, writer);
    }
  }

  /// <summary>
  /// Describes one summoned mob. Id and level have no presence flag and are always written; count,
  /// lifetime, healable and select weight each carry a has-flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SummonInfo : Google.ProtocolBuffers.GeneratedMessageLite<SummonInfo> {

    #region SummonInfo private constructors, variables, instance
    /// <summary>
    /// Every optional argument here is non-null, so the default instance has all four flags set:
    /// for example `HasMobCount` is true with 1 and `HasHealable` is true with false, and it writes
    /// all six fields.
    /// </summary>
    private static readonly SummonInfo defaultInstance = new SummonInfo(0, 0, 1, (float)0, false, 0);

    /// <summary>
    /// Leaves all four has-flags false; the field initializers still give `mobCount_` the value 1.
    /// </summary>
    private SummonInfo() {}

    /// <summary>
    /// Id and level are stored as given, while each nullable sets its value and flag only when
    /// non-null. Passing a null count keeps `MobCount` at 1 with `HasMobCount` false.
    /// </summary>
    public SummonInfo(int _mobId, int _mobLevel, global::System.Nullable<int> _mobCount, global::System.Nullable<float> _mobLifetime, global::System.Nullable<bool> _healable, global::System.Nullable<int> _selectWeight) {
      mobId_ = _mobId;
      mobLevel_ = _mobLevel;
      if(_mobCount != null) {
        mobCount_ = _mobCount.Value;
        hasMobCount = true;
      }
      if(_mobLifetime != null) {
        mobLifetime_ = _mobLifetime.Value;
        hasMobLifetime = true;
      }
      if(_healable != null) {
        healable_ = _healable.Value;
        hasHealable = true;
      }
      if(_selectWeight != null) {
        selectWeight_ = _selectWeight.Value;
        hasSelectWeight = true;
      }
    }
    public SummonInfo(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0, a varint at field 1.
          case 8: {
            input.ReadInt32(out mobId_);
            break;
          }
          case 16: {
            input.ReadInt32(out mobLevel_);
            break;
          }
          // Tag 24 is (3 << 3) | 0; the has-flag records that the count was present.
          case 24: {
            hasMobCount = input.ReadInt32(out mobCount_);
            break;
          }
          // Tag 37 is (4 << 3) | 5, a fixed 32-bit float at field 4.
          case 37: {
            hasMobLifetime = input.ReadFloat(out mobLifetime_);
            break;
          }
          // Tag 40 is (5 << 3) | 0; a bool is carried as a varint.
          case 40: {
            hasHealable = input.ReadBool(out healable_);
            break;
          }
          // Tag 48 is (6 << 3) | 0, the varint select weight at field 6.
          case 48: {
            hasSelectWeight = input.ReadInt32(out selectWeight_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static SummonInfo() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SummonInfo(input, extensionRegistry);
    }

    public static SummonInfo DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SummonInfo DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion

    #region SummonInfo fields
    /// <summary>
    /// Has no flag, so a message without field 1 reads as id 0, the same as an explicit 0.
    /// </summary>
    private readonly int mobId_ = default(int);
    public int MobId {
      get { return mobId_; }
    }

    private readonly int mobLevel_ = default(int);
    public int MobLevel {
      get { return mobLevel_; }
    }

    private readonly bool hasMobCount;
    /// <summary>
    /// Field initializers run in every constructor before its body, so a parsed message without
    /// field 3 reports `MobCount` 1 with `HasMobCount` false.
    /// </summary>
    private readonly int mobCount_ = 1;
    public bool HasMobCount {
      get { return hasMobCount; }
    }
    public int MobCount {
      get { return mobCount_; }
    }

    private readonly bool hasMobLifetime;
    private readonly float mobLifetime_ = (float)0;
    public bool HasMobLifetime {
      get { return hasMobLifetime; }
    }
    public float MobLifetime {
      get { return mobLifetime_; }
    }

    private readonly bool hasHealable;
    private readonly bool healable_ = false;
    public bool HasHealable {
      get { return hasHealable; }
    }
    public bool Healable {
      get { return healable_; }
    }

    private readonly bool hasSelectWeight;
    private readonly int selectWeight_ = 0;
    public bool HasSelectWeight {
      get { return hasSelectWeight; }
    }
    public int SelectWeight {
      get { return selectWeight_; }
    }
    #endregion

    /// <summary>
    /// Fields 1 and 2 are written even when 0; fields 3 to 6 are written only when flagged, in
    /// ascending order.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, MobId);
      output.WriteInt32(2, MobLevel);
      if(hasMobCount) {
        output.WriteInt32(3, MobCount);
      }
      if(hasMobLifetime) {
        output.WriteFloat(4, MobLifetime);
      }
      if(hasHealable) {
        output.WriteBool(5, Healable);
      }
      if(hasSelectWeight) {
        output.WriteInt32(6, SelectWeight);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For example, with `MobId` 5, `MobLevel` 1 and no flags set, each field costs one tag byte
    /// plus one varint byte, giving 4.
    /// </summary>
    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, MobId);
      currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, MobLevel);
      if(hasMobCount) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, MobCount);
      }
      if(hasMobLifetime) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(4, MobLifetime);
      }
      if(hasHealable) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(5, Healable);
      }
      if(hasSelectWeight) {
        currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, SelectWeight);
      }
      return currentCachedSize;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Id and level are compared directly; each optional field must agree on its flag and, when
    /// present, on its value.
    /// </summary>
    public override bool Equals(object obj) {
      SummonInfo other = obj as SummonInfo;
      if (other == null) return false;
      if (MobId != other.MobId) return false;
      if (MobLevel != other.MobLevel) return false;
      if(hasMobCount != other.hasMobCount || (hasMobCount && !MobCount.Equals(other.MobCount))) return false;
      if(hasMobLifetime != other.hasMobLifetime || (hasMobLifetime && !MobLifetime.Equals(other.MobLifetime))) return false;
      if(hasHealable != other.hasHealable || (hasHealable && !Healable.Equals(other.Healable))) return false;
      if(hasSelectWeight != other.hasSelectWeight || (hasSelectWeight && !SelectWeight.Equals(other.SelectWeight))) return false;
      return true;
    }

    /// <summary>
    /// Id and level are passed true where the optional fields pass their has-flags.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("mobId", true, mobId_, writer);
      PrintField("mobLevel", true, mobLevel_, writer);
      PrintField("mobCount", hasMobCount, mobCount_, writer);
      PrintField("mobLifetime", hasMobLifetime, mobLifetime_, writer);
      PrintField("healable", hasHealable, healable_, writer);
      PrintField("selectWeight", hasSelectWeight, selectWeight_, writer);
    }
  }

  /// <summary>
  /// Message holding an ordered list of `SummonInfo` at field 1; it has no extension handle and
  /// serves as one grade inside `SummonAbility`.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SummonGroup : Google.ProtocolBuffers.GeneratedMessageLite<SummonGroup> {

    #region SummonGroup private constructors, variables, instance
    private static readonly SummonGroup defaultInstance = new SummonGroup(null);


    /// <summary>
    /// Wraps the caller's list without copying it; null becomes the shared cached empty collection.
    /// </summary>
    public SummonGroup(global::System.Collections.Generic.IList<global::Sh.Settings.SummonInfo> _summons) {
      summons_ = _summons == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonInfo>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonInfo>(_summons);
    }
    public SummonGroup(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: { 
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 length-delimited; the result replaces any earlier list.
          case 10: {
            summons_ = input.ReadMessageArray<global::Sh.Settings.SummonInfo>(tag, Sh.Settings.SummonInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Ensures a non-null list after a normal parse; the end-group return path skips this step.
      if (summons_ == null) {
        summons_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonInfo>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Forces the `Abilities` type initializer before this class is used.
    /// </summary>
    static SummonGroup() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SummonGroup(input, extensionRegistry);
    }

    public static SummonGroup DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SummonGroup DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion

    #region SummonGroup fields
    private readonly  global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonInfo> summons_ = null;
    /// <summary>
    /// Covers both the null list left by an early end-group return and an empty list.
    /// </summary>
    public bool SummonsNullOrEmpty {
      get { return (summons_ == null || summons_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonInfo> SummonsList {
      get { return summons_; }
    }
    #endregion

    /// <summary>
    /// An empty list writes nothing, so a group with no summons serializes to zero bytes.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (summons_ != null && summons_.Count > 0) {
        output.WriteMessageArray(1, summons_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each element adds its own tag, length prefix and message size; a null or empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      if (summons_ != null) {
        foreach (Sh.Settings.SummonInfo element in SummonsList) {
          currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return currentCachedSize;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal only when both lists match in count and in each element, in order; reference-equal
    /// lists are taken as equal without the loop.
    /// </summary>
    public override bool Equals(object obj) {
      SummonGroup other = obj as SummonGroup;
      if (other == null) return false;
      if(summons_ != other.summons_) {
        if(summons_ == null || other.summons_ == null) return false;
        if(summons_.Count != other.summons_.Count) return false;
        for(int ix = 0; ix < summons_.Count; ix++) {
          if(!summons_[ix].Equals(other.summons_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("summons", summons_, writer);
    }
  }

  /// <summary>
  /// Message with a radius float at field 1, a list of `SummonGroup` grades at field 2 and a prefab
  /// string at field 3; `Ext` ties it to `Ability` as extension 105.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SummonAbility : Google.ProtocolBuffers.GeneratedMessageLite<SummonAbility> {

    #region SummonAbility private constructors, variables, instance
    /// <summary>
    /// The default instance has radius 0, the shared empty grade list and a null prefab string.
    /// </summary>
    private static readonly SummonAbility defaultInstance = new SummonAbility(0F, null, null);

    /// <summary>
    /// Sets the shared empty list; radius and prefab keep their field defaults.
    /// </summary>
    private SummonAbility() {
      summonGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonGroup>();
    }

    public SummonAbility(float _summonRadius, global::System.Collections.Generic.IList<global::Sh.Settings.SummonGroup> _summonGrades, string _targetEffectPrefab) {
      summonRadius_ = _summonRadius;
      // Wraps the caller's list without copying it, so later edits to it show through; null
      // becomes the shared empty collection.
      summonGrades_ = _summonGrades == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonGroup>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonGroup>(_summonGrades);
      targetEffectPrefab_ = _targetEffectPrefab;
    }
    public SummonAbility(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 13 is (1 << 3) | 5, the fixed 32-bit radius.
          case 13: {
            input.ReadFloat(out summonRadius_);
            break;
          }
          // Tag 18 is (2 << 3) | 2; each grade is a nested `SummonGroup`, and the result replaces
          // any earlier list.
          case 18: {
            summonGrades_ = input.ReadMessageArray<global::Sh.Settings.SummonGroup>(tag, Sh.Settings.SummonGroup.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 26 is (3 << 3) | 2, the length-delimited prefab string.
          case 26: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }

      // Ensures a non-null grade list after a normal parse; the end-group path returns before this
      // step.
      if (summonGrades_ == null) {
        summonGrades_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonGroup>();
      }
      input.CheckLastTagZero();
    }

    static SummonAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new SummonAbility(input, extensionRegistry);
    }

    public static SummonAbility DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override SummonAbility DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    #endregion

    #region SummonAbility extensions
    /// <summary>
    /// Extends `Ability`, next to `DisableAbility` at 104 on the same target.
    /// </summary>
    public const int ExtFieldNumber = 105;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.SummonAbility> Ext;
    #endregion

    #region SummonAbility fields
    private readonly float summonRadius_ = default(float);
    public float SummonRadius {
      get { return summonRadius_; }
    }

    private readonly  global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonGroup> summonGrades_ = null;
    public bool SummonGradesNullOrEmpty {
      get { return (summonGrades_ == null || summonGrades_.Count == 0); }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SummonGroup> SummonGradesList {
      get { return summonGrades_; }
    }

    private readonly string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    #endregion

    /// <summary>
    /// The radius has no presence flag and is written even when 0; grades are written only when the
    /// list has elements, and the prefab string is always passed on.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, SummonRadius);
      if (summonGrades_ != null && summonGrades_.Count > 0) {
        output.WriteMessageArray(2, summonGrades_);
      }
      output.WriteString(3, TargetEffectPrefab);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// The radius always adds 5 bytes, one tag byte plus four float bytes; each grade then adds its
    /// own tagged, length-prefixed size, followed by the string size.
    /// </summary>
    private int CalcSerializedSize() {
      int currentCachedSize = 0;
      currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeFloatSize(1, SummonRadius);
      if (summonGrades_ != null) {
        foreach (Sh.Settings.SummonGroup element in SummonGradesList) {
          currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      currentCachedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, TargetEffectPrefab);
      return currentCachedSize;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// The radius is compared with `!=`, the grades element by element in order, and the prefab
    /// string by value.
    /// </summary>
    public override bool Equals(object obj) {
      SummonAbility other = obj as SummonAbility;
      if (other == null) return false;
      if (SummonRadius != other.SummonRadius) return false;
      if(summonGrades_ != other.summonGrades_) {
        if(summonGrades_ == null || other.summonGrades_ == null) return false;
        if(summonGrades_.Count != other.summonGrades_.Count) return false;
        for(int ix = 0; ix < summonGrades_.Count; ix++) {
          if(!summonGrades_[ix].Equals(other.summonGrades_[ix])) return false;
        }
      }
      if (TargetEffectPrefab != other.TargetEffectPrefab) return false;
      return true;
    }

    /// <summary>
    /// Prints the radius, the grades and the prefab string, in field order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("summonRadius", true, summonRadius_, writer);
      PrintField("summonGrades", summonGrades_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }
  
}
