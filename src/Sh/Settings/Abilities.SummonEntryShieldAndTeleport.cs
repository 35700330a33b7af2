/*
 * Defines four immutable lite protocol buffer message types for ability settings. A summon entry
 * holds a list of summon infos, a shield ability and a shield entry hold damage modifier lists,
 * and a teleport ability holds durations, target settings and a distance choice. Each type is
 * built either from values or by parsing a coded stream tag by tag. When built from values, lists
 * are wrapped read-only and each nullable scalar sets a presence flag. WriteTo emits fields in
 * ascending field-number order and CalcSerializedSize mirrors the same conditions, so the two must
 * change together. Each type exposes an Ext extension handle and field number typed for
 * AbilityEntry or Ability.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Extension payload for AbilityEntry at field 105, carrying only a repeated SummonInfo list in
  /// field 2; no field 1 is read or written here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SummonAbilityEntry : pb::GeneratedMessageLite<SummonAbilityEntry> {
    /// <summary>
    /// Shared empty instance; the null argument makes its list the cached empty collection, so
    /// SummonInfoNullOrEmpty is true for it.
    /// </summary>
    private static readonly SummonAbilityEntry defaultInstance = new SummonAbilityEntry(null);
    /// <summary>
    /// Field number under which this message extends AbilityEntry, paired with the Ext handle
    /// below.
    /// </summary>
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.SummonAbilityEntry> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.SummonInfo> summonInfo_;
    /// <summary>
    /// A null list becomes the shared cached empty collection, so two empty entries built this way
    /// hold the same instance and Equals skips its loop. A non-null list is wrapped by
    /// ReadOnlyCollection, which does not copy it, so later edits to the caller's list show through
    /// this message.
    /// </summary>
    public SummonAbilityEntry(scg::IList<global::Sh.Settings.SummonInfo> _summonInfo) {
      summonInfo_ = _summonInfo == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonInfo>() : new pbc::ReadOnlyCollection<global::Sh.Settings.SummonInfo>(_summonInfo);
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Tag 18 is field 2 with wire
    /// type 2 (2 &lt;&lt; 3 | 2), the length-delimited SummonInfo messages. Any other non-zero tag
    /// goes to ParseUnknownField, and tag 0 throws because no field can have number 0.
    /// </summary>
    public SummonAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing returns
            // here, before the empty-list fallback below runs.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }

          case 18: {
            // The array that was read replaces whatever list an earlier occurrence of this tag
            // stored.
            summonInfo_ = input.ReadMessageArray(tag, global::Sh.Settings.SummonInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Substitutes the cached empty list when field 2 never appeared, so the Count-based property
      // and Equals do not meet null.
      if (summonInfo_ == null) {
        summonInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonInfo>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Abilities.Descriptor forces that class's type initialization to run before this type
    /// is used; the comparison result itself is discarded.
    /// </summary>
    static SummonAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a caller holding any instance, such as DefaultInstance, parse a new message of this
    /// type from a stream without naming the constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SummonAbilityEntry(input, extensionRegistry);
    }
    
    public static SummonAbilityEntry DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override SummonAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// True for both a missing and an empty field 2, since absence is stored as the empty
    /// collection; it reads Count, so it needs a non-null list.
    /// </summary>
    public bool SummonInfoNullOrEmpty {
      get { return summonInfo_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.SummonInfo> SummonInfoList {
      get { return summonInfo_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The null check covers a list left unassigned when parsing returned at an end-group tag; an
      // empty list writes nothing, matching its zero size.
      if (summonInfo_ != null) {
        if (summonInfo_.Count > 0) {
          output.WriteMessageArray(2, summonInfo_);
        }
      }
    }
    
    /// <summary>
    /// Recomputed on each read by walking every field; nothing is cached between calls.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the tagged, length-prefixed size of each element. Example: two SummonInfo messages of 3
    /// and 10 bytes give (1 + 1 + 3) + (1 + 1 + 10) = 17, since field 2 needs one tag byte and each
    /// length fits in one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (summonInfo_ != null) {
        foreach (global::Sh.Settings.SummonInfo element in summonInfo_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares lists element by element in order, so the same SummonInfos in another order are
    /// unequal. The reference check comes first, so two messages sharing one collection, such as
    /// the cached empty one, count as equal at once.
    /// </summary>
    public override bool Equals(object obj) {
      SummonAbilityEntry other = obj as SummonAbilityEntry;
      if (other == null) {
        return false;
      }
      
      if (summonInfo_ != other.summonInfo_) {
        if(summonInfo_.Count != other.summonInfo_.Count) {
          return false;
        }
        for(int ix=0; ix < summonInfo_.Count; ix++) {
          if(!summonInfo_[ix].Equals(other.summonInfo_[ix])) {
            return false;
          }
        }
        
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.SummonInfo>("summonInfo", summonInfo_, writer);
    }
  }
  #region Messages
  /// <summary>
  /// Extension of Ability at field 106. It holds a repeated damage modifier group list in field 1,
  /// an optional float duration in field 2 and a prefab string in field 3 that has no presence
  /// flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShieldAbility : pb::GeneratedMessageLite<ShieldAbility> {
    /// <summary>
    /// Passing null makes the default instance report HasShieldDuration as false with a value of
    /// 0. So the default instance neither writes nor prints that field.
    /// </summary>
    private static readonly ShieldAbility defaultInstance = new ShieldAbility(null, (float?) null, null);
    /// <summary>
    /// Same number as ShieldAbilityEntry, which does not clash because that message extends
    /// AbilityEntry rather than Ability.
    /// </summary>
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ShieldAbility> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup> absorbDamageGrades_;
    private readonly bool hasShieldDuration;
    private readonly float shieldDuration_;
    private readonly string targetEffectPrefab_;
    /// <summary>
    /// A null duration leaves hasShieldDuration false and shieldDuration_ at 0. Any value,
    /// including 0, sets the flag, so an explicit 0 is written as field 2 while a null one is not.
    /// The prefab string is stored as given, null included.
    /// </summary>
    public ShieldAbility(scg::IList<global::Sh.Settings.DamageValueModifierGroup> _absorbDamageGrades, float? _shieldDuration, string _targetEffectPrefab) {
      absorbDamageGrades_ = _absorbDamageGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifierGroup>() : new pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup>(_absorbDamageGrades);
      if (_shieldDuration != null) {
        shieldDuration_ = _shieldDuration.Value;
        hasShieldDuration = true;
      }
      targetEffectPrefab_ = _targetEffectPrefab;
    }
    public ShieldAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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

          // Tag 10 is field 1, length-delimited (1 << 3 | 2).
          case 10: {
            absorbDamageGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.DamageValueModifierGroup.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 21 is field 2 with wire type 5, a fixed 32-bit float (2 << 3 | 5); the presence
          // flag is taken from what ReadFloat returns.
          case 21: {
            hasShieldDuration = input.ReadFloat(out shieldDuration_);
            break;
          }
          // Tag 26 is field 3, length-delimited (3 << 3 | 2); if it never appears,
          // targetEffectPrefab_ keeps the string field default of null.
          case 26: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      if (absorbDamageGrades_ == null) {
        absorbDamageGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifierGroup>();
      }
      input.CheckLastTagZero();
    }
    
    static ShieldAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShieldAbility(input, extensionRegistry);
    }
    
    public static ShieldAbility DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override ShieldAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool AbsorbDamageGradesNullOrEmpty {
      get { return absorbDamageGrades_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifierGroup> AbsorbDamageGradesList {
      get { return absorbDamageGrades_; }
    }
    
    public bool HasShieldDuration {
      get { return hasShieldDuration; }
    }
    public float ShieldDuration {
      get { return shieldDuration_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (absorbDamageGrades_ != null) {
        if (absorbDamageGrades_.Count > 0) {
          output.WriteMessageArray(1, absorbDamageGrades_);
        }
      }
      // A message built with a duration of 0 still writes the five-byte float field, because
      // presence and value are tracked separately.
      if (hasShieldDuration) {
        output.WriteFloat(2, shieldDuration_);
      }
      // Field 3 is written on every call with no presence check, so an empty string still costs a
      // tag byte and a zero length byte.
      output.WriteString(3, targetEffectPrefab_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: two modifier groups of 4 bytes each, a duration and the prefab "fx" give 2 × (1 + 1
    /// + 4) + (1 + 4) + (1 + 1 + 2) = 21 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (absorbDamageGrades_ != null) {
        foreach (global::Sh.Settings.DamageValueModifierGroup element in absorbDamageGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hasShieldDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, shieldDuration_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, targetEffectPrefab_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ShieldAbility other = obj as ShieldAbility;
      if (other == null) {
        return false;
      }
      
      if (absorbDamageGrades_ != other.absorbDamageGrades_) {
        if(absorbDamageGrades_.Count != other.absorbDamageGrades_.Count) {
          return false;
        }
        for(int ix=0; ix < absorbDamageGrades_.Count; ix++) {
          if(!absorbDamageGrades_[ix].Equals(other.absorbDamageGrades_[ix])) {
            return false;
          }
        }
        
      }
      // Two messages differ when only one has a duration; when neither has one, the stored values
      // are not compared.
      if (hasShieldDuration != other.hasShieldDuration ||
          (hasShieldDuration && !shieldDuration_.Equals(other.shieldDuration_))) {
        return false;
      }
      // Both operands are typed string, so == compares by value: distinct but equal prefab strings
      // match, and two null prefabs are equal.
      if (targetEffectPrefab_ != other.targetEffectPrefab_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.DamageValueModifierGroup>("absorbDamageGrades", absorbDamageGrades_, writer);
      // Whether the duration is printed depends on its presence flag, while the prefab is passed
      // true and so always reaches the printer.
      PrintField("shieldDuration", hasShieldDuration, shieldDuration_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }
  /// <summary>
  /// Extension of AbilityEntry at field 106, holding only a repeated DamageValueModifier list in
  /// field 1. It follows the same parse, write and compare pattern as SummonAbilityEntry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShieldAbilityEntry : pb::GeneratedMessageLite<ShieldAbilityEntry> {
    private static readonly ShieldAbilityEntry defaultInstance = new ShieldAbilityEntry(null);
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ShieldAbilityEntry> Ext;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> absorbDamage_;
    public ShieldAbilityEntry(scg::IList<global::Sh.Settings.DamageValueModifier> _absorbDamage) {
      absorbDamage_ = _absorbDamage == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>() : new pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier>(_absorbDamage);
    }
    public ShieldAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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

          // Tag 10 is field 1, length-delimited; each occurrence replaces the stored list with the
          // newly read array.
          case 10: {
            absorbDamage_ = input.ReadMessageArray(tag, global::Sh.Settings.DamageValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (absorbDamage_ == null) {
        absorbDamage_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>();
      }
      input.CheckLastTagZero();
    }
    
    static ShieldAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ShieldAbilityEntry(input, extensionRegistry);
    }
    
    public static ShieldAbilityEntry DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override ShieldAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool AbsorbDamageNullOrEmpty {
      get { return absorbDamage_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> AbsorbDamageList {
      get { return absorbDamage_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (absorbDamage_ != null) {
        if (absorbDamage_.Count > 0) {
          output.WriteMessageArray(1, absorbDamage_);
        }
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: three modifiers of 5 bytes each give 3 × (1 + 1 + 5) = 21 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (absorbDamage_ != null) {
        foreach (global::Sh.Settings.DamageValueModifier element in absorbDamage_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ShieldAbilityEntry other = obj as ShieldAbilityEntry;
      if (other == null) {
        return false;
      }
      
      if (absorbDamage_ != other.absorbDamage_) {
        if(absorbDamage_.Count != other.absorbDamage_.Count) {
          return false;
        }
        for(int ix=0; ix < absorbDamage_.Count; ix++) {
          if(!absorbDamage_[ix].Equals(other.absorbDamage_[ix])) {
            return false;
          }
        }
        
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.DamageValueModifier>("absorbDamage", absorbDamage_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Extension of Ability at field 108. teleportDuration_ (field 2) and targetEffectPrefab_ (field
  /// 5) have no presence flag, while targetArea_ (field 3) and distanceType_ (field 6) each carry
  /// one. The two lists are fields 1 and 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TeleportAbility : pb::GeneratedMessageLite<TeleportAbility> {
    /// <summary>
    /// The default instance has HasTargetArea false with 0 and HasDistanceType false with NONE, so it
    /// neither writes nor prints them. Both of its lists are the shared empty collection.
    /// </summary>
    private static readonly TeleportAbility defaultInstance = new TeleportAbility(0f, null, (float?) null, null, null, (global::Sh.Settings.TeleportAbility.Types.DistanceType?) null);
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.TeleportAbility> Ext;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These numbers are the values written to field 6. NONE, being 0, is also what distanceType_
      /// holds when no distance type was set or read.
      /// </summary>
      public enum DistanceType {
        NONE = 0,
        NEAREST = 1,
        FURTHEST = 2,
      }
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.TargetSettings> targetSettings_;
    private readonly float teleportDuration_;
    private readonly bool hasTargetArea;
    private readonly float targetArea_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.FloatRandom> returnDurationGrades_;
    private readonly string targetEffectPrefab_;
    private readonly bool hasDistanceType;
    private readonly global::Sh.Settings.TeleportAbility.Types.DistanceType distanceType_;
    /// <summary>
    /// Sets both lists to the cached empty collection and leaves every scalar at its default, with
    /// no presence flag set.
    /// </summary>
    private TeleportAbility() {
      targetSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>();
      returnDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
    }
    /// <summary>
    /// The parameter order differs from the field order: the duration comes first though it is
    /// field 2. A null area or distance type leaves its flag false, while the duration has no such
    /// option and is always stored.
    /// </summary>
    public TeleportAbility(float _teleportDuration, scg::IList<global::Sh.Settings.TargetSettings> _targetSettings, float? _targetArea, scg::IList<global::Sh.Settings.FloatRandom> _returnDurationGrades, string _targetEffectPrefab, global::Sh.Settings.TeleportAbility.Types.DistanceType? _distanceType) {
      targetSettings_ = _targetSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TargetSettings>(_targetSettings);
      teleportDuration_ = _teleportDuration;
      if (_targetArea != null) {
        targetArea_ = _targetArea.Value;
        hasTargetArea = true;
      }
      returnDurationGrades_ = _returnDurationGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>() : new pbc::ReadOnlyCollection<global::Sh.Settings.FloatRandom>(_returnDurationGrades);
      targetEffectPrefab_ = _targetEffectPrefab;
      if (_distanceType != null) {
        distanceType_ = _distanceType.Value;
        hasDistanceType = true;
      }
    }
    public TeleportAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            targetSettings_ = input.ReadMessageArray(tag, global::Sh.Settings.TargetSettings.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 21 is field 2 as a fixed 32-bit float; the read result is discarded because the
          // duration has no presence flag.
          case 21: {
            input.ReadFloat(out teleportDuration_);
            break;
          }
          // Tag 29 is field 3 as a fixed 32-bit float (3 << 3 | 5); the read result becomes the
          // presence flag.
          case 29: {
            hasTargetArea = input.ReadFloat(out targetArea_);
            break;
          }
          // Tag 34 is field 4, length-delimited (4 << 3 | 2).
          case 34: {
            returnDurationGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 42 is field 5, length-delimited (5 << 3 | 2).
          case 42: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
          // Tag 48 is field 6 as a varint (6 << 3 | 0). The flag is set only when ReadEnum returns
          // true, and a false result does not clear a flag set by an earlier occurrence.
          case 48: {
            if (input.ReadEnum(ref distanceType_)) {
              hasDistanceType = true;
            }
            break;
          }
        }
      }
      // Both list fallbacks run only when the loop ends at the end of the stream, not after an
      // end-group return.
      if (targetSettings_ == null) {
        targetSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TargetSettings>();
      }
      if (returnDurationGrades_ == null) {
        returnDurationGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FloatRandom>();
      }
      input.CheckLastTagZero();
    }
    
    static TeleportAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TeleportAbility(input, extensionRegistry);
    }
    
    public static TeleportAbility DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override TeleportAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool TargetSettingsNullOrEmpty {
      get { return targetSettings_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TargetSettings> TargetSettingsList {
      get { return targetSettings_; }
    }
    
    public float TeleportDuration {
      get { return teleportDuration_; }
    }
    
    public bool HasTargetArea {
      get { return hasTargetArea; }
    }
    public float TargetArea {
      get { return targetArea_; }
    }
    
    public bool ReturnDurationGradesNullOrEmpty {
      get { return returnDurationGrades_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.FloatRandom> ReturnDurationGradesList {
      get { return returnDurationGrades_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    public bool HasDistanceType {
      get { return hasDistanceType; }
    }
    public global::Sh.Settings.TeleportAbility.Types.DistanceType DistanceType {
      get { return distanceType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (targetSettings_ != null) {
        if (targetSettings_.Count > 0) {
          output.WriteMessageArray(1, targetSettings_);
        }
      }
      // The duration is written on every call, so even 0 costs five bytes: one tag byte and four
      // float bytes.
      output.WriteFloat(2, teleportDuration_);
      if (hasTargetArea) {
        output.WriteFloat(3, targetArea_);
      }
      if (returnDurationGrades_ != null) {
        if (returnDurationGrades_.Count > 0) {
          output.WriteMessageArray(4, returnDurationGrades_);
        }
      }
      output.WriteString(5, targetEffectPrefab_);
      if (hasDistanceType) {
        // The enum goes out as its int value; for example, FURTHEST is written as varint 2.
        output.WriteEnum(6, (int)distanceType_, distanceType_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: no targets, duration 1.5, no area, no return grades, prefab "" and DistanceType
    /// NEAREST give 0 + 5 + 0 + 0 + 2 + 2 = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (targetSettings_ != null) {
        foreach (global::Sh.Settings.TargetSettings element in targetSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeFloatSize(2, teleportDuration_);
      if (hasTargetArea) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, targetArea_);
      }
      if (returnDurationGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in returnDurationGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, targetEffectPrefab_);
      if (hasDistanceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) DistanceType);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TeleportAbility other = obj as TeleportAbility;
      if (other == null) {
        return false;
      }
      
      if (targetSettings_ != other.targetSettings_) {
        if(targetSettings_.Count != other.targetSettings_.Count) {
          return false;
        }
        for(int ix=0; ix < targetSettings_.Count; ix++) {
          if(!targetSettings_[ix].Equals(other.targetSettings_[ix])) {
            return false;
          }
        }
        
      }
      // The duration has no flag, so its stored values are always compared, including the default
      // 0.
      if (teleportDuration_ != other.teleportDuration_) {
        return false;
      }
      if (hasTargetArea != other.hasTargetArea ||
          (hasTargetArea && !targetArea_.Equals(other.targetArea_))) {
        return false;
      }
      if (returnDurationGrades_ != other.returnDurationGrades_) {
        if(returnDurationGrades_.Count != other.returnDurationGrades_.Count) {
          return false;
        }
        for(int ix=0; ix < returnDurationGrades_.Count; ix++) {
          if(!returnDurationGrades_[ix].Equals(other.returnDurationGrades_[ix])) {
            return false;
          }
        }
        
      }
      if (targetEffectPrefab_ != other.targetEffectPrefab_) {
        return false;
      }
      // As with the area, a distance type counts only when its flag is set, so an explicitly set
      // NONE differs from no distance type at all.
      if (hasDistanceType != other.hasDistanceType ||
          (hasDistanceType && !distanceType_.Equals(other.distanceType_))) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The duration and prefab are passed true and always reach the printer, while the area and
    /// distance type are passed their presence flags.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.TargetSettings>("targetSettings", targetSettings_, writer);
      PrintField("teleportDuration", true, teleportDuration_, writer);
      PrintField("targetArea", hasTargetArea, targetArea_, writer);
      PrintField<global::Sh.Settings.FloatRandom>("returnDurationGrades", returnDurationGrades_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
      PrintField("distanceType", hasDistanceType, distanceType_, writer);
    }
  }
  #endregion
  
}
