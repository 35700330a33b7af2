/*
 * Combines an int32 player id with an optional CopiedLocationChanges sub-message, as a protocol
 * buffer lite message attached to BaseRequest as extension field 107 through Cmd. Construction
 * sets both values once, parsing fills them from a coded stream, and HasLocationChanges reports
 * whether the second field is present. The id is always serialized as field 1. Field 2 is written
 * and counted only when the location changes are non-null, which keeps WriteTo and SerializedSize
 * consistent.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerRequest : pb::GeneratedMessageLite<PlayerRequest> {
    private static readonly PlayerRequest defaultInstance = new PlayerRequest();
    
    private PlayerRequest() {
    }
    
    public const int CmdFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.PlayerRequest> Cmd;
    static PlayerRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    private readonly int playerId_;
    /// <summary>
    /// Null means absent; HasLocationChanges, WriteTo, CalcSerializedSize and PrintTo all key off
    /// that.
    /// </summary>
    private readonly global::Sh.ServerInteraction.CopiedLocationChanges locationChanges_;
    public PlayerRequest(int _playerId, global::Sh.ServerInteraction.CopiedLocationChanges _locationChanges) {
      playerId_ = _playerId;
      locationChanges_ = _locationChanges;
    }
    
    public PlayerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint. Tags may arrive in any order because each case only sets
          // its own field.
          case 8: {
            input.ReadInt32(out playerId_);
            break;
          }
          // Tag 18 is field 2, length-delimited (2 << 3 | 2). A later duplicate replaces the
          // earlier sub-message.
          case 18: {
            locationChanges_ = input.ReadMessage(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.PlayerRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.PlayerRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.PlayerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PlayerId {
      get { return playerId_; }
    }
    
    public bool HasLocationChanges {
      get { return locationChanges_ != null; }
    }
    public global::Sh.ServerInteraction.CopiedLocationChanges LocationChanges {
      get { return locationChanges_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, playerId_);
      if (locationChanges_ != null) {
        output.WriteMessage(2, locationChanges_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, id 7 with no location changes gives 2 bytes: one tag byte and one varint byte.
    /// A present sub-message adds its tag, length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;    
      size += pb::CodedOutputStream.ComputeInt32Size(1, playerId_);
      if (locationChanges_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, locationChanges_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      PlayerRequest other = obj as PlayerRequest;
      if (other == null) {
        return false;
      }
      // Both fields must match. object.Equals boxes the ids and treats two null location changes
      // as equal.
      if (!object.Equals(playerId_, other.playerId_)) return false;
      if (!object.Equals(locationChanges_, other.locationChanges_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("playerId", true, playerId_, writer);
      // Here the presence flag comes from HasLocationChanges, whereas the id is always passed
      // true.
      PrintField("locationChanges", HasLocationChanges, locationChanges_, writer);
    }
    
  }
}
