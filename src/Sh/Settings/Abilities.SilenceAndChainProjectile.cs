/*
 * Defines four immutable protocol buffer lite messages for ability settings: a silence ability, a
 * per-entry silence duration, a chain projectile ability, and the per-grade reduction values a
 * chain projectile holds. Each message is built in one of two ways: from constructor arguments,
 * which wraps the lists in read-only collections, or by a parsing constructor that reads tags from
 * a coded input stream until the input or an enclosing group ends. Each message computes its
 * encoded size and writes its fields in field-number order. Each also compares by value, field by
 * field, and prints itself by field name. ChainProjectileAbility nests ChainProjectileReduction
 * messages in two of its lists, and SilenceAbility nests FloatRandom messages.
 */
using proto = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SilenceAbility : proto::GeneratedMessageLite<SilenceAbility> {
    /// <summary>
    /// All three arguments are defaults, so both lists become the shared empty read-only collection
    /// and TargetEffectPrefab is null.
    /// </summary>
    private static readonly SilenceAbility defaultInstance = new SilenceAbility(default(scg::IList<global::Sh.Settings.FloatRandom>), default(string), default(scg::IList<global::Sh.Settings.Ability.Types.Tag>));

    /// <summary>
    /// Field number under which this message is attached as an extension of Ability.
    /// </summary>
    public const int ExtFieldNumber = 112;
    public static proto::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.SilenceAbility> Ext = null;
    #region Constructors and field initializers
    
    /// <summary>
    /// A non-null list is wrapped in a ReadOnlyCollection view rather than copied element by
    /// element. A null list becomes the cached empty collection, so the Count-based members below
    /// never meet a null list.
    /// </summary>
    public SilenceAbility(scg::IList<global::Sh.Settings.FloatRandom> _silenceDurationGrades, string _targetEffectPrefab, scg::IList<global::Sh.Settings.Ability.Types.Tag> _disabledTags) {
      silenceDurationGrades_ = _silenceDurationGrades == null ? proto::ReadOnlyCollectionsCache.Get<FloatRandom>() : new sco::ReadOnlyCollection<FloatRandom>(_silenceDurationGrades);
      targetEffectPrefab_ = _targetEffectPrefab;
      disabledTags_ = _disabledTags == null ? proto::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>() : new sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_disabledTags);
    }
    
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. So 10 is field 1
    /// length-delimited, 18 is field 2 length-delimited, and 24 and 26 are field 3 as a single
    /// varint or as a packed block.
    /// </summary>
    public SilenceAbility(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
      case 0: {
        // A zero tag is never valid in the wire format, so parsing stops with an exception.
        throw proto::InvalidProtocolBufferException.InvalidTag();
      }
      default: {
        // An end-group tag means this message was read as a nested group and its end has been
        // reached, so reading stops and the rest of the input belongs to the enclosing message.
        if (proto::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          
          return;
        }
        // Any other tag is handed to ParseUnknownField together with the extension registry.
        ParseUnknownField(input, extensionRegistry, tag);
        break;
      }
      case 10: {
        silenceDurationGrades_ = input.ReadMessageArray<global::Sh.Settings.FloatRandom>(tag, global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
        break;
      }
      case 18: {
        // Reads straight into the readonly field, which C# allows inside a constructor.
        input.ReadString(out targetEffectPrefab_);
        break;
      }
      // Both tags go to ReadEnumArray along with the tag value, so it can tell the unpacked form
      // (24) from the packed form (26).
      case 24:
      case 26: {
        disabledTags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
        break;
      }
      }
      }
      
      
      
      // A list whose field never appeared in the input is still null here. It gets the cached
      // empty collection so the NullOrEmpty properties, the size code and Equals can all read
      // Count.
      if (silenceDurationGrades_==null) {
        silenceDurationGrades_ = proto::ReadOnlyCollectionsCache.Get<FloatRandom>();
      }
      if (disabledTags_==null) {
        disabledTags_ = proto::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      input.CheckLastTagZero();
    }
    static SilenceAbility() {
      // Reading Abilities.Descriptor makes the runtime initialize the Abilities class before this
      // type is first used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// Factory that lets the runtime parse a new instance through any existing one, such as
    /// DefaultInstance, without naming the concrete type.
    /// </summary>
    public override proto::IMessageLite Create(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      return new SilenceAbility(input, extensionRegistry);
    }
    
    public static SilenceAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SilenceAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Tests Count only; the argument constructor and the end of the parsing constructor both
    /// replace a null list with an empty one.
    /// </summary>
    public bool SilenceDurationGradesNullOrEmpty {
      get { return silenceDurationGrades_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.FloatRandom> silenceDurationGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.FloatRandom> SilenceDurationGradesList {
      get { return silenceDurationGrades_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    private readonly string targetEffectPrefab_;
    
    public bool DisabledTagsNullOrEmpty {
      get { return disabledTags_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> disabledTags_;
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> DisabledTagsList {
      get { return disabledTags_; }
    }
    #endregion
    
    #region Lite runtime methods
    /// <summary>
    /// Writes fields 1 to 3 in order. The grade list and the tag list are written only when
    /// non-empty, while the prefab string is written every time.
    /// </summary>
    public override void WriteTo(proto::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (silenceDurationGrades_ != null && silenceDurationGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.FloatRandom>(1, silenceDurationGrades_);
      }
      output.WriteString(2, TargetEffectPrefab);
      if (disabledTags_.Count > 0) {
        output.WriteEnumArray<global::Sh.Settings.Ability.Types.Tag>(3, disabledTags_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #endregion
    #region Granular serialization methods
    /// <summary>
    /// Sums the encoded size of every field WriteTo emits. Each FloatRandom adds its tag, length
    /// prefix and body through ComputeMessageSize, and the prefab adds its tag, length and string
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (silenceDurationGrades_ != null) {
        foreach (global::Sh.Settings.FloatRandom element in SilenceDurationGradesList) {
            size += proto::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += proto::CodedOutputStream.ComputeStringSize(2, TargetEffectPrefab);
      int dataSize = 0;
      // Tags are counted as one varint each plus one tag byte per element, with no length prefix.
      // For example, two tags whose values each encode in one byte give 2 + 2 = 4 bytes.
      if (disabledTags_.Count > 0) {
        foreach (global::Sh.Settings.Ability.Types.Tag element in DisabledTagsList) {
          dataSize += proto::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        size += 1 * disabledTags_.Count;
      }
      return size;
    }
    #endregion


    /// <summary>
    /// Returns 0 for every instance, so equal instances always share a hash code and hash-based
    /// collections fall back on Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field in field-number order and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      SilenceAbility other = obj as SilenceAbility;
      if (other == null) {
        return false;
      }
      
      // Lists that are the same object, such as two uses of the cached empty collection, skip the
      // element loop. Otherwise the counts must match and each element must be equal at the same
      // position.
      if (silenceDurationGrades_ != other.silenceDurationGrades_) {
        if (silenceDurationGrades_.Count != other.silenceDurationGrades_.Count) {
          return false;
        }
        for (int ix=0; ix < silenceDurationGrades_.Count; ix++) {
          if (!silenceDurationGrades_[ix].Equals(other.silenceDurationGrades_[ix])) {
            return false;
          }
        }
      }
      // Strings compare by value here, and two null prefabs count as equal.
      if (TargetEffectPrefab != other.TargetEffectPrefab) return false;
      if (disabledTags_ != other.disabledTags_) {
        if (disabledTags_.Count != other.disabledTags_.Count) {
          return false;
        }
        for (int ix=0; ix < disabledTags_.Count; ix++) {
          if (!disabledTags_[ix].Equals(other.disabledTags_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// The true argument marks the prefab as present, so it is printed whether or not it was set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("silenceDurationGrades", silenceDurationGrades_, writer);
      PrintField("targetEffectPrefab", true, TargetEffectPrefab, writer);
      PrintField("disabledTags", disabledTags_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SilenceAbilityEntry : proto::GeneratedMessageLite<SilenceAbilityEntry> {
    /// <summary>
    /// The default entry passes null, so the default instance reports HasSilenceDuration as
    /// false.
    /// </summary>
    private static readonly SilenceAbilityEntry defaultInstance = new SilenceAbilityEntry(null);

    public const int ExtFieldNumber = 112;
    public static proto::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.SilenceAbilityEntry> Ext = null;
    #region Constructors and field initializers
    
    /// <summary>
    /// A null argument leaves hasSilenceDuration false and the value 0, which is how absence is
    /// represented. For example, passing 2.5f gives HasSilenceDuration true and SilenceDuration
    /// 2.5.
    /// </summary>
    public SilenceAbilityEntry(float? _silenceDuration) {
      if (_silenceDuration.HasValue) {
        silenceDuration_ = _silenceDuration.Value;
        hasSilenceDuration = true;
      }
    }
    
    /// <summary>
    /// Only tag 13, which is field 1 as a fixed 32-bit value, is read as data. Every other nonzero
    /// tag either ends a group or goes to ParseUnknownField.
    /// </summary>
    public SilenceAbilityEntry(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
      case 0: {
        throw proto::InvalidProtocolBufferException.InvalidTag();
      }
      default: {
        if (proto::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
        break;
      }
      case 13: {
        // The presence flag is set from ReadFloat's result rather than assumed true.
        hasSilenceDuration = input.ReadFloat(out silenceDuration_);
        break;
      }
      }
      }
      
      
      
      input.CheckLastTagZero();
    }
    static SilenceAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override proto::IMessageLite Create(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      return new SilenceAbilityEntry(input, extensionRegistry);
    }
    
    public static SilenceAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SilenceAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Separates an explicit duration of 0 from an absent one, since SilenceDuration returns 0 in
    /// both cases.
    /// </summary>
    public bool HasSilenceDuration {
      get { return hasSilenceDuration; }
    }
    private readonly bool hasSilenceDuration;
    public float SilenceDuration {
      get { return silenceDuration_; }
    }
    private readonly float silenceDuration_;
    #endregion
    
    #region Lite runtime methods
    /// <summary>
    /// Field 1 is written only when present, so the default instance encodes to zero bytes.
    /// </summary>
    public override void WriteTo(proto::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (hasSilenceDuration) {
        output.WriteFloat(1, SilenceDuration);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #endregion
    #region Granular serialization methods
    /// <summary>
    /// A present duration costs a one-byte tag plus four data bytes, giving 5; an absent one gives
    /// 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasSilenceDuration) {
        size += proto::CodedOutputStream.ComputeFloatSize(1, SilenceDuration);
      }
      return size;
    }
    #endregion


    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SilenceAbilityEntry other = obj as SilenceAbilityEntry;
      if (other == null) {
        return false;
      }
      
      // Two instances without a duration are equal whatever their stored values. When both have
      // one, float.Equals is used, under which two NaN values count as equal.
      if (hasSilenceDuration != other.hasSilenceDuration || (hasSilenceDuration && !SilenceDuration.Equals(other.SilenceDuration))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passes the presence flag so an absent duration is printed as not set.
      PrintField("silenceDuration", hasSilenceDuration, SilenceDuration, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChainProjectileAbility : proto::GeneratedMessageLite<ChainProjectileAbility> {
    /// <summary>
    /// The default instance has a speed of 0, a target count of 0, a null projectile name and a
    /// ricochet distance of 0F marked as absent.
    /// </summary>
    private static readonly ChainProjectileAbility defaultInstance = new ChainProjectileAbility(default(float), default(int), default(string), default(scg::IList<global::Sh.Settings.ChainProjectileReduction>), null, default(scg::IList<global::Sh.Settings.ChainProjectileReduction>), default(scg::IList<float>));

    /// <summary>
    /// Extension number 113 on Ability, one above SilenceAbility's 112, so the two extensions of
    /// Ability do not share a number.
    /// </summary>
    public const int ExtFieldNumber = 113;
    public static proto::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ChainProjectileAbility> Ext = null;
    #region Constructors and field initializers
    
    /// <summary>
    /// Fields are assigned in field-number order rather than parameter order. Only the ricochet
    /// distance is nullable, and its presence flag is set only when a value is given; speed, target
    /// count and projectile carry no presence flag.
    /// </summary>
    public ChainProjectileAbility(float _projectileSpeed, int _maxTargetCount, string _projectile, scg::IList<global::Sh.Settings.ChainProjectileReduction> _damageReductionGrades, float? _ricochetDistance, scg::IList<global::Sh.Settings.ChainProjectileReduction> _disableReductionGrades, scg::IList<float> _defaultAttackMultiplierGrades) {
      projectile_ = _projectile;
      projectileSpeed_ = _projectileSpeed;
      damageReductionGrades_ = _damageReductionGrades == null ? proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>() : new sco::ReadOnlyCollection<ChainProjectileReduction>(_damageReductionGrades);
      maxTargetCount_ = _maxTargetCount;
      if (_ricochetDistance.HasValue) {
        ricochetDistance_ = _ricochetDistance.Value;
        hasRicochetDistance = true;
      }
      disableReductionGrades_ = _disableReductionGrades == null ? proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>() : new sco::ReadOnlyCollection<ChainProjectileReduction>(_disableReductionGrades);
      defaultAttackMultiplierGrades_ = _defaultAttackMultiplierGrades == null ? proto::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_defaultAttackMultiplierGrades);
    }
    /// <summary>
    /// Sets only the three lists, to the cached empty collection, and leaves the scalars at their
    /// defaults with hasRicochetDistance false.
    /// </summary>
    private ChainProjectileAbility() {
      damageReductionGrades_ = proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>();
      disableReductionGrades_ = proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>();
      defaultAttackMultiplierGrades_ = proto::ReadOnlyCollectionsCache.Get<float>();
    }
    
    /// <summary>
    /// Tag values used below: 10 is field 1 string, 21 is field 2 float, 26 is field 3 message, and
    /// 32 is field 4 varint. Then 45 is field 5 float, 50 is field 6 message, and 58 or 61 is field
    /// 7 as a packed block or a single float.
    /// </summary>
    public ChainProjectileAbility(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
      case 0: {
        throw proto::InvalidProtocolBufferException.InvalidTag();
      }
      default: {
        if (proto::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
        break;
      }
      case 10: {
        input.ReadString(out projectile_);
        break;
      }
      case 21: {
        input.ReadFloat(out projectileSpeed_);
        break;
      }
      case 26: {
        damageReductionGrades_ = input.ReadMessageArray<global::Sh.Settings.ChainProjectileReduction>(tag, global::Sh.Settings.ChainProjectileReduction.DefaultInstance, extensionRegistry);
        break;
      }
      case 32: {
        input.ReadInt32(out maxTargetCount_);
        break;
      }
      case 45: {
        // Only the ricochet distance records whether it was read. The other scalars keep their
        // defaults when absent, so an absent speed and an explicit 0 look the same.
        hasRicochetDistance = input.ReadFloat(out ricochetDistance_);
        break;
      }
      case 50: {
        disableReductionGrades_ = input.ReadMessageArray<global::Sh.Settings.ChainProjectileReduction>(tag, global::Sh.Settings.ChainProjectileReduction.DefaultInstance, extensionRegistry);
        break;
      }
      // ReadFloatArray receives the tag so it can handle both the packed (58) and the single-value
      // (61) encodings.
      case 58:
      case 61: {
        defaultAttackMultiplierGrades_ = input.ReadFloatArray(tag);
        break;
      }
      }
      }
      
      
      
      // Any of the three lists whose field never appeared gets the cached empty collection, so the
      // NullOrEmpty properties and Equals do not read Count on null.
      if (damageReductionGrades_==null) {
        damageReductionGrades_ = proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>();
      }
      if (disableReductionGrades_==null) {
        disableReductionGrades_ = proto::ReadOnlyCollectionsCache.Get<ChainProjectileReduction>();
      }
      if (defaultAttackMultiplierGrades_==null) {
        defaultAttackMultiplierGrades_ = proto::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }
    static ChainProjectileAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override proto::IMessageLite Create(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      return new ChainProjectileAbility(input, extensionRegistry);
    }
    
    public static ChainProjectileAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChainProjectileAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public string Projectile {
      get { return projectile_; }
    }
    private readonly string projectile_;
    
    public float ProjectileSpeed {
      get { return projectileSpeed_; }
    }
    private readonly float projectileSpeed_;
    
    public bool DamageReductionGradesNullOrEmpty {
      get { return damageReductionGrades_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ChainProjectileReduction> damageReductionGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ChainProjectileReduction> DamageReductionGradesList {
      get { return damageReductionGrades_; }
    }
    
    public int MaxTargetCount {
      get { return maxTargetCount_; }
    }
    private readonly int maxTargetCount_;
    
    /// <summary>
    /// When false, RicochetDistance returns the default 0 rather than a configured value.
    /// </summary>
    public bool HasRicochetDistance {
      get { return hasRicochetDistance; }
    }
    private readonly bool hasRicochetDistance;
    public float RicochetDistance {
      get { return ricochetDistance_; }
    }
    private readonly float ricochetDistance_;
    
    public bool DisableReductionGradesNullOrEmpty {
      get { return disableReductionGrades_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ChainProjectileReduction> disableReductionGrades_;
    public sco::ReadOnlyCollection<global::Sh.Settings.ChainProjectileReduction> DisableReductionGradesList {
      get { return disableReductionGrades_; }
    }
    
    public bool DefaultAttackMultiplierGradesNullOrEmpty {
      get { return defaultAttackMultiplierGrades_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<float> defaultAttackMultiplierGrades_;
    public sco::ReadOnlyCollection<float> DefaultAttackMultiplierGradesList {
      get { return defaultAttackMultiplierGrades_; }
    }
    #endregion
    
    #region Lite runtime methods
    /// <summary>
    /// Projectile, speed and target count are written every time, even at default values. The lists
    /// are written only when non-empty, and the ricochet distance only when present.
    /// </summary>
    public override void WriteTo(proto::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, Projectile);
      output.WriteFloat(2, ProjectileSpeed);
      if (damageReductionGrades_ != null && damageReductionGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ChainProjectileReduction>(3, damageReductionGrades_);
      }
      output.WriteInt32(4, MaxTargetCount);
      if (hasRicochetDistance) {
        output.WriteFloat(5, RicochetDistance);
      }
      if (disableReductionGrades_ != null && disableReductionGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ChainProjectileReduction>(6, disableReductionGrades_);
      }
      if (defaultAttackMultiplierGrades_ != null && defaultAttackMultiplierGrades_.Count > 0) {
        output.WriteFloatArray(7, defaultAttackMultiplierGrades_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #endregion
    #region Granular serialization methods
    /// <summary>
    /// Follows WriteTo field by field. Unconditional fields always add their size, the ricochet
    /// distance only when present, and the message lists add tag, length prefix and body per
    /// element.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += proto::CodedOutputStream.ComputeStringSize(1, Projectile);
      size += proto::CodedOutputStream.ComputeFloatSize(2, ProjectileSpeed);
      if (damageReductionGrades_ != null) {
        foreach (global::Sh.Settings.ChainProjectileReduction element in DamageReductionGradesList) {
            size += proto::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += proto::CodedOutputStream.ComputeInt32Size(4, MaxTargetCount);
      if (hasRicochetDistance) {
        size += proto::CodedOutputStream.ComputeFloatSize(5, RicochetDistance);
      }
      if (disableReductionGrades_ != null) {
        foreach (global::Sh.Settings.ChainProjectileReduction element in DisableReductionGradesList) {
            size += proto::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      {
        // Field 7 is counted as four bytes plus one tag byte per float, with no length prefix.
        // Three multipliers give 3 * 4 + 3 = 15 bytes, and an empty list gives 0, matching WriteTo
        // skipping it.
        int dataSize = 0;
        dataSize = 4 * DefaultAttackMultiplierGradesList.Count;
        size += dataSize;
        size += 1 * defaultAttackMultiplierGrades_.Count;
      }
      return size;
    }
    #endregion


    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChainProjectileAbility other = obj as ChainProjectileAbility;
      if (other == null) {
        return false;
      }
      
      if (Projectile != other.Projectile) return false;
      // Speeds compare with !=, so a NaN speed never equals another. The ricochet check below uses
      // float.Equals instead.
      if (ProjectileSpeed != other.ProjectileSpeed) return false;
      if (damageReductionGrades_ != other.damageReductionGrades_) {
        if (damageReductionGrades_.Count != other.damageReductionGrades_.Count) {
          return false;
        }
        for (int ix=0; ix < damageReductionGrades_.Count; ix++) {
          if (!damageReductionGrades_[ix].Equals(other.damageReductionGrades_[ix])) {
            return false;
          }
        }
      }
      if (MaxTargetCount != other.MaxTargetCount) return false;
      // Ricochet distances are compared only when both sides have one, so two absent distances are
      // equal.
      if (hasRicochetDistance != other.hasRicochetDistance || (hasRicochetDistance && !RicochetDistance.Equals(other.RicochetDistance))) return false;
      if (disableReductionGrades_ != other.disableReductionGrades_) {
        if (disableReductionGrades_.Count != other.disableReductionGrades_.Count) {
          return false;
        }
        for (int ix=0; ix < disableReductionGrades_.Count; ix++) {
          if (!disableReductionGrades_[ix].Equals(other.disableReductionGrades_[ix])) {
            return false;
          }
        }
      }
      if (defaultAttackMultiplierGrades_ != other.defaultAttackMultiplierGrades_) {
        if (defaultAttackMultiplierGrades_.Count != other.defaultAttackMultiplierGrades_.Count) {
          return false;
        }
        for (int ix=0; ix < defaultAttackMultiplierGrades_.Count; ix++) {
          if (defaultAttackMultiplierGrades_[ix] != other.defaultAttackMultiplierGrades_[ix]) {
            return false;
          }
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Fields without a presence flag pass true so they always print; the ricochet distance
      // passes its own flag.
      PrintField("projectile", true, Projectile, writer);
      PrintField("projectileSpeed", true, ProjectileSpeed, writer);
      PrintField("damageReductionGrades", damageReductionGrades_, writer);
      PrintField("maxTargetCount", true, MaxTargetCount, writer);
      PrintField("ricochetDistance", hasRicochetDistance, RicochetDistance, writer);
      PrintField("disableReductionGrades", disableReductionGrades_, writer);
      PrintField("defaultAttackMultiplierGrades", defaultAttackMultiplierGrades_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChainProjectileReduction : proto::GeneratedMessageLite<ChainProjectileReduction> {
    /// <summary>
    /// The default instance holds the shared empty float list.
    /// </summary>
    private static readonly ChainProjectileReduction defaultInstance = new ChainProjectileReduction(default(scg::IList<float>));
    #region Constructors and field initializers
    
    public ChainProjectileReduction(scg::IList<float> _values) {
      values_ = _values == null ? proto::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_values);
    }
    
    public ChainProjectileReduction(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
      case 0: {
        throw proto::InvalidProtocolBufferException.InvalidTag();
      }
      default: {
        if (proto::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
        break;
      }
      // Field 1 floats arrive either packed (tag 10) or one value per tag (13); both go to
      // ReadFloatArray with the tag.
      case 10:
      case 13: {
        values_ = input.ReadFloatArray(tag);
        break;
      }
      }
      }
      
      
      
      if (values_==null) {
        values_ = proto::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    }
    static ChainProjectileReduction() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    public override proto::IMessageLite Create(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
      return new ChainProjectileReduction(input, extensionRegistry);
    }
    
    public static ChainProjectileReduction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChainProjectileReduction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public bool ValuesNullOrEmpty {
      get { return values_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<float> values_;
    public sco::ReadOnlyCollection<float> ValuesList {
      get { return values_; }
    }
    #endregion
    
    #region Lite runtime methods
    /// <summary>
    /// Nothing is written for an empty list, so a reduction with no values encodes to zero bytes.
    /// </summary>
    public override void WriteTo(proto::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (values_ != null && values_.Count > 0) {
        output.WriteFloatArray(1, values_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #endregion
    #region Granular serialization methods
    /// <summary>
    /// Counts four data bytes and one tag byte per value, with no length prefix: two values give 2
    /// * 4 + 2 = 10 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        dataSize = 4 * ValuesList.Count;
        size += dataSize;
        size += 1 * values_.Count;
      }
      return size;
    }
    #endregion


    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChainProjectileReduction other = obj as ChainProjectileReduction;
      if (other == null) {
        return false;
      }
      
      // Values are compared in order with !=. Two instances sharing one collection object skip the
      // loop.
      if (values_ != other.values_) {
        if (values_.Count != other.values_.Count) {
          return false;
        }
        for (int ix=0; ix < values_.Count; ix++) {
          if (values_[ix] != other.values_[ix]) {
            return false;
          }
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("values", values_, writer);
    }
  }
  
  #endregion
}
