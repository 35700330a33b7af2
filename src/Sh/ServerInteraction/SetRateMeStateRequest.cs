/*
 * Wraps a RateMeState sub-message in a protocol buffer lite message bound to BaseRequest as
 * extension field 110 through Cmd. The state is supplied by the public constructor or decoded from
 * field 1 with RateMeState.DefaultInstance as the prototype. WriteTo and CalcSerializedSize share
 * the same null check, so a missing state adds no bytes and SerializedSize stays in line with what
 * is written.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetRateMeStateRequest : pb::GeneratedMessageLite<SetRateMeStateRequest> {
    private static readonly SetRateMeStateRequest defaultInstance = new SetRateMeStateRequest();
    
    private SetRateMeStateRequest() {
    }
    
    public const int CmdFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.SetRateMeStateRequest> Cmd;
    static SetRateMeStateRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    /// <summary>
    /// Null means no state; the default instance and input without tag 10 leave it that way.
    /// </summary>
    private readonly global::Sh.ServerInteraction.RateMeState state_;
    public SetRateMeStateRequest(global::Sh.ServerInteraction.RateMeState _state) {
      state_ = _state;
    }
    
    /// <summary>
    /// Tag 0 throws, an end-group tag ends parsing at once, tag 10 fills state_, and anything else
    /// is passed to ParseUnknownField.
    /// </summary>
    public SetRateMeStateRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Length-delimited field 1; a later duplicate replaces the earlier state.
          case 10: {
            state_ = input.ReadMessage(global::Sh.ServerInteraction.RateMeState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.SetRateMeStateRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.SetRateMeStateRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.SetRateMeStateRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.RateMeState State {
      get { return state_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (state_ != null) {
        output.WriteMessage(1, state_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, a state whose body is 4 bytes gives 1 tag byte + 1 length byte + 4 = 6, and a
    /// null state gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;    
      if (state_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, state_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Null states on both sides compare equal; otherwise RateMeState's Equals is used.
    /// </summary>
    public override bool Equals(object obj) {
      SetRateMeStateRequest other = obj as SetRateMeStateRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(state_, other.state_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("state", true, state_, writer);
    }
    
  }
}
