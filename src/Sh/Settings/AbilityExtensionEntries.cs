/*
 * Defines two immutable protocol buffer lite messages that hold ability settings and attach to
 * other messages as extensions: BuffAbilityEntry extends AbilityEntry at field 102, and
 * ReviveAbility extends Ability at field 103. Each type is built either from explicit constructor
 * arguments or by reading tags from an ICodedInputStream, and all of its fields are readonly after
 * that. WriteTo emits fields in ascending field number order. CalcSerializedSize adds up the same
 * fields with the same presence checks, so the counted size matches the bytes written. Equals
 * compares field by field, and PrintTo hands every field with its presence to the base class
 * PrintField.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Optional float fields pair a value with a has flag, and message fields count as present when
  /// they are non-null. Both the value constructor and the end of the parse loop replace a missing
  /// stat modifier list with the cached empty collection. Field numbers skip 3, 5, 7, 11 and 13,
  /// and the parse switch has cases only for the numbers declared here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuffAbilityEntry : pb::GeneratedMessageLite<BuffAbilityEntry> {
    /// <summary>
    /// Passing null to the float? parameters leaves every float field absent, like the list and
    /// the message fields.
    /// </summary>
    private static readonly BuffAbilityEntry defaultInstance = new BuffAbilityEntry(null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        null);
    
    /// <summary>
    /// Touching Abilities.Descriptor forces the runtime to run that type's static initialization
    /// before this class is used; the comparison result itself is discarded.
    /// </summary>
    static BuffAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// This is the field number under which the message is stored as an extension of AbilityEntry.
    /// Ext has no initializer in this class, so it reads null until something assigns it.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.BuffAbilityEntry> Ext;
    
    /// <summary>
    /// Builds a fresh instance by delegating to the stream-reading constructor, so parsing never
    /// changes an existing message.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuffAbilityEntry(input, extensionRegistry);
    }
    
    public static BuffAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuffAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.StatValueModifier> statsModifiers_;
    /// <summary>
    /// Only Count is checked, because both constructors leave the list set, using the cached empty
    /// collection when nothing was supplied or read.
    /// </summary>
    public bool StatsModifiersNullOrEmpty {
      get { return statsModifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.StatValueModifier> StatsModifiersList {
      get { return statsModifiers_; }
    }
    public int StatsModifiersCount {
      get { return statsModifiers_.Count; }
    }
    
    public const int StatsModifiersFieldNumber = 1;
    
    /// <summary>
    /// The has flag, not the float value, records presence. A stored 0.0 with the flag set is
    /// therefore different from an absent field, which also reads as 0.
    /// </summary>
    private readonly bool hasDamageMultiplier;
    private readonly float damageMultiplier_;
    public bool HasDamageMultiplier {
      get { return hasDamageMultiplier; }
    }
    public float DamageMultiplier {
      get { return damageMultiplier_; }
    }
    
    public const int DamageMultiplierFieldNumber = 2;
    
    private readonly bool hasCooldownMultiplier;
    private readonly float cooldownMultiplier_;
    public bool HasCooldownMultiplier {
      get { return hasCooldownMultiplier; }
    }
    public float CooldownMultiplier {
      get { return cooldownMultiplier_; }
    }
    
    public const int CooldownMultiplierFieldNumber = 4;
    
    private readonly bool hasChangeHealthMultiplier;
    private readonly float changeHealthMultiplier_;
    public bool HasChangeHealthMultiplier {
      get { return hasChangeHealthMultiplier; }
    }
    public float ChangeHealthMultiplier {
      get { return changeHealthMultiplier_; }
    }
    
    public const int ChangeHealthMultiplierFieldNumber = 6;
    
    private readonly global::Sh.Settings.HuntersMarkDamageModifiers huntersMark_;
    public bool HasHuntersMark {
      get { return huntersMark_ != null; }
    }
    public global::Sh.Settings.HuntersMarkDamageModifiers HuntersMark {
      get { return huntersMark_; }
    }
    
    public const int HuntersMarkFieldNumber = 8;
    
    private readonly global::Sh.Settings.ValueModifierRange targetHealthDependedDamageBonus_;
    public bool HasTargetHealthDependedDamageBonus {
      get { return targetHealthDependedDamageBonus_ != null; }
    }
    public global::Sh.Settings.ValueModifierRange TargetHealthDependedDamageBonus {
      get { return targetHealthDependedDamageBonus_; }
    }
    
    public const int TargetHealthDependedDamageBonusFieldNumber = 9;
    
    private readonly bool hasAttackCooldownMultiplier;
    private readonly float attackCooldownMultiplier_;
    public bool HasAttackCooldownMultiplier {
      get { return hasAttackCooldownMultiplier; }
    }
    public float AttackCooldownMultiplier {
      get { return attackCooldownMultiplier_; }
    }
    
    public const int AttackCooldownMultiplierFieldNumber = 10;
    
    private readonly bool hasCritMultiplierBonus;
    private readonly float critMultiplierBonus_;
    public bool HasCritMultiplierBonus {
      get { return hasCritMultiplierBonus; }
    }
    public float CritMultiplierBonus {
      get { return critMultiplierBonus_; }
    }
    
    public const int CritMultiplierBonusFieldNumber = 12;
    
    private readonly global::Sh.Settings.ValueModifier damageModifier_;
    public bool HasDamageModifier {
      get { return damageModifier_ != null; }
    }
    public global::Sh.Settings.ValueModifier DamageModifier {
      get { return damageModifier_; }
    }
    
    public const int DamageModifierFieldNumber = 14;
    
    private readonly bool hasBuffDuration;
    private readonly float buffDuration_;
    public bool HasBuffDuration {
      get { return hasBuffDuration; }
    }
    public float BuffDuration {
      get { return buffDuration_; }
    }
    
    public const int BuffDurationFieldNumber = 15;
    
    /// <summary>
    /// Each nullable float sets its has flag only when it carries a value, and message arguments
    /// are stored as given, with null meaning absent. A non-null list is wrapped in a
    /// ReadOnlyCollection, which is a view and not a copy, so later changes to the caller's list
    /// show through this message.
    /// </summary>
    public BuffAbilityEntry(scg::IList<global::Sh.Settings.StatValueModifier> _statsModifiers, float? _damageMultiplier, float? _cooldownMultiplier, float? _changeHealthMultiplier, global::Sh.Settings.HuntersMarkDamageModifiers _huntersMark, global::Sh.Settings.ValueModifierRange _targetHealthDependedDamageBonus, float? _attackCooldownMultiplier, float? _critMultiplierBonus, global::Sh.Settings.ValueModifier _damageModifier, float? _buffDuration) {
      statsModifiers_ = _statsModifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.StatValueModifier>(_statsModifiers);
      if (_damageMultiplier != null) {
        hasDamageMultiplier = true;
        damageMultiplier_ = _damageMultiplier.Value;
      }
      if (_cooldownMultiplier != null) {
        hasCooldownMultiplier = true;
        cooldownMultiplier_ = _cooldownMultiplier.Value;
      }
      if (_changeHealthMultiplier != null) {
        hasChangeHealthMultiplier = true;
        changeHealthMultiplier_ = _changeHealthMultiplier.Value;
      }
      huntersMark_ = _huntersMark;
      targetHealthDependedDamageBonus_ = _targetHealthDependedDamageBonus;
      if (_attackCooldownMultiplier != null) {
        hasAttackCooldownMultiplier = true;
        attackCooldownMultiplier_ = _attackCooldownMultiplier.Value;
      }
      if (_critMultiplierBonus != null) {
        hasCritMultiplierBonus = true;
        critMultiplierBonus_ = _critMultiplierBonus.Value;
      }
      damageModifier_ = _damageModifier;
      if (_buffDuration != null) {
        hasBuffDuration = true;
        buffDuration_ = _buffDuration.Value;
      }
    }
    
    /// <summary>
    /// Reads tags until the stream reports none left. Each tag is the field number shifted left
    /// three bits, combined with the wire type. Field 2 as a 32-bit float gives 2*8+5 = 21, and
    /// field 8 as a length-delimited message gives 8*8+2 = 66.
    /// </summary>
    public BuffAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid on the wire, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group. The constructor returns at
            // once and skips the empty-list fallback after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag whose field number or wire type matches no case goes to ParseUnknownField
            // with the extension registry instead of failing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1, length-delimited. The tag is passed to the array reader, and the
          // assignment replaces any list read earlier in the loop.
          case 10: {
            statsModifiers_ = input.ReadMessageArray<global::Sh.Settings.StatValueModifier>(tag, global::Sh.Settings.StatValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          // The bool that ReadFloat returns becomes the has flag, so the field is present only
          // when a value was actually read.
          case 21: {
            hasDamageMultiplier = input.ReadFloat(out damageMultiplier_);
            break;
          }
          case 37: {
            hasCooldownMultiplier = input.ReadFloat(out cooldownMultiplier_);
            break;
          }
          case 53: {
            hasChangeHealthMultiplier = input.ReadFloat(out changeHealthMultiplier_);
            break;
          }
          case 66: {
            huntersMark_ = input.ReadMessage<global::Sh.Settings.HuntersMarkDamageModifiers>(global::Sh.Settings.HuntersMarkDamageModifiers.DefaultInstance, extensionRegistry);
            break;
          }
          case 74: {
            targetHealthDependedDamageBonus_ = input.ReadMessage<global::Sh.Settings.ValueModifierRange>(global::Sh.Settings.ValueModifierRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 85: {
            hasAttackCooldownMultiplier = input.ReadFloat(out attackCooldownMultiplier_);
            break;
          }
          case 101: {
            hasCritMultiplierBonus = input.ReadFloat(out critMultiplierBonus_);
            break;
          }
          case 114: {
            damageModifier_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 125: {
            hasBuffDuration = input.ReadFloat(out buffDuration_);
            break;
          }
        }
      }
      
      // If field 1 never appeared, the list falls back to the shared cached empty collection, so
      // the list properties and Equals do not meet null.
      if (statsModifiers_ == null) {
        statsModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatValueModifier>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Absent fields are skipped. An empty stat list writes nothing, so it reads back as the cached
    /// empty collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (statsModifiers_ != null && statsModifiers_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.StatValueModifier>(1, statsModifiers_);
      }
      if (hasDamageMultiplier) {
        output.WriteFloat(2, damageMultiplier_);
      }
      if (hasCooldownMultiplier) {
        output.WriteFloat(4, cooldownMultiplier_);
      }
      if (hasChangeHealthMultiplier) {
        output.WriteFloat(6, changeHealthMultiplier_);
      }
      if (huntersMark_ != null) {
        output.WriteMessage(8, huntersMark_);
      }
      if (targetHealthDependedDamageBonus_ != null) {
        output.WriteMessage(9, targetHealthDependedDamageBonus_);
      }
      if (hasAttackCooldownMultiplier) {
        output.WriteFloat(10, attackCooldownMultiplier_);
      }
      if (hasCritMultiplierBonus) {
        output.WriteFloat(12, critMultiplierBonus_);
      }
      if (damageModifier_ != null) {
        output.WriteMessage(14, damageModifier_);
      }
      if (hasBuffDuration) {
        output.WriteFloat(15, buffDuration_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Uses the same fields and presence checks as WriteTo. A float field costs one tag byte plus
    /// four fixed bytes while its number is below 16, so a message with only damageMultiplier and
    /// buffDuration set measures 5 + 5 = 10 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (statsModifiers_ != null) {
        foreach (global::Sh.Settings.StatValueModifier element in statsModifiers_) {
          // Each list element is sized separately as a field 1 message, so the total grows with
          // every element in the list.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hasDamageMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, damageMultiplier_);
      }
      if (hasCooldownMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, cooldownMultiplier_);
      }
      if (hasChangeHealthMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, changeHealthMultiplier_);
      }
      if (huntersMark_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, huntersMark_);
      }
      if (targetHealthDependedDamageBonus_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, targetHealthDependedDamageBonus_);
      }
      if (hasAttackCooldownMultiplier) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, attackCooldownMultiplier_);
      }
      if (hasCritMultiplierBonus) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, critMultiplierBonus_);
      }
      if (damageModifier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, damageModifier_);
      }
      if (hasBuffDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, buffDuration_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0. This stays consistent with Equals, because equal messages always
    /// share a hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      BuffAbilityEntry other = obj as BuffAbilityEntry;
      if (other == null) return false;
      
      // When both sides share the cached empty collection, the reference check skips the loop.
      // Otherwise the counts must match and elements are compared pairwise in order, so the same
      // modifiers in a different order make the messages unequal.
      if(statsModifiers_ != other.statsModifiers_) {
        if(statsModifiers_.Count != other.statsModifiers_.Count) return false;
        for(int ix=0; ix < statsModifiers_.Count; ix++)
          if(!statsModifiers_[ix].Equals(other.statsModifiers_[ix])) return false;
      }
      // A float field matches only when both has flags agree and, if the field is present,
      // float.Equals also agrees. For example, 1.5 against an absent field fails on the flags
      // alone.
      if(hasDamageMultiplier != other.hasDamageMultiplier || (hasDamageMultiplier && !damageMultiplier_.Equals(other.damageMultiplier_))) return false;
      if(hasCooldownMultiplier != other.hasCooldownMultiplier || (hasCooldownMultiplier && !cooldownMultiplier_.Equals(other.cooldownMultiplier_))) return false;
      if(hasChangeHealthMultiplier != other.hasChangeHealthMultiplier || (hasChangeHealthMultiplier && !changeHealthMultiplier_.Equals(other.changeHealthMultiplier_))) return false;
      // Message fields match when both references are the same, which includes both being null, or
      // when this side is non-null and Equals the other. A null here against a value on the other
      // side is unequal.
      if(huntersMark_ != other.huntersMark_ && (huntersMark_ == null || !huntersMark_.Equals(other.huntersMark_))) return false;
      if(targetHealthDependedDamageBonus_ != other.targetHealthDependedDamageBonus_ && (targetHealthDependedDamageBonus_ == null || !targetHealthDependedDamageBonus_.Equals(other.targetHealthDependedDamageBonus_))) return false;
      if(hasAttackCooldownMultiplier != other.hasAttackCooldownMultiplier || (hasAttackCooldownMultiplier && !attackCooldownMultiplier_.Equals(other.attackCooldownMultiplier_))) return false;
      if(hasCritMultiplierBonus != other.hasCritMultiplierBonus || (hasCritMultiplierBonus && !critMultiplierBonus_.Equals(other.critMultiplierBonus_))) return false;
      if(damageModifier_ != other.damageModifier_ && (damageModifier_ == null || !damageModifier_.Equals(other.damageModifier_))) return false;
      if(hasBuffDuration != other.hasBuffDuration || (hasBuffDuration && !buffDuration_.Equals(other.buffDuration_))) return false;
      return true;
    }
    
    /// <summary>
    /// Each field's presence, taken from its has flag or a null check, goes to PrintField together
    /// with its value.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("statsModifiers", statsModifiers_, writer);
      PrintField("damageMultiplier", hasDamageMultiplier, damageMultiplier_, writer);
      PrintField("cooldownMultiplier", hasCooldownMultiplier, cooldownMultiplier_, writer);
      PrintField("changeHealthMultiplier", hasChangeHealthMultiplier, changeHealthMultiplier_, writer);
      PrintField("huntersMark", huntersMark_ != null, huntersMark_, writer);
      PrintField("targetHealthDependedDamageBonus", targetHealthDependedDamageBonus_ != null, targetHealthDependedDamageBonus_, writer);
      PrintField("attackCooldownMultiplier", hasAttackCooldownMultiplier, attackCooldownMultiplier_, writer);
      PrintField("critMultiplierBonus", hasCritMultiplierBonus, critMultiplierBonus_, writer);
      PrintField("damageModifier", damageModifier_ != null, damageModifier_, writer);
      PrintField("buffDuration", hasBuffDuration, buffDuration_, writer);
    }
    
  }
  
  /// <summary>
  /// Unlike BuffAbilityEntry, the duration and prefab fields have no has flags. They are written,
  /// sized and printed every time, and a parsed message cannot tell a missing duration from 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReviveAbility : pb::GeneratedMessageLite<ReviveAbility> {
    /// <summary>
    /// The default instance has an empty grade list, a duration of 0 and a null prefab string.
    /// </summary>
    private static readonly ReviveAbility defaultInstance = new ReviveAbility(0, null, null);
    
    static ReviveAbility() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// This extends Ability, not AbilityEntry as BuffAbilityEntry does. Ext has no initializer here
    /// and reads null until assigned.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.ReviveAbility> Ext;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ReviveAbility(input, extensionRegistry);
    }
    
    public static ReviveAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ReviveAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> reviveHealthGrades_;
    public bool ReviveHealthGradesNullOrEmpty {
      get { return reviveHealthGrades_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier> ReviveHealthGradesList {
      get { return reviveHealthGrades_; }
    }
    
    public const int ReviveHealthGradesFieldNumber = 1;
    
    private readonly float reviveDuration_;
    public float ReviveDuration {
      get { return reviveDuration_; }
    }
    
    public const int ReviveDurationFieldNumber = 2;
    
    private readonly string targetEffectPrefab_;
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }
    
    public const int TargetEffectPrefabFieldNumber = 3;
    
    private ReviveAbility() {
      reviveHealthGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
    }
    
    /// <summary>
    /// Parameter order differs from field order: the duration (field 2) comes before the grade list
    /// (field 1). A null list becomes the cached empty collection, and a non-null one is wrapped,
    /// not copied.
    /// </summary>
    public ReviveAbility(float _reviveDuration, scg::IList<global::Sh.Settings.ValueModifier> _reviveHealthGrades, string _targetEffectPrefab) {
      reviveHealthGrades_ = _reviveHealthGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.ValueModifier>(_reviveHealthGrades);
      reviveDuration_ = _reviveDuration;
      targetEffectPrefab_ = _targetEffectPrefab;
    }
    
    /// <summary>
    /// Uses the same tag loop as BuffAbilityEntry. Tag 26 is field 3, length-delimited (3*8+2), and
    /// carries the prefab string.
    /// </summary>
    public ReviveAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            reviveHealthGrades_ = input.ReadMessageArray<global::Sh.Settings.ValueModifier>(tag, global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          // The bool from ReadFloat is dropped because this field has no presence flag. If the tag
          // never appears, the duration stays 0.
          case 21: {
            input.ReadFloat(out reviveDuration_);
            break;
          }
          case 26: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      
      // Applies the same empty-list fallback as BuffAbilityEntry when field 1 was absent from the
      // input.
      if (reviveHealthGrades_ == null) {
        reviveHealthGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueModifier>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Only the grade list is conditional. Fields 2 and 3 are written every time, so even a
    /// duration of 0 produces a five-byte field.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (reviveHealthGrades_ != null && reviveHealthGrades_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ValueModifier>(1, reviveHealthGrades_);
      }
      output.WriteFloat(2, reviveDuration_);
      output.WriteString(3, targetEffectPrefab_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (reviveHealthGrades_ != null) {
        foreach (global::Sh.Settings.ValueModifier element in reviveHealthGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      // These two fields are sized every time, to match WriteTo. The float always adds five bytes,
      // and the string adds its tag, a length prefix and its UTF-8 bytes.
      size += pb::CodedOutputStream.ComputeFloatSize(2, reviveDuration_);
      size += pb::CodedOutputStream.ComputeStringSize(3, targetEffectPrefab_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ReviveAbility other = obj as ReviveAbility;
      if (other == null) return false;
      
      if(reviveHealthGrades_ != other.reviveHealthGrades_) {
        if(reviveHealthGrades_.Count != other.reviveHealthGrades_.Count) return false;
        for(int ix=0; ix < reviveHealthGrades_.Count; ix++)
          if(!reviveHealthGrades_[ix].Equals(other.reviveHealthGrades_[ix])) return false;
      }
      // The duration uses the float != operator, and the prefab uses C# string equality, which
      // compares characters, so two equal prefab names match even as separate string objects.
      if(reviveDuration_ != other.reviveDuration_) return false;
      if(targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reviveHealthGrades", reviveHealthGrades_, writer);
      // Passes true as presence for both scalar fields, matching their lack of has flags.
      PrintField("reviveDuration", true, reviveDuration_, writer);
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
    
  }
  
  #endregion
  
}

#endregion Designer generated code
