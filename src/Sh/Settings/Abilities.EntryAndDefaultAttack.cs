/*
 * Defines three read-only protocol buffer lite messages for ability settings. AbilityEntry carries
 * an ability id, optional use chance and cooldown, and nested AbilityEntry items.
 * DefaultAttackAbility holds damage grades, a critical multiplier range, a projectile name, a
 * projectile speed and a multi-projectile flag. DefaultAttackAbilityEntry holds damage values and
 * a critical multiplier. Each message is built either from explicit values, where a null nullable
 * argument leaves that field absent, or by reading tags from a coded input stream. Writing, size
 * calculation, equality and printing all consult the same presence checks, so absent optional
 * fields are skipped consistently.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityEntry : pb::ExtendableMessageLite<AbilityEntry> {
    #region Static variables

    /// <summary>
    /// Passing 0F to the float? parameters gives them a value, so the default instance has id 0, no
    /// sub-abilities, and both use chance and cooldown marked present as 0.
    /// </summary>
    private static readonly AbilityEntry defaultInstance = new AbilityEntry(0, null, 0F, 0F);
    #endregion

    #region Construction
    static AbilityEntry() {
      // Reading Abilities.Descriptor runs that class's static initialization before AbilityEntry
      // is used; the comparison result is discarded.
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    private AbilityEntry() {
      subAbilities_ = pb::ReadOnlyCollectionsCache.Get<AbilityEntry>();
    }

    /// <summary>
    /// A null list becomes the shared empty read-only collection; otherwise the caller's list is
    /// wrapped in a ReadOnlyCollection rather than copied. A null useChance or cooldown leaves its
    /// has-flag false and its value 0.
    /// </summary>
    public AbilityEntry(int _abilityId, scg::IList<AbilityEntry> _subAbilities, float? _useChance, float? _cooldown) {
      abilityId_ = _abilityId;
      subAbilities_ = _subAbilities == null ? pb::ReadOnlyCollectionsCache.Get<AbilityEntry>() : new sco::ReadOnlyCollection<AbilityEntry>(_subAbilities);
      if (_useChance.HasValue) {
        useChance_ = _useChance.Value;
        hasUseChance = true;
      }
      if (_cooldown.HasValue) {
        cooldown_ = _cooldown.Value;
        hasCooldown = true;
      }
    }

    /// <summary>
    /// Each tag packs field number and wire type as field&lt;&lt;3|type. 8 is field 1 as a varint
    /// and 18 is field 2 length-delimited. 29 (3&lt;&lt;3|5) and 45 (5&lt;&lt;3|5) are fields 3 and
    /// 5 as 32-bit floats. Tag 0 is rejected, an end-group tag stops reading, and any other tag
    /// goes to ParseUnknownField with the extension registry.
    /// </summary>
    public AbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out abilityId_);
            break;
          }
          case 18: {
            // The default instance serves as the prototype that parses each nested AbilityEntry.
            subAbilities_ = input.ReadMessageArray(tag, Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 29: {
            // The has-flag takes ReadFloat's boolean result, so a float read from the wire is
            // marked present even when its value is 0.
            hasUseChance = input.ReadFloat(out useChance_);
            break;
          }
          case 45: {
            hasCooldown = input.ReadFloat(out cooldown_);
            break;
          }
        }
      }
      // When field 2 never appeared, the shared empty collection replaces null, so Count-based
      // members such as SubAbilitiesNullOrEmpty can be used.
      if (subAbilities_ == null) {
        subAbilities_ = pb::ReadOnlyCollectionsCache.Get<AbilityEntry>();
      }

      input.CheckLastTagZero();
    }
    /// <summary>
    /// Lets the library parse a new AbilityEntry through an existing instance acting as prototype.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new AbilityEntry(input, extensionRegistry);
    }
    public static AbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override AbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion

    #region Fields
    private readonly int abilityId_;
    public int AbilityId {
      get { return abilityId_; }
    }

    private readonly sco::ReadOnlyCollection<AbilityEntry> subAbilities_;
    /// <summary>
    /// Only checks Count and relies on the constructors having replaced a null list with the empty
    /// collection.
    /// </summary>
    public bool SubAbilitiesNullOrEmpty {
      get { return subAbilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<AbilityEntry> SubAbilitiesList {
      get { return subAbilities_; }
    }

    private readonly bool hasUseChance = false;
    private readonly float useChance_ = 0F;
    public bool HasUseChance {
      get { return hasUseChance; }
    }
    public float UseChance {
      get { return useChance_; }
    }

    private readonly bool hasCooldown = false;
    private readonly float cooldown_ = 0F;
    public bool HasCooldown {
      get { return hasCooldown; }
    }
    public float Cooldown {
      get { return cooldown_; }
    }
    #endregion

    /// <summary>
    /// Writes fields in number order. Field 1 is always written, sub-abilities only when the list
    /// is non-empty, and each float only when its has-flag is set. Extensions come last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<AbilityEntry>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, AbilityId);
      if (subAbilities_ != null && subAbilities_.Count > 0) {
        output.WriteMessageArray(2, subAbilities_);
      }
      if (hasUseChance) {
        output.WriteFloat(3, UseChance);
      }
      if (hasCooldown) {
        output.WriteFloat(5, Cooldown);
      }
      // Writes registered extensions whose field numbers are below 536870912 (2^29), one past the
      // largest protocol buffer field number, so every extension is included.
      extensionWriter.WriteUntil(536870912, output);
    }

    /// <summary>
    /// Recomputed on every access; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds tag-plus-value sizes under the same conditions WriteTo uses, plus the extensions' size.
    /// For example, an entry with id 1 and nothing else is 2 bytes: one tag byte and one varint
    /// byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, AbilityId);
      if (subAbilities_ != null) {
        foreach (AbilityEntry element in subAbilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasUseChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, UseChance);
      }
      if (hasCooldown) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, Cooldown);
      }
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// If both lists are the same reference, the element loop is skipped; otherwise counts and then
    /// elements in order must match. Optional floats match when both are absent, or both present
    /// with float.Equals true, which treats NaN as equal to NaN. The base class decides the rest.
    /// </summary>
    public override bool Equals(object obj) {
      AbilityEntry other = obj as AbilityEntry;
      if (other == null) return false;
      if (AbilityId != other.AbilityId) return false;
      if (subAbilities_ != other.subAbilities_) {
        if (subAbilities_.Count != other.subAbilities_.Count) return false;
        for (int i = 0; i < subAbilities_.Count; i++) {
          if (!subAbilities_[i].Equals(other.subAbilities_[i])) return false;
        }
      }
      if (hasUseChance != other.hasUseChance || (hasUseChance && !UseChance.Equals(other.UseChance))) return false;
      if (hasCooldown != other.hasCooldown || (hasCooldown && !Cooldown.Equals(other.Cooldown))) return false;
      return base.Equals(other);
    }

    /// <summary>
    /// abilityId is always printed, optional floats only when their has-flag is set, and the base
    /// class prints after them.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("subAbilities", subAbilities_, writer);
      PrintField("useChance", hasUseChance, useChance_, writer);
      PrintField("cooldown", hasCooldown, cooldown_, writer);
      base.PrintTo(writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefaultAttackAbility : pb::GeneratedMessageLite<DefaultAttackAbility> {
    #region Static variables

    /// <summary>
    /// Both false and 0F convert to nullable values, so the default instance has projectile speed
    /// present as 0 and multi-projectile present as false. Its damage grades are empty, and its
    /// critical multiplier and projectile are null.
    /// </summary>
    private static readonly DefaultAttackAbility defaultInstance = new DefaultAttackAbility(null, null, null, 0F, false);
    #endregion

    #region Construction
    static DefaultAttackAbility() {
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    /// <summary>
    /// The critical multiplier and projectile are stored as given, possibly null, and a null
    /// critical multiplier reads as absent. The damage grade list is wrapped rather than copied, or
    /// replaced by the empty collection when null.
    /// </summary>
    public DefaultAttackAbility(scg::IList<VariableDamageGroup> _damageGrades, FloatRandom _criticalMultiplier, string _projectile, float? _projectileSpeed, bool? _multiProjectile) {
      damageGrades_ = _damageGrades == null ? pb::ReadOnlyCollectionsCache.Get<VariableDamageGroup>() : new sco::ReadOnlyCollection<VariableDamageGroup>(_damageGrades);
      criticalMultiplier_ = _criticalMultiplier;
      projectile_ = _projectile;
      if (_projectileSpeed.HasValue) {
        projectileSpeed_ = _projectileSpeed.Value;
        hasProjectileSpeed = true;
      }
      if (_multiProjectile.HasValue) {
        multiProjectile_ = _multiProjectile.Value;
        hasMultiProjectile = true;
      }
    }

    /// <summary>
    /// Tags 10, 18 and 26 are fields 1 to 3 length-delimited (damage grades, critical multiplier
    /// message, projectile string). 37 is field 4 as a 32-bit float, and 40 is field 5 as a varint
    /// bool. Tag 0 and end-group handling match AbilityEntry.
    /// </summary>
    public DefaultAttackAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            damageGrades_ = input.ReadMessageArray(tag, Sh.Settings.VariableDamageGroup.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            // Each occurrence of field 2 replaces the stored critical multiplier with the newly
            // read message.
            criticalMultiplier_ = input.ReadMessage(FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            input.ReadString(out projectile_);
            break;
          }
          case 37: {
            hasProjectileSpeed = input.ReadFloat(out projectileSpeed_);
            break;
          }
          case 40: {
            // As with the floats, the has-flag takes ReadBool's result, so a false read from the
            // wire still counts as present.
            hasMultiProjectile = input.ReadBool(out multiProjectile_);
            break;
          }
        }
      }
      if (damageGrades_ == null) {
        damageGrades_ = pb::ReadOnlyCollectionsCache.Get<VariableDamageGroup>();
      }

      input.CheckLastTagZero();
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DefaultAttackAbility(input, extensionRegistry);
    }
    public static DefaultAttackAbility DefaultInstance {
      get { return defaultInstance; }
    }

    public override DefaultAttackAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion

    #region Fields
    private readonly sco::ReadOnlyCollection<VariableDamageGroup> damageGrades_;
    public bool DamageGradesNullOrEmpty {
      get { return damageGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<VariableDamageGroup> DamageGradesList {
      get { return damageGrades_; }
    }

    private readonly FloatRandom criticalMultiplier_;
    /// <summary>
    /// Presence is the non-null reference rather than a separate flag.
    /// </summary>
    public bool HasCriticalMultiplier {
      get { return criticalMultiplier_ != null; }
    }
    public FloatRandom CriticalMultiplier {
      get { return criticalMultiplier_; }
    }

    /// <summary>
    /// Projectile has no has-flag, so there is no way to tell an absent value from one read as
    /// given.
    /// </summary>
    private readonly string projectile_;
    public string Projectile {
      get { return projectile_; }
    }

    private readonly bool hasProjectileSpeed = false;
    private readonly float projectileSpeed_ = 0F;
    public bool HasProjectileSpeed {
      get { return hasProjectileSpeed; }
    }
    public float ProjectileSpeed {
      get { return projectileSpeed_; }
    }

    private readonly bool hasMultiProjectile = false;
    private readonly bool multiProjectile_ = false;
    public bool HasMultiProjectile {
      get { return hasMultiProjectile; }
    }
    public bool MultiProjectile {
      get { return multiProjectile_; }
    }
    #endregion

    /// <summary>
    /// Unlike the other optional fields, Projectile is written with no presence check. No
    /// extensions are written because this class is not extendable.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damageGrades_ != null && damageGrades_.Count > 0) {
        output.WriteMessageArray(1, damageGrades_);
      }
      if (criticalMultiplier_ != null) {
        output.WriteMessage(2, CriticalMultiplier);
      }
      output.WriteString(3, Projectile);
      if (hasProjectileSpeed) {
        output.WriteFloat(4, ProjectileSpeed);
      }
      if (hasMultiProjectile) {
        output.WriteBool(5, MultiProjectile);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo's conditions, including the unconditional projectile string. There is no
    /// extension term.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (damageGrades_ != null) {
        foreach (VariableDamageGroup element in damageGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (criticalMultiplier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, CriticalMultiplier);
      }
      size += pb::CodedOutputStream.ComputeStringSize(3, Projectile);
      if (hasProjectileSpeed) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, ProjectileSpeed);
      }
      if (hasMultiProjectile) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, MultiProjectile);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// object.Equals lets two null critical multipliers compare equal, and the string == operator
    /// compares projectile text by value. Bool and float fields use the same presence-then-value
    /// rule as AbilityEntry.
    /// </summary>
    public override bool Equals(object obj) {
      DefaultAttackAbility other = obj as DefaultAttackAbility;
      if (other == null) return false;
      if (damageGrades_ != other.damageGrades_) {
        if (damageGrades_.Count != other.damageGrades_.Count) return false;
        for (int i = 0; i < damageGrades_.Count; i++) {
          if (!damageGrades_[i].Equals(other.damageGrades_[i])) return false;
        }
      }
      if (!object.Equals(criticalMultiplier_, other.criticalMultiplier_)) return false;
      if (Projectile != other.Projectile) return false;
      if (hasProjectileSpeed != other.hasProjectileSpeed || (hasProjectileSpeed && !ProjectileSpeed.Equals(other.ProjectileSpeed))) return false;
      if (hasMultiProjectile != other.hasMultiProjectile || (hasMultiProjectile && !MultiProjectile.Equals(other.MultiProjectile))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageGrades", damageGrades_, writer);
      // The critical multiplier prints only when non-null, while the projectile prints even when
      // null.
      PrintField("criticalMultiplier", criticalMultiplier_ != null, criticalMultiplier_, writer);
      PrintField("projectile", true, projectile_, writer);
      PrintField("projectileSpeed", hasProjectileSpeed, projectileSpeed_, writer);
      PrintField("multiProjectile", hasMultiProjectile, multiProjectile_, writer);
    }

    /// <summary>
    /// Field number under which this message is carried as an extension of Ability; Ext is the
    /// typed handle pairing Ability with DefaultAttackAbility.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<Ability, DefaultAttackAbility> Ext;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefaultAttackAbilityEntry : pb::GeneratedMessageLite<DefaultAttackAbilityEntry> {
    #region Static variables

    /// <summary>
    /// Passing 1.25F makes the default instance report HasCriticalMultiplier as true with value
    /// 1.25.
    /// </summary>
    private static readonly DefaultAttackAbilityEntry defaultInstance = new DefaultAttackAbilityEntry(null, 1.25F);
    #endregion

    #region Construction
    static DefaultAttackAbilityEntry() {
      global::System.Object.ReferenceEquals(Sh.Settings.Abilities.Descriptor, null);
    }

    /// <summary>
    /// Leaving criticalMultiplier null keeps the has-flag false, but CriticalMultiplier still
    /// returns 1.25 from the field initializer.
    /// </summary>
    public DefaultAttackAbilityEntry(scg::IList<VariableDamage> _damage, float? _criticalMultiplier = null) {
      damage_ = _damage == null ? pb::ReadOnlyCollectionsCache.Get<VariableDamage>() : new sco::ReadOnlyCollection<VariableDamage>(_damage);
      if (_criticalMultiplier.HasValue) {
        criticalMultiplier_ = _criticalMultiplier.Value;
        hasCriticalMultiplier = true;
      }
    }

    /// <summary>
    /// Tag 10 is field 1, a length-delimited VariableDamage, and 21 (2&lt;&lt;3|5) is field 2 as a
    /// 32-bit float.
    /// </summary>
    public DefaultAttackAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            damage_ = input.ReadMessageArray(tag, Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
            break;
          }
          case 21: {
            hasCriticalMultiplier = input.ReadFloat(out criticalMultiplier_);
            break;
          }
        }
      }
      // Gives an entry with no damage on the wire the shared empty collection rather than null.
      if (damage_ == null) {
        damage_ = pb::ReadOnlyCollectionsCache.Get<VariableDamage>();
      }

      input.CheckLastTagZero();
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DefaultAttackAbilityEntry(input, extensionRegistry);
    }
    public static DefaultAttackAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override DefaultAttackAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion

    #region Fields
    private readonly sco::ReadOnlyCollection<VariableDamage> damage_;
    public bool DamageNullOrEmpty {
      get { return damage_.Count == 0; }
    }
    public sco::ReadOnlyCollection<VariableDamage> DamageList {
      get { return damage_; }
    }

    private readonly bool hasCriticalMultiplier = false;
    /// <summary>
    /// The initializer runs before either constructor body, so when field 2 is absent
    /// CriticalMultiplier returns 1.25 while HasCriticalMultiplier stays false. For example,
    /// parsing an empty stream yields 1.25 with no flag.
    /// </summary>
    private readonly float criticalMultiplier_ = 1.25F;
    public bool HasCriticalMultiplier {
      get { return hasCriticalMultiplier; }
    }
    public float CriticalMultiplier {
      get { return criticalMultiplier_; }
    }
    #endregion

    /// <summary>
    /// Writes the damage list only when non-empty and the multiplier only when its flag is set. An
    /// unset multiplier is therefore not written even though the getter reports 1.25.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damage_ != null && damage_.Count > 0) {
        output.WriteMessageArray(1, damage_);
      }
      if (hasCriticalMultiplier) {
        output.WriteFloat(2, CriticalMultiplier);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums only what WriteTo emits; an entry with no damage and no flag has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (damage_ != null) {
        foreach (VariableDamage element in damage_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hasCriticalMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, CriticalMultiplier);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Optional values are compared only when both are flagged present, so two unflagged entries
    /// match whatever their stored multipliers.
    /// </summary>
    public override bool Equals(object obj) {
      DefaultAttackAbilityEntry other = obj as DefaultAttackAbilityEntry;
      if (other == null) return false;
      if (damage_ != other.damage_) {
        if (damage_.Count != other.damage_.Count) return false;
        for (int i = 0; i < damage_.Count; i++) {
          if (!damage_[i].Equals(other.damage_[i])) return false;
        }
      }
      if (hasCriticalMultiplier != other.hasCriticalMultiplier || (hasCriticalMultiplier && !CriticalMultiplier.Equals(other.CriticalMultiplier))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damage", damage_, writer);
      PrintField("criticalMultiplier", hasCriticalMultiplier, criticalMultiplier_, writer);
    }

    /// <summary>
    /// Extension field number 100 on AbilityEntry, with Ext as the typed handle pairing
    /// AbilityEntry with DefaultAttackAbilityEntry.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<AbilityEntry, DefaultAttackAbilityEntry> Ext;
  }

  #endregion

}

#endregion Designer generated code
