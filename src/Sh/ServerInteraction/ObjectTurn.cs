/*
 * Holds one immutable record of an object id, an optional BaseAction and a float time, and
 * converts it to and from protocol buffer wire format. A caller either builds it with the
 * three-argument constructor or parses it with the stream constructor. WriteTo then emits field 1
 * and field 3 every time and field 2 only when the action is non-null, and SerializedSize counts
 * exactly those bytes.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObjectTurn : pb::GeneratedMessageLite<ObjectTurn> {
    private ObjectTurn() {
    }
    private readonly int objectId_;
    private readonly BaseAction action_;
    private readonly float time_;
    public ObjectTurn(
	int _objectId,
	BaseAction _action,
	float _time) {
      objectId_ = _objectId;
      action_ = _action;
      time_ = _time;
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, objectId_);
      if (action_ != null) {
        output.WriteMessage(2, action_);
      }
      output.WriteFloat(3, time_);
    }
    /// <summary>
    /// Reads tags until the stream ends. Tag 8 is field 1 as a varint, 18 is field 2 as a
    /// length-delimited message and 29 is field 3 as a fixed 32-bit float. Other tags go to
    /// ParseUnknownField, and a zero tag throws. A field absent from the input keeps its default of
    /// 0 or null.
    /// </summary>
    public ObjectTurn(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends parsing here, and whatever fields were read so far are kept.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }

            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out objectId_);
            break;
          }
          case 18: {
            action_ = input.ReadMessage<BaseAction>(BaseAction.DefaultInstance, extensionRegistry)
;
            break;
          }
          case 29: {
            input.ReadFloat(out time_);
            break;
          }
        } /// switch
      } /// while
      input.CheckLastTagZero();
    }
    private static readonly ObjectTurn defaultInstance;
    static ObjectTurn() {
      defaultInstance = new ObjectTurn(0, null, 0f);
      // The comparison result is discarded. Reading Battle.Descriptor here makes Battle's static
      // initialization run if it has not already run.
      object.ReferenceEquals(Battle.Descriptor, null);
    }
    public static ObjectTurn DefaultInstance {
      get { return defaultInstance; }
    }

    public override ObjectTurn DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ObjectTurn(input, extensionRegistry);
    }
    public int ObjectId {
      get { return objectId_; }
    }
    
    public BaseAction Action {
      get { return action_; }
    }
    
    public float Time {
      get { return time_; }
    }
    
    public override bool Equals(object obj) {
      ObjectTurn other = obj as ObjectTurn;
      if (other == null) return false;
      if(!objectId_.Equals(other.objectId_)) return false;
      if(!((action_ == null && other.action_ == null) || (action_ != null && action_.Equals(other.action_)))) return false;
      // This uses != on floats, so a message whose time is NaN is unequal even to itself.
      if(time_ != other.time_) return false;
      return true;
    }
    
    public override int GetHashCode() { return 0; }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("objectId", true, objectId_, writer);
      PrintField("action", true, action_, writer);
      PrintField("time", true, time_, writer);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds tag plus payload per field. With objectId 5, no action and time 1.5f, field 1 costs 1+1
    /// and field 3 costs 1+4, so the total is 7 bytes. A negative objectId needs a 10-byte varint,
    /// making field 1 alone 11 bytes. The action counts only when non-null, which matches WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int __size__ = 0;
      __size__ += pb::CodedOutputStream.ComputeInt32Size(1, objectId_);
      if (action_ != null) {
        __size__ += pb::CodedOutputStream.ComputeMessageSize(2, action_);
      }
      __size__ += pb::CodedOutputStream.ComputeFloatSize(3, time_);
      return __size__;
    }
  }

  #endregion
  
}
