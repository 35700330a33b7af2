/*
 * Holds an immutable reply with a commander path id, a slot id and a Reward, and converts it to
 * and from the protobuf wire format. Values come from the three-argument constructor or from the
 * stream constructor, which reads tags until the input ends and fills the readonly fields. WriteTo
 * and CalcSerializedSize then emit and measure the same fields in field-number order. The two ints
 * are always written, even when zero, while a null Reward is left out of both the bytes and the
 * size.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathSlotRewardResponse : pb::GeneratedMessageLite<CommanderPathSlotRewardResponse> {

    private CommanderPathSlotRewardResponse() {}
    private readonly int commanderPathId_;
    private readonly int slotId_;
    private readonly global::Sh.Settings.Reward reward_;
    /// <summary>
    /// Field number 523 under which this reply is attached to a BaseResponse; Cmd is the extension
    /// handle typed for that pairing.
    /// </summary>
    public const int CmdFieldNumber = 523;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CommanderPathSlotRewardResponse> Cmd;
    /// <summary>
    /// Shared empty instance with both ints at zero and no Reward, so Reward is null on it.
    /// </summary>
    private static readonly CommanderPathSlotRewardResponse defaultInstance = new CommanderPathSlotRewardResponse(0, 0, null);
    public CommanderPathSlotRewardResponse(int _commanderPathId, int _slotId, global::Sh.Settings.Reward _reward) {
      commanderPathId_ = _commanderPathId;
      slotId_ = _slotId;
      reward_ = _reward;
    }

    /// <summary>
    /// Each tag packs field number and wire type as (field &lt;&lt; 3) | type, so 8 and 16 are
    /// varint fields 1 and 2, and 26 is length-delimited field 3. A field that appears twice keeps
    /// the last value read.
    /// </summary>
    public CommanderPathSlotRewardResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 never occurs in valid protobuf input, so parsing aborts.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends this message when it is embedded as a group, so parsing returns
          // here.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8: {
          input.ReadInt32(out commanderPathId_);
          break;
        }
        case 16: {
          input.ReadInt32(out slotId_);
          break;
        }
        case 26: {
          // Reward.DefaultInstance is passed as the prototype for the nested message.
          reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();
    }
    static CommanderPathSlotRewardResponse() {
      // Reading LocationResponses.Descriptor makes the runtime run that type's static
      // initialization before this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathSlotRewardResponse(input, extensionRegistry);
    }

    public static CommanderPathSlotRewardResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override CommanderPathSlotRewardResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int CommanderPathId {
      get { return commanderPathId_; }
    }
    public int SlotId {
      get { return slotId_; }
    }
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, commanderPathId_);
      output.WriteInt32(2, slotId_);
      if (reward_ != null) {
        output.WriteMessage(3, reward_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      // Each int costs one tag byte plus its varint: a commanderPathId of 5 adds 2 bytes, 300 adds
      // 3, and any negative value adds 11 because a negative int32 is sign-extended to ten varint
      // bytes.
      serialized += pb::CodedOutputStream.ComputeInt32Size(1, commanderPathId_);
      serialized += pb::CodedOutputStream.ComputeInt32Size(2, slotId_);
      if (reward_ != null) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(3, reward_);
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CommanderPathSlotRewardResponse other = obj as CommanderPathSlotRewardResponse;
      if (other == null) return false;
      if (commanderPathId_ != other.commanderPathId_) return false;
      if (slotId_ != other.slotId_) return false;
      // A null Reward equals only another null; otherwise Reward.Equals decides, and it receives
      // other.reward_ even when that is null.
      if ((reward_ == null && other.reward_ != null) || (reward_ != null && !reward_.Equals(other.reward_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("commanderPathId", true, commanderPathId_, writer);
      PrintField("slotId", true, slotId_, writer);
      PrintField("reward", true, reward_, writer);
    }
    #endregion
  }
  #endregion 


}

#endregion Designer generated code
