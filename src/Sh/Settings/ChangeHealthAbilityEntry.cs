/*
 * Defines a smaller protocol buffers lite message with a list of DamageValueModifier, an optional
 * ValueModifier, an optional float and an optional ValueModifierRange. The Ext slot is typed to
 * extend AbilityEntry. It is built from values or parsed from a coded stream. WriteTo and
 * CalcSerializedSize use field numbers 1, 2, 3 and 5 under matching presence checks, and Equals
 * and PrintTo follow the same checks.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChangeHealthAbilityEntry : pb::GeneratedMessageLite<ChangeHealthAbilityEntry> {
    /// <summary>
    /// The default entry reports HasHealthRestriction as false with value 0 and does not
    /// write field 3. Its damage list is empty, and heal and the bonus are null.
    /// </summary>
    private static readonly ChangeHealthAbilityEntry defaultInstance = new ChangeHealthAbilityEntry(null, null, null, null);

    public static ChangeHealthAbilityEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChangeHealthAbilityEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// A null _damage becomes the cached empty collection, and any other list is wrapped in a
    /// ReadOnlyCollection rather than copied. _heal and the bonus are stored as given, and their
    /// presence means non-null.
    /// </summary>
    public ChangeHealthAbilityEntry(scg::IList<global::Sh.Settings.DamageValueModifier> _damage, global::Sh.Settings.ValueModifier _heal, float? _healthRestriction, global::Sh.Settings.ValueModifierRange _targetHealthDependedDamageBonus) {
      damage_ = _damage == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>() : new sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier>(_damage);
      heal_ = _heal;
      // A non-null value, even 0f, sets the flag, so field 3 is written. Null leaves the flag
      // false and the value 0.
      if (_healthRestriction != null) {
        healthRestriction_ = _healthRestriction.Value;
        hasHealthRestriction = true;
      }
      targetHealthDependedDamageBonus_ = _targetHealthDependedDamageBonus;
    }

    /// <summary>
    /// Reads tagged fields until the stream ends. Tag 0 is rejected, an end-group tag stops early,
    /// and tags that match no case go to ParseUnknownField.
    /// </summary>
    public ChangeHealthAbilityEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            damage_ = input.ReadMessageArray<global::Sh.Settings.DamageValueModifier>(tag, global::Sh.Settings.DamageValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            heal_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          // 29 = (3 << 3) | 5: field 3 as a fixed 32-bit float. ReadFloat's result becomes the
          // presence flag.
          case 29: {
            hasHealthRestriction = input.ReadFloat(out healthRestriction_);
            break;
          }
          // 42 = (5 << 3) | 2: field 5 as a length-delimited ValueModifierRange. No case reads
          // field 4.
          case 42: {
            targetHealthDependedDamageBonus_ = input.ReadMessage<global::Sh.Settings.ValueModifierRange>(global::Sh.Settings.ValueModifierRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Replaces a damage list that never appeared in the input, so DamageCount and
      // DamageNullOrEmpty can read Count without a null check.
      if (damage_ == null) {
        damage_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageValueModifier>();
      }
      input.CheckLastTagZero();
    }

    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry, global::Sh.Settings.ChangeHealthAbilityEntry> Ext;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChangeHealthAbilityEntry(input, extensionRegistry);
    }
    
    /// <summary>
    /// Reading Abilities.Descriptor runs that class's static initialization before this type is
    /// first used.
    /// </summary>
    static ChangeHealthAbilityEntry() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    
    /// <summary>
    /// Equivalent to DamageCount == 0, because damage_ is never left null by either constructor.
    /// </summary>
    public bool DamageNullOrEmpty {
      get { return damage_.Count == 0; }
    }
    private sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> damage_;
    public sco::ReadOnlyCollection<global::Sh.Settings.DamageValueModifier> DamageList {
      get { return damage_; }
    }
    public int DamageCount {
      get { return damage_.Count; }
    }
    
    public bool HasHeal {
      get { return heal_ != null; }
    }
    private readonly global::Sh.Settings.ValueModifier heal_;
    public global::Sh.Settings.ValueModifier Heal {
      get { return heal_; }
    }
    
    public bool HasHealthRestriction {
      get { return hasHealthRestriction; }
    }
    private readonly bool hasHealthRestriction;
    private readonly float healthRestriction_;
    public float HealthRestriction {
      get { return healthRestriction_; }
    }
    
    public bool HasTargetHealthDependedDamageBonus {
      get { return targetHealthDependedDamageBonus_ != null; }
    }
    private readonly global::Sh.Settings.ValueModifierRange targetHealthDependedDamageBonus_;
    public global::Sh.Settings.ValueModifierRange TargetHealthDependedDamageBonus {
      get { return targetHealthDependedDamageBonus_; }
    }
    
    /// <summary>
    /// Emits fields 1, 2, 3 and 5 in that order, skipping an empty damage list, a null heal or
    /// bonus, and an unset health restriction.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (damage_ != null && damage_.Count > 0) {
        output.WriteMessageArray(1, damage_);
      }
      if (heal_ != null) {
        output.WriteMessage(2, heal_);
      }
      if (hasHealthRestriction) {
        output.WriteFloat(3, healthRestriction_);
      }
      if (targetHealthDependedDamageBonus_ != null) {
        output.WriteMessage(5, targetHealthDependedDamageBonus_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo's checks. For example, a message holding only a health restriction sizes to
    /// 5 bytes: 1 tag byte for field 3 plus 4 bytes of float.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (damage_ != null) {
        foreach (global::Sh.Settings.DamageValueModifier element in damage_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (heal_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, heal_);
      }
      if (hasHealthRestriction) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, healthRestriction_);
      }
      if (targetHealthDependedDamageBonus_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, targetHealthDependedDamageBonus_);
      }
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, so hash-based lookups separate entries only through Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Damage lists that are the same instance skip the element walk. Otherwise the lengths must
    /// match and elements are compared in order. The health restriction is compared only when both
    /// presence flags are set, and float.Equals treats NaN as equal to NaN.
    /// </summary>
    public override bool Equals(object obj) {
      ChangeHealthAbilityEntry other = obj as ChangeHealthAbilityEntry;
      if (other == null)
        return false;
      if (damage_ != other.damage_) {
        if (damage_.Count != other.damage_.Count) return false;
        for (int ix = 0; ix < damage_.Count; ix++) {
          if (!damage_[ix].Equals(other.damage_[ix])) return false;
        }
      }
      if (heal_ == null ? other.heal_ != null : !heal_.Equals(other.heal_)) return false;
      if (hasHealthRestriction != other.hasHealthRestriction || (hasHealthRestriction && !healthRestriction_.Equals(other.healthRestriction_))) return false;
      if (targetHealthDependedDamageBonus_ == null ? other.targetHealthDependedDamageBonus_ != null : !targetHealthDependedDamageBonus_.Equals(other.targetHealthDependedDamageBonus_)) return false;
      return true;
    }

    /// <summary>
    /// Passes a presence condition for each optional field so that PrintField can omit the ones
    /// that are unset.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damage", damage_, writer);
      PrintField("heal", heal_ != null, heal_, writer);
      PrintField("healthRestriction", hasHealthRestriction, healthRestriction_, writer);
      PrintField("targetHealthDependedDamageBonus", targetHealthDependedDamageBonus_ != null, targetHealthDependedDamageBonus_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
