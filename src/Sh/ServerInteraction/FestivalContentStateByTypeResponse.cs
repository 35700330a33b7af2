/*
 * Holds an immutable reply with a festival id and an ordered, read-only list of
 * FestivalContentState messages, and converts it to and from the protobuf wire format. The list
 * constructor wraps the caller's list, or uses a cached empty collection when given null. The
 * stream constructor fills the fields from tags 8 and 18 and falls back to the same empty
 * collection when no list was read. WriteTo always emits the id but emits the list only when it
 * has elements, and CalcSerializedSize sums the same parts.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalContentStateByTypeResponse : pb::GeneratedMessageLite<FestivalContentStateByTypeResponse> {

    private FestivalContentStateByTypeResponse() {
      states_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>();
    }
    private readonly int festivalId_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState> states_;
    /// <summary>
    /// Field number 524 for attaching this reply to a BaseResponse through the Cmd extension.
    /// </summary>
    public const int CmdFieldNumber = 524;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FestivalContentStateByTypeResponse> Cmd;
    /// <summary>
    /// The default instance has id 0 and, because null is passed, the cached empty state list.
    /// </summary>
    private static readonly FestivalContentStateByTypeResponse defaultInstance = new FestivalContentStateByTypeResponse(0, null);
    public FestivalContentStateByTypeResponse(int _festivalId, scg::IList<global::Sh.ServerInteraction.FestivalContentState> _states) {
      festivalId_ = _festivalId;
      // ReadOnlyCollection wraps _states rather than copying it, so later changes made through the
      // caller's list show through StatesList.
      states_ = _states == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState>(_states);
    }

    /// <summary>
    /// Tag 8 is varint field 1 (festivalId); tag 18 is length-delimited field 2, since (2 &lt;&lt;
    /// 3) | 2 = 18.
    /// </summary>
    public FestivalContentStateByTypeResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // Tag 0 is never valid, so it aborts parsing.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag closes this message when it is embedded as a group.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8: {
          input.ReadInt32(out festivalId_);
          break;
        }
        case 18: {
          // Each tag 18 replaces states_ with the collection ReadMessageArray returns for that
          // tag, with FestivalContentState.DefaultInstance as the element prototype.
          states_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalContentState>(tag, global::Sh.ServerInteraction.FestivalContentState.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // If no tag 18 was read, states_ is still null at this point. The cached empty collection
      // takes its place so that StatesNullOrEmpty and Equals can read Count.
      if (states_ == null) {
        states_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalContentState>();
      }
      input.CheckLastTagZero();
    }
    static FestivalContentStateByTypeResponse() {
      // Touching LocationResponses.Descriptor runs that type's static initialization first; the
      // result of the comparison is ignored.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    #region Rest of Message definition...
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FestivalContentStateByTypeResponse(input, extensionRegistry);
    }

    public static FestivalContentStateByTypeResponse DefaultInstance {
      get { return defaultInstance; } 
    }

    public override FestivalContentStateByTypeResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int FestivalId {
      get { return festivalId_; }
    }
    public bool StatesNullOrEmpty {
      get { return states_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FestivalContentState> StatesList {
      get { return states_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, festivalId_);
      if (states_ != null && states_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.FestivalContentState>(2, states_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      serialized += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      // Each element costs a tag byte, a length varint and its own size. For example, festivalId 7
      // and two 3-byte states give 2 + 2 × (1 + 1 + 3) = 12 bytes, and an empty list adds nothing,
      // matching WriteTo.
      if (states_ != null) {
      foreach (global::Sh.ServerInteraction.FestivalContentState element in states_) {
        serialized += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      }
      
      return serialized;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      FestivalContentStateByTypeResponse other = obj as FestivalContentStateByTypeResponse;
      if (other == null) return false;
      if (festivalId_ != other.festivalId_) return false;
      {
        // The same collection instance counts as equal at once. Otherwise the lists must match in
        // length and then element by element in order, so a reordered list is unequal.
        if (states_ != other.states_) {
          if (states_.Count != other.states_.Count) {
            return false;
          }
          for (int ix = 0; ix < states_.Count; ix++) {
            if (!states_[ix].Equals(other.states_[ix])) {
              return false;
            }
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalId", true, festivalId_, writer);
      PrintField("states", states_, writer);
    }
    #endregion
  }
  #endregion 


}

#endregion Designer generated code
