/*
 * Immutable lite protocol-buffer message holding a target id, ability id, ability instance id and
 * an optional ability owner id. It is built either from plain values or by parsing a coded input
 * stream, and it writes the same four int32 fields back out as field numbers 1 to 4. The three
 * leading fields are always written and compared, while the owner id takes part only when its
 * presence flag is set. ExtFieldNumber and Ext describe its use as extension field 112 of
 * BaseAction.
 */
using System;
using System.Text;
using Pb = global::Google.ProtocolBuffers;
using pb = Google.ProtocolBuffers;
using pbc = Google.ProtocolBuffers.Collections;
using pbd = Google.ProtocolBuffers.Descriptors;
using scg = System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityResultEndAction : Google.ProtocolBuffers.GeneratedMessageLite<AbilityResultEndAction> {
    /// <summary>
    /// Passing 0 rather than null for the owner makes HasAbilityOwnerId true on this shared default
    /// instance.
    /// </summary>
    private static readonly AbilityResultEndAction defaultInstance = new AbilityResultEndAction(0, 0, 0, 0);
    
    static AbilityResultEndAction() {
      // Reading a static member of Battle forces Battle's static initialization to run before this
      // type is first used.
      object.ReferenceEquals(Battle.Descriptor, null);
    }

    private AbilityResultEndAction() { }
    
    public const int ExtFieldNumber = 112;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.AbilityResultEndAction> Ext;
    
    private readonly int targetId_;
    private readonly int abilityId_;
    private readonly int abilityInstanceId_;
    private readonly bool hasAbilityOwnerId;
    private readonly int abilityOwnerId_;
    /// <summary>
    /// A null owner leaves the presence flag false and the owner id at 0, so it is neither
    /// serialized nor compared.
    /// </summary>
    public AbilityResultEndAction(int _targetId, int _abilityId, int _abilityInstanceId, int? _abilityOwnerId) {
      targetId_ = _targetId;
      abilityId_ = _abilityId;
      abilityInstanceId_ = _abilityInstanceId;
      if (_abilityOwnerId != null) {
        abilityOwnerId_ = _abilityOwnerId.Value;
        hasAbilityOwnerId = true;
      }
    }
    
    /// <summary>
    /// Reads tags until the stream reports none are left. A zero tag throws, an end-group tag stops
    /// parsing early, and unknown tags are handed to ParseUnknownField rather than failing.
    /// </summary>
    public AbilityResultEndAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tags are the field number shifted left three bits with varint wire type 0, so 8, 16,
          // 24 and 32 map to fields 1 to 4.
          case 8: {
            input.ReadInt32(out targetId_);
            break;
          }
          case 16: {
            input.ReadInt32(out abilityId_);
            break;
          }
          case 24: {
            input.ReadInt32(out abilityInstanceId_);
            break;
          }
          case 32: {
            // The owner's presence comes from the bool result of the read, so a stream without tag
            // 32 leaves it false.
            hasAbilityOwnerId = input.ReadInt32(out abilityOwnerId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AbilityResultEndAction(input, extensionRegistry);
    }
    public static AbilityResultEndAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AbilityResultEndAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int TargetId {
      get { return targetId_; }
    }
    
    public int AbilityId {
      get { return abilityId_; }
    }
    
    public int AbilityInstanceId {
      get { return abilityInstanceId_; }
    }
    
    public bool HasAbilityOwnerId {
      get { return hasAbilityOwnerId; }
    }
    public int AbilityOwnerId {
      get { return abilityOwnerId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields 1 to 3 are written even when they are zero.
      output.WriteInt32(1, targetId_);
      output.WriteInt32(2, abilityId_);
      output.WriteInt32(3, abilityInstanceId_);
      if (hasAbilityOwnerId) {
        output.WriteInt32(4, abilityOwnerId_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Must match what WriteTo emits. For example, three fields holding values below 128 cost one
    /// tag byte plus one value byte each, 6 bytes in all. A negative int32 is written as a 10-byte
    /// varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, targetId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, abilityId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, abilityInstanceId_);
      if (hasAbilityOwnerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, abilityOwnerId_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      AbilityResultEndAction other = obj as AbilityResultEndAction;
      if (other == null) {
        return false;
      }
      if ((targetId_ != other.targetId_)) {
        return false;
      }
      if ((abilityId_ != other.abilityId_)) {
        return false;
      }
      if ((abilityInstanceId_ != other.abilityInstanceId_)) {
        return false;
      }
      // Owner ids are compared only when both messages have one, so two messages that lack it are
      // equal whatever their stored owner values.
      if ((hasAbilityOwnerId != other.hasAbilityOwnerId) || (hasAbilityOwnerId && !abilityOwnerId_.Equals(other.abilityOwnerId_))) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("targetId", true, targetId_, writer);
      PrintField("abilityId", true, abilityId_, writer);
      PrintField("abilityInstanceId", true, abilityInstanceId_, writer);
      // The presence flag decides whether the owner field is printed, while the other three fields
      // are always printed.
      PrintField("abilityOwnerId", hasAbilityOwnerId, abilityOwnerId_, writer);
    }
  }
  
  #endregion
  
}
