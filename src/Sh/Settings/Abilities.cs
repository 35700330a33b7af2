/*
 * Defines an immutable protocol buffer message that holds an ordered list of VariableDamage
 * records in field 1. It also defines a static class that builds and registers the extensions
 * attaching ability-specific messages to Ability and AbilityEntry. A VariableDamageGroup is built
 * either from a caller's list or by reading tags from a coded input stream, and after that it only
 * exposes the list, its wire size, its written form, equality and a printed form. Its static
 * constructor reads Abilities.Descriptor, which forces the Abilities static constructor to run and
 * set every Ext field first. Callers that parse Ability or AbilityEntry data pass a registry
 * filled by RegisterAllExtensions, so that extension numbers 100 to 124 can be matched to their
 * message types.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Immutable message wrapping a read-only list of VariableDamage entries, serialized as repeated
  /// field number 1. No member reassigns damage_ after a constructor returns, so an instance can be
  /// shared between readers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VariableDamageGroup : pb::GeneratedMessageLite<VariableDamageGroup> {
    #region Static Variables
    /// <summary>
    /// Shared empty instance built through the list constructor with null, so its list is the
    /// cached empty collection rather than null. DefaultInstance and DefaultInstanceForType both
    /// return this same object.
    /// </summary>
    private static readonly VariableDamageGroup defaultInstance = new VariableDamageGroup(null);
    #endregion
    #region Constructors
    /// <summary>
    /// Builds a message from an in-memory list. The list is wrapped, not copied, because
    /// ReadOnlyCollection keeps a reference to _damage. Later changes the caller makes to that list
    /// therefore show through DamageList, WriteTo, SerializedSize and Equals.
    /// </summary>
    public VariableDamageGroup(scg::IList<VariableDamage> _damage) {
      // A null argument gives the shared cached empty collection, so Count and iteration work
      // without a null check on damage_.
      damage_ = _damage == null ? pb::ReadOnlyCollectionsCache.Get<VariableDamage>() : new pbc::ReadOnlyCollection<VariableDamage>(_damage);
    }

    /// <summary>
    /// Factory the library calls when it holds an existing instance, such as the default one, and
    /// needs a new message read from a stream. It defers to the parsing constructor below and
    /// passes the same registry through.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new VariableDamageGroup(input, extensionRegistry);
    }

    /// <summary>
    /// Always returns the single static instance, so reference comparisons against it are stable
    /// for the process lifetime.
    /// </summary>
    public static VariableDamageGroup DefaultInstance {
      get { return defaultInstance; }
    }
    public override VariableDamageGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }


    /// <summary>
    /// Type initializer for this message, run by the runtime before the first use of the type.
    /// </summary>
    static VariableDamageGroup() {
      // Reading the static field is what matters; the comparison result is thrown away. Touching
      // Abilities.Descriptor makes the runtime run the Abilities static constructor, because that
      // class declares one explicitly, so all extension objects exist before this message type is
      // used.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    #endregion
    
    #region Properties
    /// <summary>
    /// Holds the repeated field. It is set once in one of the constructors and handed out unchanged
    /// by DamageList.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<VariableDamage> damage_;
    /// <summary>
    /// True when the list has no elements. Despite the name it reads Count directly, so it relies
    /// on the constructors having replaced a null list with the empty collection.
    /// </summary>
    public bool DamageNullOrEmpty {
      get { return damage_.Count == 0; }
    }

    /// <summary>
    /// Returns the stored read-only collection itself, in the order the entries were given or read.
    /// Callers cannot add or remove entries through it.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.VariableDamage> DamageList {
      get { return damage_; }
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// Writes the list as field 1, each element as its own length-delimited record tagged 10.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes no bytes at all, which matches CalcSerializedSize returning 0 for the
      // same case.
      if ((damage_ != null) && (damage_.Count > 0)) {
        output.WriteMessageArray(1, damage_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read rather than cached, so each access walks all elements and their
    /// nested sizes again.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the encoded size of every element written as field 1. Each term from ComputeMessageSize
    /// covers one tag byte, the varint length prefix and the element body. For example, an element
    /// whose body is 5 bytes costs 1 + 1 + 5 = 7, so two such elements give 14. A body of 128 bytes
    /// or more needs a two-byte length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if ((damage_ != null)) {
        foreach (VariableDamage element in damage_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    #endregion
    
    #region Constructors
    /// <summary>
    /// Parsing constructor that reads tags until the stream reports none left or an end-group tag
    /// closes this message. Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2 = 10), the only
    /// field this message knows. Any other nonzero tag is handed to ParseUnknownField together with
    /// the registry.
    /// </summary>
    public VariableDamageGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      uint tag;
      // ReadTag returns false at the end of the input or at the end of the current length-limited
      // region, which ends the loop normally.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag cannot come from a valid field number, so it is rejected as malformed input
          // instead of being skipped.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // When this message is read as a group, its end-group tag ends the message here and
            // returns early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields other than 1, including any extension data, go through the base class with
            // the registry passed in by the caller.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Each occurrence of tag 10 assigns the result of ReadMessageArray to damage_, replacing
          // whatever that field held before.
          case 10: {
            // VariableDamage.DefaultInstance serves as the prototype from which each element is
            // built.
            damage_ = input.ReadMessageArray<VariableDamage>(tag, global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If no tag 10 was seen, the field is still null at this point. The shared empty collection
      // is stored so that DamageNullOrEmpty, CalcSerializedSize and Equals see Count 0.
      if(damage_ == null) damage_ = pb::ReadOnlyCollectionsCache.Get<VariableDamage>();
      input.CheckLastTagZero();
    }
    #endregion
    
    #region Overrided Methods
    /// <summary>
    /// Every instance hashes to 0. That agrees with Equals, since equal messages always share the
    /// hash, but all instances land in the same bucket of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Two messages are equal when their lists hold the same number of entries and each pair at the
    /// same index is equal by VariableDamage.Equals. Order counts, so [a, b] and [b, a] differ. A
    /// null argument or an object of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      VariableDamageGroup other = obj as VariableDamageGroup;
      if (other == null) return false;
      // When both messages share one collection object, the element comparison is skipped. One
      // example is two messages built with null, which share the cached empty collection.
      if (damage_ != other.damage_) {
        // A length mismatch decides inequality before any element is compared, e.g. 2 entries
        // against 3 returns false at once.
        if(damage_.Count != other.damage_.Count) return false;
        for(int ix=0; ix < damage_.Count; ix++)
          if(!damage_[ix].Equals(other.damage_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Writes the list under the name "damage" through the base class's PrintField, which decides
    /// the exact text layout.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damage", damage_, writer);
    }
    #endregion
    
  }
  
  #endregion
  /// <summary>
  /// Holds the extension objects for the ability messages and fills each type's static Ext field
  /// when the class is first touched. Each ability message extends Ability, and most also have an
  /// Entry message extending AbilityEntry under the same number. Because the two containing
  /// messages differ, the shared numbers do not collide. EmptyAbility, StopEffectsAbility and
  /// SubabilityWavesAbility have no Entry counterpart here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Abilities {
    #region Extensions
      /// <summary>
      /// Stays null. Its role in the code shown is to be a static member that other types read in
      /// order to trigger this class's static constructor.
      /// </summary>
      internal static readonly object Descriptor;
      /// <summary>
      /// Runs once, before the first access to any static member of this class, including
      /// RegisterAllExtensions, so every Ext field is in place before the registry reads them. Each
      /// block builds one extension from several parts: its full name, the default instance of the
      /// message it extends, the default instance of its own message type, its field number and the
      /// Message field type.
      /// </summary>
      static Abilities() {
        Descriptor = null;
        {
          // Number 100 appears twice: here on Ability and in the next block on AbilityEntry. The
          // same pairing repeats for each number below.
          DefaultAttackAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.DefaultAttackAbility>("Sh.Settings.DefaultAttackAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.DefaultAttackAbility, global::Sh.Settings.DefaultAttackAbility.DefaultInstance, null, 100, pbd::FieldType.Message);
        }
        {
          DefaultAttackAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.DefaultAttackAbilityEntry>("Sh.Settings.DefaultAttackAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.DefaultAttackAbilityEntry, global::Sh.Settings.DefaultAttackAbilityEntry.DefaultInstance, null, 100, pbd::FieldType.Message);
        }
        {
          // Each following pair takes the next number, so ChangeHealth uses 101 on both Ability
          // and AbilityEntry.
          ChangeHealthAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ChangeHealthAbility>("Sh.Settings.ChangeHealthAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ChangeHealthAbility, global::Sh.Settings.ChangeHealthAbility.DefaultInstance, null, 101, pbd::FieldType.Message);
        }
        {
          ChangeHealthAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ChangeHealthAbilityEntry>("Sh.Settings.ChangeHealthAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ChangeHealthAbilityEntry, global::Sh.Settings.ChangeHealthAbilityEntry.DefaultInstance, null, 101, pbd::FieldType.Message);
        }
        {
          BuffAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.BuffAbility>("Sh.Settings.BuffAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.BuffAbility, global::Sh.Settings.BuffAbility.DefaultInstance, null, 102, pbd::FieldType.Message);
        }
        {
          BuffAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.BuffAbilityEntry>("Sh.Settings.BuffAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.BuffAbilityEntry, global::Sh.Settings.BuffAbilityEntry.DefaultInstance, null, 102, pbd::FieldType.Message);
        }
        {
          ReviveAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ReviveAbility>("Sh.Settings.ReviveAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ReviveAbility, global::Sh.Settings.ReviveAbility.DefaultInstance, null, 103, pbd::FieldType.Message);
        }
        {
          ReviveAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ReviveAbilityEntry>("Sh.Settings.ReviveAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ReviveAbilityEntry, global::Sh.Settings.ReviveAbilityEntry.DefaultInstance, null, 103, pbd::FieldType.Message);
        }
        {
          DisableAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.DisableAbility>("Sh.Settings.DisableAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.DisableAbility, global::Sh.Settings.DisableAbility.DefaultInstance, null, 104, pbd::FieldType.Message);
        }
        {
          DisableAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.DisableAbilityEntry>("Sh.Settings.DisableAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.DisableAbilityEntry, global::Sh.Settings.DisableAbilityEntry.DefaultInstance, null, 104, pbd::FieldType.Message);
        }
        {
          SummonAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.SummonAbility>("Sh.Settings.SummonAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.SummonAbility, global::Sh.Settings.SummonAbility.DefaultInstance, null, 105, pbd::FieldType.Message);
        }
        {
          SummonAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.SummonAbilityEntry>("Sh.Settings.SummonAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.SummonAbilityEntry, global::Sh.Settings.SummonAbilityEntry.DefaultInstance, null, 105, pbd::FieldType.Message);
        }
        {
          ShieldAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ShieldAbility>("Sh.Settings.ShieldAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ShieldAbility, global::Sh.Settings.ShieldAbility.DefaultInstance, null, 106, pbd::FieldType.Message);
        }
        {
          ShieldAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ShieldAbilityEntry>("Sh.Settings.ShieldAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ShieldAbilityEntry, global::Sh.Settings.ShieldAbilityEntry.DefaultInstance, null, 106, pbd::FieldType.Message);
        }
        {
          // EmptyAbility takes number 107 on Ability only; no AbilityEntry extension uses 107.
          EmptyAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.EmptyAbility>("Sh.Settings.EmptyAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.EmptyAbility, global::Sh.Settings.EmptyAbility.DefaultInstance, null, 107, pbd::FieldType.Message);
        }
        {
          TeleportAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.TeleportAbility>("Sh.Settings.TeleportAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.TeleportAbility, global::Sh.Settings.TeleportAbility.DefaultInstance, null, 108, pbd::FieldType.Message);
        }
        {
          TeleportAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.TeleportAbilityEntry>("Sh.Settings.TeleportAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.TeleportAbilityEntry, global::Sh.Settings.TeleportAbilityEntry.DefaultInstance, null, 108, pbd::FieldType.Message);
        }
        {
          ChangeAttackTargetAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ChangeAttackTargetAbility>("Sh.Settings.ChangeAttackTargetAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ChangeAttackTargetAbility, global::Sh.Settings.ChangeAttackTargetAbility.DefaultInstance, null, 109, pbd::FieldType.Message);
        }
        {
          ChangeAttackTargetAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ChangeAttackTargetAbilityEntry>("Sh.Settings.ChangeAttackTargetAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ChangeAttackTargetAbilityEntry, global::Sh.Settings.ChangeAttackTargetAbilityEntry.DefaultInstance, null, 109, pbd::FieldType.Message);
        }
        {
          // StopEffectsAbility takes 110 on Ability only, with no AbilityEntry counterpart.
          StopEffectsAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.StopEffectsAbility>("Sh.Settings.StopEffectsAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.StopEffectsAbility, global::Sh.Settings.StopEffectsAbility.DefaultInstance, null, 110, pbd::FieldType.Message);
        }
        {
          RefundSpellAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.RefundSpellAbility>("Sh.Settings.RefundSpellAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.RefundSpellAbility, global::Sh.Settings.RefundSpellAbility.DefaultInstance, null, 111, pbd::FieldType.Message);
        }
        {
          RefundSpellAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.RefundSpellAbilityEntry>("Sh.Settings.RefundSpellAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.RefundSpellAbilityEntry, global::Sh.Settings.RefundSpellAbilityEntry.DefaultInstance, null, 111, pbd::FieldType.Message);
        }
        {
          SilenceAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.SilenceAbility>("Sh.Settings.SilenceAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.SilenceAbility, global::Sh.Settings.SilenceAbility.DefaultInstance, null, 112, pbd::FieldType.Message);
        }
        {
          SilenceAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.SilenceAbilityEntry>("Sh.Settings.SilenceAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.SilenceAbilityEntry, global::Sh.Settings.SilenceAbilityEntry.DefaultInstance, null, 112, pbd::FieldType.Message);
        }
        {
          ChainProjectileAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ChainProjectileAbility>("Sh.Settings.ChainProjectileAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ChainProjectileAbility, global::Sh.Settings.ChainProjectileAbility.DefaultInstance, null, 113, pbd::FieldType.Message);
        }
        {
          ChainProjectileAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ChainProjectileAbilityEntry>("Sh.Settings.ChainProjectileAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ChainProjectileAbilityEntry, global::Sh.Settings.ChainProjectileAbilityEntry.DefaultInstance, null, 113, pbd::FieldType.Message);
        }
        {
          InvertUnitSideAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.InvertUnitSideAbility>("Sh.Settings.InvertUnitSideAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.InvertUnitSideAbility, global::Sh.Settings.InvertUnitSideAbility.DefaultInstance, null, 114, pbd::FieldType.Message);
        }
        {
          InvertUnitSideAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.InvertUnitSideAbilityEntry>("Sh.Settings.InvertUnitSideAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.InvertUnitSideAbilityEntry, global::Sh.Settings.InvertUnitSideAbilityEntry.DefaultInstance, null, 114, pbd::FieldType.Message);
        }
        {
          // SubabilityWavesAbility takes 115 on Ability only, with no AbilityEntry counterpart.
          SubabilityWavesAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.SubabilityWavesAbility>("Sh.Settings.SubabilityWavesAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.SubabilityWavesAbility, global::Sh.Settings.SubabilityWavesAbility.DefaultInstance, null, 115, pbd::FieldType.Message);
        }
        {
          FatalBondsAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.FatalBondsAbility>("Sh.Settings.FatalBondsAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.FatalBondsAbility, global::Sh.Settings.FatalBondsAbility.DefaultInstance, null, 116, pbd::FieldType.Message);
        }
        {
          FatalBondsAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.FatalBondsAbilityEntry>("Sh.Settings.FatalBondsAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.FatalBondsAbilityEntry, global::Sh.Settings.FatalBondsAbilityEntry.DefaultInstance, null, 116, pbd::FieldType.Message);
        }
        {
          ReviveBanAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ReviveBanAbility>("Sh.Settings.ReviveBanAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ReviveBanAbility, global::Sh.Settings.ReviveBanAbility.DefaultInstance, null, 117, pbd::FieldType.Message);
        }
        {
          ReviveBanAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ReviveBanAbilityEntry>("Sh.Settings.ReviveBanAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ReviveBanAbilityEntry, global::Sh.Settings.ReviveBanAbilityEntry.DefaultInstance, null, 117, pbd::FieldType.Message);
        }
        {
          SubabilityCustomApplyAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.SubabilityCustomApplyAbility>("Sh.Settings.SubabilityCustomApplyAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.SubabilityCustomApplyAbility, global::Sh.Settings.SubabilityCustomApplyAbility.DefaultInstance, null, 118, pbd::FieldType.Message);
        }
        {
          SubabilityCustomApplyAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.SubabilityCustomApplyAbilityEntry>("Sh.Settings.SubabilityCustomApplyAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.SubabilityCustomApplyAbilityEntry, global::Sh.Settings.SubabilityCustomApplyAbilityEntry.DefaultInstance, null, 118, pbd::FieldType.Message);
        }
        {
          InstantCooldownShiftAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.InstantCooldownShiftAbility>("Sh.Settings.InstantCooldownShiftAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.InstantCooldownShiftAbility, global::Sh.Settings.InstantCooldownShiftAbility.DefaultInstance, null, 119, pbd::FieldType.Message);
        }
        {
          InstantCooldownShiftAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.InstantCooldownShiftAbilityEntry>("Sh.Settings.InstantCooldownShiftAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.InstantCooldownShiftAbilityEntry, global::Sh.Settings.InstantCooldownShiftAbilityEntry.DefaultInstance, null, 119, pbd::FieldType.Message);
        }
        {
          IgnoreTargetingAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.IgnoreTargetingAbility>("Sh.Settings.IgnoreTargetingAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.IgnoreTargetingAbility, global::Sh.Settings.IgnoreTargetingAbility.DefaultInstance, null, 120, pbd::FieldType.Message);
        }
        {
          IgnoreTargetingAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.IgnoreTargetingAbilityEntry>("Sh.Settings.IgnoreTargetingAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.IgnoreTargetingAbilityEntry, global::Sh.Settings.IgnoreTargetingAbilityEntry.DefaultInstance, null, 120, pbd::FieldType.Message);
        }
        {
          BlindnessAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.BlindnessAbility>("Sh.Settings.BlindnessAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.BlindnessAbility, global::Sh.Settings.BlindnessAbility.DefaultInstance, null, 121, pbd::FieldType.Message);
        }
        {
          BlindnessAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.BlindnessAbilityEntry>("Sh.Settings.BlindnessAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.BlindnessAbilityEntry, global::Sh.Settings.BlindnessAbilityEntry.DefaultInstance, null, 121, pbd::FieldType.Message);
        }
        {
          ChangeArmorAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ChangeArmorAbility>("Sh.Settings.ChangeArmorAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ChangeArmorAbility, global::Sh.Settings.ChangeArmorAbility.DefaultInstance, null, 122, pbd::FieldType.Message);
        }
        {
          ChangeArmorAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ChangeArmorAbilityEntry>("Sh.Settings.ChangeArmorAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ChangeArmorAbilityEntry, global::Sh.Settings.ChangeArmorAbilityEntry.DefaultInstance, null, 122, pbd::FieldType.Message);
        }
        {
          ChangeAttackDamageAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.ChangeAttackDamageAbility>("Sh.Settings.ChangeAttackDamageAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.ChangeAttackDamageAbility, global::Sh.Settings.ChangeAttackDamageAbility.DefaultInstance, null, 123, pbd::FieldType.Message);
        }
        {
          ChangeAttackDamageAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.ChangeAttackDamageAbilityEntry>("Sh.Settings.ChangeAttackDamageAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.ChangeAttackDamageAbilityEntry, global::Sh.Settings.ChangeAttackDamageAbilityEntry.DefaultInstance, null, 123, pbd::FieldType.Message);
        }
        {
          DisarmAbility.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Ability,global::Sh.Settings.DisarmAbility>("Sh.Settings.DisarmAbility.ext", global::Sh.Settings.Ability.DefaultInstance, null as global::Sh.Settings.DisarmAbility, global::Sh.Settings.DisarmAbility.DefaultInstance, null, 124, pbd::FieldType.Message);
        }
        {
          // The highest number in use is 124. A new ability needs the next free number on each
          // message it extends, an Ext assignment in this constructor and a matching registry.Add
          // below.
          DisarmAbilityEntry.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.AbilityEntry,global::Sh.Settings.DisarmAbilityEntry>("Sh.Settings.DisarmAbilityEntry.ext", global::Sh.Settings.AbilityEntry.DefaultInstance, null as global::Sh.Settings.DisarmAbilityEntry, global::Sh.Settings.DisarmAbilityEntry.DefaultInstance, null, 124, pbd::FieldType.Message);
        }
      }
      /// <summary>
      /// Adds all 47 extensions to the given registry, in the same order they are built above: 25
      /// on Ability, numbers 100 to 124, and 22 on AbilityEntry. An extension left out here is not
      /// matched to its message type when a stream is parsed with this registry.
      /// </summary>
      public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Reading these Ext fields is only correct after the static constructor has run, which the
      // runtime guarantees because this method belongs to the same class.
      registry.Add(global::Sh.Settings.DefaultAttackAbility.Ext);
      registry.Add(global::Sh.Settings.DefaultAttackAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ChangeHealthAbility.Ext);
      registry.Add(global::Sh.Settings.ChangeHealthAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.BuffAbility.Ext);
      registry.Add(global::Sh.Settings.BuffAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ReviveAbility.Ext);
      registry.Add(global::Sh.Settings.ReviveAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.DisableAbility.Ext);
      registry.Add(global::Sh.Settings.DisableAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.SummonAbility.Ext);
      registry.Add(global::Sh.Settings.SummonAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ShieldAbility.Ext);
      registry.Add(global::Sh.Settings.ShieldAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.EmptyAbility.Ext);
      registry.Add(global::Sh.Settings.TeleportAbility.Ext);
      registry.Add(global::Sh.Settings.TeleportAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ChangeAttackTargetAbility.Ext);
      registry.Add(global::Sh.Settings.ChangeAttackTargetAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.StopEffectsAbility.Ext);
      registry.Add(global::Sh.Settings.RefundSpellAbility.Ext);
      registry.Add(global::Sh.Settings.RefundSpellAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.SilenceAbility.Ext);
      registry.Add(global::Sh.Settings.SilenceAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ChainProjectileAbility.Ext);
      registry.Add(global::Sh.Settings.ChainProjectileAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.InvertUnitSideAbility.Ext);
      registry.Add(global::Sh.Settings.InvertUnitSideAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.SubabilityWavesAbility.Ext);
      registry.Add(global::Sh.Settings.FatalBondsAbility.Ext);
      registry.Add(global::Sh.Settings.FatalBondsAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ReviveBanAbility.Ext);
      registry.Add(global::Sh.Settings.ReviveBanAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.SubabilityCustomApplyAbility.Ext);
      registry.Add(global::Sh.Settings.SubabilityCustomApplyAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.InstantCooldownShiftAbility.Ext);
      registry.Add(global::Sh.Settings.InstantCooldownShiftAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.IgnoreTargetingAbility.Ext);
      registry.Add(global::Sh.Settings.IgnoreTargetingAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.BlindnessAbility.Ext);
      registry.Add(global::Sh.Settings.BlindnessAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ChangeArmorAbility.Ext);
      registry.Add(global::Sh.Settings.ChangeArmorAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.ChangeAttackDamageAbility.Ext);
      registry.Add(global::Sh.Settings.ChangeAttackDamageAbilityEntry.Ext);
      registry.Add(global::Sh.Settings.DisarmAbility.Ext);
      // Last entry. Keep this list in step with the assignments in the static constructor, one
      // line per Ext field.
      registry.Add(global::Sh.Settings.DisarmAbilityEntry.Ext);
      }
    #endregion
    
  }
}

#endregion Designer generated code
