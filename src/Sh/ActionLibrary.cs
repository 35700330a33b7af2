/*
 * Defines four lite protocol buffer messages that extend BaseAction under extension field numbers
 * 107, 108, 110 and 111, each immutable once built. A message is made either by its value
 * constructor or by its stream constructor, which first runs the private parameterless constructor
 * and then fills fields from wire tags until input ends or an end-group tag appears. WriteTo emits
 * fields in field-number order and skips optional or empty ones, and CalcSerializedSize applies
 * the same rules so SerializedSize matches the written bytes. Equals compares fields one by one,
 * and PrintTo renders the same fields as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Sh {
 namespace ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BuffAbilityAction : GeneratedMessageLite<BuffAbilityAction> {
    /// <summary>
    /// Shared empty message built once by the static constructor and returned by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly BuffAbilityAction defaultInstance;
    /// <summary>
    /// Starts modifiers_ as the cached empty collection so a parsed message with no field-3 tags
    /// still has a non-null list.
    /// </summary>
    private BuffAbilityAction() : base() {
      modifiers_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BuffModifier>();
    }

    static BuffAbilityAction() {
      // Passing 0 rather than null for the owner id sets hasAbilityOwnerId, so the default
      // instance reports HasAbilityOwnerId as true with value 0; the null modifiers become the
      // cached empty collection.
      defaultInstance = new BuffAbilityAction(0, 0, null, 0);
      // Reading Battle.Descriptor forces that type's static initialization before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    /// <summary>
    /// Extension field number under which this message is attached to a BaseAction.
    /// </summary>
    public const int ExtFieldNumber = 107;
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.BuffAbilityAction> Ext;
    private int targetId_;

    private int abilityId_;

    private System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BuffModifier> modifiers_;

    /// <summary>
    /// Presence flag for the optional field 4, needed because 0 is a valid owner id and cannot mark
    /// absence.
    /// </summary>
    private bool hasAbilityOwnerId;
    private int abilityOwnerId_;

    public BuffAbilityAction(int _targetId, int _abilityId, System.Collections.Generic.IList<global::Sh.ServerInteraction.BuffModifier> _modifiers, int? _abilityOwnerId) {
      targetId_ = _targetId;
      abilityId_ = _abilityId;
      // A null list becomes the shared empty collection, so modifiers_ is never null after
      // construction and ModifiersNullOrEmpty can read Count directly.
      if (_modifiers == null) {
        modifiers_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BuffModifier>();
      } else {
        // ReadOnlyCollection wraps the caller's list without copying it, so later changes the
        // caller makes to that list show through ModifiersList.
        modifiers_ = new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BuffModifier>(_modifiers);
      }
      // Only a non-null owner id marks the field present; HasAbilityOwnerId stays false otherwise
      // and AbilityOwnerId reads 0.
      if (_abilityOwnerId != null) {
        hasAbilityOwnerId = true;
        abilityOwnerId_ = _abilityOwnerId.Value;
      }
    }
    
    public BuffAbilityAction(ICodedInputStream input, ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      // Each tag is field number shifted left 3 bits, OR'd with the wire type: 8 is field 1 varint
      // (1<<3|0), 16 is field 2 varint, 26 is field 3 length-delimited (3<<3|2), 32 is field 4
      // varint.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never valid on the wire, so parsing stops with an exception instead of
            // looping.
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns early without the null guard at the end of the constructor.
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this type does not know about are handed to ParseUnknownField, which lets
            // newer senders add fields without breaking this reader.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.targetId_);
            break;
          }
          case 16: {
            input.ReadInt32(out this.abilityId_);
            break;
          }
          case 26: {
            // Replaces modifiers_ with the collection read for tag 26.
            modifiers_ = input.ReadMessageArray<BuffModifier>(tag, global::Sh.ServerInteraction.BuffModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            // ReadInt32 returns whether a value was read, and that result becomes the presence
            // flag for field 4.
            hasAbilityOwnerId = input.ReadInt32(out this.abilityOwnerId_);
            break;
          }
        }
      }
      // Guards against the read at tag 26 having produced null, keeping the invariant that
      // modifiers_ is never null.
      if (modifiers_ == null) {
        modifiers_ = ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BuffModifier>();
      }
      input.CheckLastTagZero();
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new BuffAbilityAction(input, extensionRegistry);
    }
    
    public static BuffAbilityAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuffAbilityAction DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int TargetId {
      get { return targetId_; }
    }

    public int AbilityId {
      get { return abilityId_; }
    }

    /// <summary>
    /// Relies on modifiers_ never being null; an absent list and an empty list both read as a count
    /// of 0.
    /// </summary>
    public bool ModifiersNullOrEmpty {
      get {
        return modifiers_.Count == 0;
      }
    }


    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.BuffModifier> ModifiersList {
      get {
        return modifiers_;
      }
    }

    public bool HasAbilityOwnerId {
      get { return hasAbilityOwnerId; }
    }
    public int AbilityOwnerId {
      get { return abilityOwnerId_; }
    }

    /// <summary>
    /// Fields 1 and 2 are always written, even when 0; fields 3 and 4 are written only when there
    /// are modifiers or the owner flag is set.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, targetId_);
      output.WriteInt32(2, abilityId_);
      if (modifiers_ != null && modifiers_.Count > 0)  {
        // Each modifier is written as its own field-3 length-delimited entry, matching how the
        // parser accepts tag 26.
        output.WriteMessageArray(3, modifiers_);
      }
      if (hasAbilityOwnerId)  {
        output.WriteInt32(4, abilityOwnerId_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the encoded size of each field written by WriteTo: tag plus varint for the ints, and
    /// tag plus length prefix plus body for each modifier. For targetId 5 and abilityId 300 with
    /// nothing else, the size is 2 + 3 = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, targetId_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, abilityId_);
      if (modifiers_ != null) {
        foreach (global::Sh.ServerInteraction.BuffModifier element in modifiers_) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (hasAbilityOwnerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, abilityOwnerId_);
      }
      return size;
    }

    /// <summary>
    /// A constant hash keeps GetHashCode consistent with Equals whatever the field values are.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.BuffAbilityAction other = obj as global::Sh.ServerInteraction.BuffAbilityAction;
      if (other == null) return false;
      if (targetId_ != other.targetId_) return false;
      if (abilityId_ != other.abilityId_) return false;
      // The same collection instance is equal by reference and skips the walk; otherwise lists
      // must match in length and element by element in order.
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) {
          return false;
        }
        for (int i = 0; i < modifiers_.Count; i++) {
            if (!modifiers_[i].Equals(other.modifiers_[i])) return false;
        }
      }
      // Owner ids are compared only when both sides have the field; two messages without it are
      // equal whatever abilityOwnerId_ holds.
      if (hasAbilityOwnerId != other.hasAbilityOwnerId || (hasAbilityOwnerId && !abilityOwnerId_.Equals(other.abilityOwnerId_))) return false;

      return true;
    }

     public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Always-present fields pass true as their presence flag; the optional owner id passes its
      // own flag so it is printed only when set.
      PrintField("targetId", true, targetId_, writer);
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("modifiers", modifiers_, writer);
      PrintField("abilityOwnerId", hasAbilityOwnerId, abilityOwnerId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AbilityResultBeginAction : GeneratedMessageLite<AbilityResultBeginAction> {
    /// <summary>
    /// Shared empty message built once by the static constructor and returned by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly AbilityResultBeginAction defaultInstance;
    private AbilityResultBeginAction() : base() {
    }

    static AbilityResultBeginAction() {
      // Because 0 is passed for both target id and owner id, the default instance has HasTargetId
      // and HasAbilityOwnerId true with value 0, and no target position.
      defaultInstance = new AbilityResultBeginAction(0, 0, null, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public const int ExtFieldNumber = 108;
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultBeginAction> Ext;
    private int abilityId_;

    /// <summary>
    /// Presence flag for optional field 2, separate from the value because 0 is a valid target id.
    /// </summary>
    private bool hasTargetId;
    private int targetId_;

    /// <summary>
    /// Optional field 3; null means absent, and HasTargetPos, WriteTo, the size calculation and
    /// PrintTo all test for null instead of keeping a flag.
    /// </summary>
    private global::Sh.Settings.Pair targetPos_;

    private bool hasAbilityOwnerId;
    private int abilityOwnerId_;
    
    /// <summary>
    /// Each nullable argument sets its presence flag only when it is non-null, so callers pass null
    /// to leave target id or owner id out of the encoding.
    /// </summary>
    public AbilityResultBeginAction(int _abilityId, int? _targetId, global::Sh.Settings.Pair _targetPos, int? _abilityOwnerId) {
      abilityId_ = _abilityId;
      if (_targetId != null) {
        hasTargetId = true;
        targetId_ = _targetId.Value;
      }
      targetPos_ = _targetPos;
      if (_abilityOwnerId != null) {
        hasAbilityOwnerId = true;
        abilityOwnerId_ = _abilityOwnerId.Value;
      }
    }
    
    public AbilityResultBeginAction(ICodedInputStream input, ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.abilityId_);
            break;
          }
          case 16: {
            // The bool returned by ReadInt32 records that field 2 appeared on the wire.
            hasTargetId = input.ReadInt32(out this.targetId_);
            break;
          }
          case 26: {
            // Field 3 is read as one embedded Pair message, and a later tag 26 replaces the
            // earlier value.
            targetPos_ = input.ReadMessage<global::Sh.Settings.Pair>(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasAbilityOwnerId = input.ReadInt32(out this.abilityOwnerId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new AbilityResultBeginAction(input, extensionRegistry);
    }
    
    public static AbilityResultBeginAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AbilityResultBeginAction DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int AbilityId {
      get { return abilityId_; }
    }

    public bool HasTargetId {
      get { return hasTargetId; }
    }
    public int TargetId {
      get { return targetId_; }
    }

    public bool HasTargetPos {
      get { return targetPos_ != null; }
    }
    public global::Sh.Settings.Pair TargetPos {
      get { return targetPos_; }
    }

    public bool HasAbilityOwnerId {
      get { return hasAbilityOwnerId; }
    }
    public int AbilityOwnerId {
      get { return abilityOwnerId_; }
    }

    /// <summary>
    /// Only field 1 is written unconditionally; target id, target position and owner id follow in
    /// field order when present.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, abilityId_);
      if (hasTargetId)  {
        output.WriteInt32(2, targetId_);
      }
      if (targetPos_ != null) {
        output.WriteMessage(3, targetPos_);
      }
      if (hasAbilityOwnerId)  {
        output.WriteInt32(4, abilityOwnerId_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo's conditions field by field; a change to one of them needs the same change
    /// in the other so the size matches the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, abilityId_);
      if (hasTargetId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, targetId_);
      }
      if (targetPos_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, targetPos_);
      }
      if (hasAbilityOwnerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, abilityOwnerId_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.AbilityResultBeginAction other = obj as global::Sh.ServerInteraction.AbilityResultBeginAction;
      if (other == null) return false;
      if (abilityId_ != other.abilityId_) return false;
      // Target ids are compared only when both messages have one; a present id never equals an
      // absent one.
      if (hasTargetId != other.hasTargetId || (hasTargetId && !targetId_.Equals(other.targetId_))) return false;
      // object.Equals treats two null positions as equal and otherwise uses Pair's own Equals.
      if (!object.Equals(targetPos_, other.targetPos_)) return false;
      if (hasAbilityOwnerId != other.hasAbilityOwnerId || (hasAbilityOwnerId && !abilityOwnerId_.Equals(other.abilityOwnerId_))) return false;

      return true;
    }

     public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("targetId", hasTargetId, targetId_, writer);
      PrintField("targetPos", targetPos_ != null, targetPos_, writer);
      PrintField("abilityOwnerId", hasAbilityOwnerId, abilityOwnerId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangeZoneAction : GeneratedMessageLite<ChangeZoneAction> {
    private static readonly ChangeZoneAction defaultInstance;
    private ChangeZoneAction() : base() {
    }

    static ChangeZoneAction() {
      // The default instance uses zone 0 and SIDE_NONE.
      defaultInstance = new ChangeZoneAction(0, global::Sh.Settings.Side.SIDE_NONE);
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public const int ExtFieldNumber = 110;
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.ChangeZoneAction> Ext;
    private int zoneNum_;

    /// <summary>
    /// Enum field 2, always written and always compared.
    /// </summary>
    private global::Sh.Settings.Side side_;
    
    public ChangeZoneAction(int _zoneNum, global::Sh.Settings.Side _side) {
      zoneNum_ = _zoneNum;
      side_ = _side;
    }
    
    public ChangeZoneAction(ICodedInputStream input, ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.zoneNum_);
            break;
          }
          case 16: {
            // ReadEnum takes side_ by reference and updates it from the varint.
            input.ReadEnum(ref side_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ChangeZoneAction(input, extensionRegistry);
    }
    
    public static ChangeZoneAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChangeZoneAction DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int ZoneNum {
      get { return zoneNum_; }
    }

    public global::Sh.Settings.Side Side {
      get { return side_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, zoneNum_);
      // The enum is passed both as its integer value, which goes on the wire, and as the enum
      // itself.
      output.WriteEnum(2, (int) side_, side_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, zoneNum_);
      // The size of an enum field is computed from its integer value, the same value WriteTo
      // encodes.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) side_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.ChangeZoneAction other = obj as global::Sh.ServerInteraction.ChangeZoneAction;
      if (other == null) return false;
      if (zoneNum_ != other.zoneNum_) return false;
      // Both fields are always present, so equality is a direct comparison of the two values.
      if (side_ != other.side_) return false;

      return true;
    }

     public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneNum", true, zoneNum_, writer);
      // Both fields are printed unconditionally because the message has no optional fields.
      PrintField("side", true, side_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DropAbilityAction : GeneratedMessageLite<DropAbilityAction> {
    private static readonly DropAbilityAction defaultInstance;
    private DropAbilityAction() : base() {
    }

    static DropAbilityAction() {
      // The default instance has both ids set to 0.
      defaultInstance = new DropAbilityAction(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public const int ExtFieldNumber = 111;
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.DropAbilityAction> Ext;
    private int objectAbilityId_;

    private int unitId_;
    
    public DropAbilityAction(int _objectAbilityId, int _unitId) {
      objectAbilityId_ = _objectAbilityId;
      unitId_ = _unitId;
    }
    
    /// <summary>
    /// Only tags 8 and 16 are recognised; any other non-zero tag that is not an end-group tag goes
    /// to ParseUnknownField.
    /// </summary>
    public DropAbilityAction(ICodedInputStream input, ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.objectAbilityId_);
            break;
          }
          case 16: {
            input.ReadInt32(out this.unitId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DropAbilityAction(input, extensionRegistry);
    }
    
    public static DropAbilityAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DropAbilityAction DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public int ObjectAbilityId {
      get { return objectAbilityId_; }
    }

    public int UnitId {
      get { return unitId_; }
    }

    /// <summary>
    /// Both ids are written every time, including when they are 0, so the smallest encoding is two
    /// one-byte tags plus two one-byte varints.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, objectAbilityId_);
      output.WriteInt32(2, unitId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// With both ids in the range 0 to 127 the total is 4 bytes; a negative int32 takes a 10-byte
    /// varint, so its field costs 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, objectAbilityId_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, unitId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.DropAbilityAction other = obj as global::Sh.ServerInteraction.DropAbilityAction;
      if (other == null) return false;
      if (objectAbilityId_ != other.objectAbilityId_) return false;
      // Equality needs both ids to match; there are no presence flags to check.
      if (unitId_ != other.unitId_) return false;

      return true;
    }

     public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("objectAbilityId", true, objectAbilityId_, writer);
      // Both ids are printed unconditionally, in field order.
      PrintField("unitId", true, unitId_, writer);
    }
  }
 }
}
