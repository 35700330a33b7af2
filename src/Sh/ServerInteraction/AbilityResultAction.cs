/*
 * Carries what one ability did to its target, inside a BaseAction: target and ability ids, the
 * result kind, damage entries, an optional heal, the ability instance id, and optional emitter and
 * owner ids. Instances never change after construction. The value constructor and the stream
 * constructor both fill readonly fields, and private presence flags track the optional ints.
 * WriteTo, CalcSerializedSize, Equals and PrintTo share one rule: fields 1, 2, 3 and 6 always
 * count, fields 5, 7 and 8 only when present, and field 4 once per damage.
 */
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Ability result payload registered as extension 105 of BaseAction: what an ability did to its
  /// target (a hit with its damages, a heal with its value, a dodge, a projectile launch, ...).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityResultAction : pb::GeneratedMessageLite<AbilityResultAction> {
    /// <summary>
    /// The default instance has zero ids, result NONE, no damages and none of the optional values.
    /// </summary>
    private static readonly AbilityResultAction defaultInstance = new AbilityResultAction(0, 0, global::Sh.ServerInteraction.AbilityResultAction.Types.Result.NONE, null, null, 0, null, null);

    static AbilityResultAction() {
      // Battle.Descriptor is read only so that Battle's static initialization runs before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(Battle.Descriptor, null);
    }

    private AbilityResultAction() {
      damages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Damage>();
    }

    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultAction> Ext;

    private readonly int targetId_;
    private readonly int abilityId_;
    private readonly global::Sh.ServerInteraction.AbilityResultAction.Types.Result result_;
    private readonly ReadOnlyCollection<global::Sh.ServerInteraction.Damage> damages_;
    /// <summary>
    /// Presence flags let a heal, emitter or owner set to 0 differ from one never set.
    /// </summary>
    private readonly bool hasHealValue;
    private readonly int healValue_;
    private readonly int abilityInstanceId_;
    private readonly bool hasEmitterId;
    private readonly int emitterId_;
    private readonly bool hasAbilityOwnerId;
    private readonly int abilityOwnerId_;

    /// <summary>
    /// A null damage list becomes the shared empty collection; a null heal, emitter or owner
    /// leaves its Has flag false.
    /// </summary>
    public AbilityResultAction(int _targetId, int _abilityId, global::Sh.ServerInteraction.AbilityResultAction.Types.Result _result, IList<global::Sh.ServerInteraction.Damage> _damages, int? _healValue, int _abilityInstanceId, int? _emitterId, int? _abilityOwnerId) {
      targetId_ = _targetId;
      abilityId_ = _abilityId;
      result_ = _result;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through.
      damages_ = _damages == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Damage>() : new ReadOnlyCollection<global::Sh.ServerInteraction.Damage>(_damages);
      if (_healValue != null) {
        healValue_ = _healValue.Value;
        hasHealValue = true;
      }
      abilityInstanceId_ = _abilityInstanceId;
      if (_emitterId != null) {
        emitterId_ = _emitterId.Value;
        hasEmitterId = true;
      }
      if (_abilityOwnerId != null) {
        abilityOwnerId_ = _abilityOwnerId.Value;
        hasAbilityOwnerId = true;
      }
    }

    /// <summary>
    /// Readonly fields can be filled through out and ref because this is a constructor; fields
    /// absent from the stream keep 0 or false.
    /// </summary>
    public AbilityResultAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tags are (field number << 3) | wire type: varints 8, 16, 24, 40, 48, 56, 64 and the
        // length-delimited damages at 34.
        switch (tag) {
          case 0: {
            // A zero tag is rejected, since field numbers start at 1.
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
            input.ReadInt32(out targetId_);
            break;
          }
          case 16: {
            input.ReadInt32(out abilityId_);
            break;
          }
          case 24: {
            input.ReadEnum(ref result_);
            break;
          }
          case 34: {
            // Each damage entry is parsed against Damage.DefaultInstance with the same extension
            // registry.
            damages_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.Damage.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // The presence flag takes ReadInt32's return value, so it is set only when a value was
            // read.
            hasHealValue = input.ReadInt32(out healValue_);
            break;
          }
          case 48: {
            input.ReadInt32(out abilityInstanceId_);
            break;
          }
          case 56: {
            hasEmitterId = input.ReadInt32(out emitterId_);
            break;
          }
          case 64: {
            hasAbilityOwnerId = input.ReadInt32(out abilityOwnerId_);
            break;
          }
        }
      }
      // This constructor never runs the parameterless one, so without a field 4 damages_ is still
      // null here and falls back to the shared empty collection.
      if (damages_ == null) {
        damages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.Damage>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AbilityResultAction(input, extensionRegistry);
    }

    public static AbilityResultAction DefaultInstance {
      get { return defaultInstance; }
    }

    public override AbilityResultAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int TargetId {
      get { return targetId_; }
    }

    public int AbilityId {
      get { return abilityId_; }
    }

    public global::Sh.ServerInteraction.AbilityResultAction.Types.Result Result {
      get { return result_; }
    }

    public ReadOnlyCollection<global::Sh.ServerInteraction.Damage> DamagesList {
      get { return damages_; }
    }

    /// <summary>
    /// Reads 0 when no heal was set; its presence flag is private and used only for writing,
    /// sizing, comparing and printing.
    /// </summary>
    public int HealValue {
      get { return healValue_; }
    }

    public int AbilityInstanceId {
      get { return abilityInstanceId_; }
    }

    public bool HasEmitterId {
      get { return hasEmitterId; }
    }

    public int EmitterId {
      get { return emitterId_; }
    }

    public bool HasAbilityOwnerId {
      get { return hasAbilityOwnerId; }
    }

    public int AbilityOwnerId {
      get { return abilityOwnerId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1, 2, 3 and 6 are written even when zero, unlike the flagged fields.
      output.WriteInt32(1, targetId_);
      output.WriteInt32(2, abilityId_);
      output.WriteEnum(3, (int) result_, result_);
      if (damages_.Count > 0) {
        // An empty damage list writes nothing for field 4.
        output.WriteMessageArray(4, damages_);
      }
      if (hasHealValue) {
        output.WriteInt32(5, healValue_);
      }
      output.WriteInt32(6, abilityInstanceId_);
      if (hasEmitterId) {
        output.WriteInt32(7, emitterId_);
      }
      if (hasAbilityOwnerId) {
        output.WriteInt32(8, abilityOwnerId_);
      }
    }

    public override int SerializedSize {
      // The size is computed anew on every read; nothing is cached.
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// This must add exactly what WriteTo writes, field for field, or the length that WriteTo
    /// prefixes would be wrong.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, targetId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, abilityId_);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) result_);
      foreach (global::Sh.ServerInteraction.Damage element in damages_) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasHealValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, healValue_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(6, abilityInstanceId_);
      if (hasEmitterId) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, emitterId_);
      }
      if (hasAbilityOwnerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, abilityOwnerId_);
      }
      return size;
    }

    public override int GetHashCode() {
      // A constant hash stays consistent with Equals, since equal messages always share it.
      return 0;
    }

    public override bool Equals(object obj) {
      AbilityResultAction other = obj as AbilityResultAction;
      if (other == null) {
        return false;
      }
      if (targetId_ != other.targetId_ || abilityId_ != other.abilityId_ || result_ != other.result_ || abilityInstanceId_ != other.abilityInstanceId_) {
        return false;
      }
      if (damages_.Count != other.damages_.Count) {
        return false;
      }
      for (int ix = 0; ix < damages_.Count; ix++) {
        // Damages compare by position, so the same entries in another order are not equal.
        if (!damages_[ix].Equals(other.damages_[ix])) {
          return false;
        }
      }
      // An unset heal equals only another unset heal, whatever value is stored.
      if (hasHealValue != other.hasHealValue || (hasHealValue && healValue_ != other.healValue_)) {
        return false;
      }
      if (hasEmitterId != other.hasEmitterId || (hasEmitterId && emitterId_ != other.emitterId_)) {
        return false;
      }
      if (hasAbilityOwnerId != other.hasAbilityOwnerId || (hasAbilityOwnerId && abilityOwnerId_ != other.abilityOwnerId_)) {
        return false;
      }
      return true;
    }

    public override void PrintTo(StringBuilder writer) {
      // Fields 1, 2, 3 and 6 are passed true so they always print; the optional ones print only
      // when present.
      PrintField("targetId", true, targetId_, writer);
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("result", true, result_, writer);
      PrintField("damages", damages_, writer);
      PrintField("healValue", hasHealValue, healValue_, writer);
      PrintField("abilityInstanceId", true, abilityInstanceId_, writer);
      PrintField("emitterId", hasEmitterId, emitterId_, writer);
      PrintField("abilityOwnerId", hasAbilityOwnerId, abilityOwnerId_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Wire numbers; zero is what a missing field decodes to.
      /// </summary>
      public enum Result {
        /// <summary>
        /// NONE is also the default instance's result.
        /// </summary>
        NONE = 0,
        HIT = 1,
        DODGE = 2,
        MISS = 3,
        HEAL = 4,
        ABSORB = 5,
        PROJECTILE = 6,
        APPLY_ON_TARGET = 7,
      }
    }
    #endregion
  }
}
