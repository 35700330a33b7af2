/*
 * Defines two immutable protocol buffer lite messages used as responses: one holds a player's
 * profile data plus character-with-clan information, and the other holds a single super event.
 * Each can be built directly from its parts or parsed from a coded input stream. Each serializes
 * only its non-null fields, as length-delimited submessages. Both expose a shared empty default
 * instance used as a parsing prototype, and both declare an extension field number and a Cmd
 * extension of BaseResponse. Their static constructors read SystemResponses.Descriptor so that
 * class is initialized before either message is used.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerProfileResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<PlayerProfileResponse> {
    /// <summary>
    /// Shared empty instance with both fields null; it serializes to zero bytes and is what
    /// DefaultInstance returns.
    /// </summary>
    private static readonly PlayerProfileResponse defaultInstance = new PlayerProfileResponse();
    private readonly global::Sh.ServerInteraction.PlayerProfileData profileData_;
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo characterWithClanInfo_;
    private PlayerProfileResponse() { }
    /// <summary>
    /// Either argument may be null; a null part is left out both when writing and when computing
    /// the size.
    /// </summary>
    public PlayerProfileResponse(PlayerProfileData _profileData, CharacterWithClanInfo _characterWithClanInfo) {
      profileData_ = _profileData;
      characterWithClanInfo_ =_characterWithClanInfo;
    }
    
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Tag 10 is field 1 with wire
    /// type 2 (1 &lt;&lt; 3 | 2) and tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), so both
    /// fields arrive as length-delimited submessages.
    /// </summary>
    public PlayerProfileResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
            case 0: {
              // Tag 0 is never a valid field key, so the stream is rejected instead of being read
              // further.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown fields are handed to the base class so their bytes are consumed rather than
            // misread as later fields.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // If field 1 appears more than once, each occurrence replaces the earlier value, so
            // the last one wins.
            profileData_ = input.ReadMessage(global::Sh.ServerInteraction.PlayerProfileData.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            characterWithClanInfo_ = input.ReadMessage(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static PlayerProfileResponse() {
      // Reading the descriptor forces the SystemResponses static setup to run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerProfileResponse(input, extensionRegistry);
    }
    
    public static PlayerProfileResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlayerProfileResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number under which this message is attached to a BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 122;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PlayerProfileResponse> Cmd;
    public PlayerProfileData ProfileData {
      get { return profileData_; }
    }
    public CharacterWithClanInfo CharacterWithClanInfo {
      get { return characterWithClanInfo_; }
    }
    /// <summary>
    /// Fields are written in field-number order, and each null field is skipped entirely, so an
    /// empty response writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (profileData_ != null) {
        output.WriteMessage(1, profileData_);
      }
      if (characterWithClanInfo_ != null) {
        output.WriteMessage(2, characterWithClanInfo_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (profileData_ != null) {
        // ComputeMessageSize counts the tag, the length prefix and the nested message bytes,
        // matching what WriteMessage emits.
        size += pb::CodedOutputStream.ComputeMessageSize(1, profileData_);
      }
      if (characterWithClanInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, characterWithClanInfo_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      PlayerProfileResponse other = obj as PlayerProfileResponse;
      if (other == null) {
        return false;
      }
      // Two null fields count as equal, while a null on only one side makes the messages unequal.
      if (profileData_ == null ? other.profileData_ != null : !profileData_.Equals(other.profileData_)) {
        return false;
      }
      if (characterWithClanInfo_ == null ? other.characterWithClanInfo_ != null : !characterWithClanInfo_.Equals(other.characterWithClanInfo_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("profileData", true, profileData_, writer);
      PrintField("characterWithClanInfo", true, characterWithClanInfo_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SuperEventResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<SuperEventResponse> {
    private static readonly SuperEventResponse defaultInstance = new SuperEventResponse();
    private readonly global::Sh.ServerInteraction.SuperEvent superEvent_;
    private SuperEventResponse() { }
    public SuperEventResponse(SuperEvent _superEvent) {
      superEvent_ = _superEvent;
    }
    
    /// <summary>
    /// Uses the same parse loop as the profile response, with tag 10 (field 1, wire type 2) holding
    /// the super event.
    /// </summary>
    public SuperEventResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // A later occurrence of field 1 overwrites an earlier one.
            superEvent_ = input.ReadMessage(global::Sh.ServerInteraction.SuperEvent.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static SuperEventResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SuperEventResponse(input, extensionRegistry);
    }
    
    public static SuperEventResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SuperEventResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number on BaseResponse, one above the profile response's 122.
    /// </summary>
    public const int CmdFieldNumber = 123;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.SuperEventResponse> Cmd;
    public SuperEvent SuperEvent {
      get { return superEvent_; }
    }
    /// <summary>
    /// A null super event writes no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (superEvent_ != null) {
        output.WriteMessage(1, superEvent_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (superEvent_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, superEvent_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SuperEventResponse other = obj as SuperEventResponse;
      if (other == null) {
        return false;
      }
      // Equality follows the same null rule as the profile response.
      if (superEvent_ == null ? other.superEvent_ != null : !superEvent_.Equals(other.superEvent_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("superEvent", true, superEvent_, writer);
    }
  }
  
}
