/*
 * Defines response messages for the protocol buffers lite runtime and links each one to a
 * BaseResponse envelope as an extension. The SystemResponses static constructor builds one
 * extension descriptor per response type, each with its own field number. RegisterAllExtensions
 * copies those descriptors into a registry that parsing constructors receive, so extension fields
 * on a BaseResponse can be recognized. CommandsPackResponse holds a list of nested BaseResponse
 * envelopes, so one message can carry several responses, and ErrorResponse holds two strings. Each
 * message's static constructor reads the shared Descriptor field, which forces SystemResponses to
 * initialize and assign every Cmd extension.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  /// <summary>
  /// Holds the extension descriptors that tie each response type to BaseResponse, plus a method
  /// that registers all of them at once.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "1.0.2.0")]
  public static class SystemResponses {
    #region Static variables
    /// <summary>
    /// Only set to null and only read by the message types' static constructors, where the read
    /// matters for its side effect of running this class's static constructor.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// Runs once, before any static member of this class is first used, and assigns every Cmd
    /// field. Until it has run, each Cmd is null, and passing a null to RegisterAllExtensions would
    /// add nulls to the registry.
    /// </summary>
    static SystemResponses() {
      Descriptor = null;
      #region Extensions
      // Each descriptor pairs the extended type (BaseResponse), its default instance, the
      // payload's default instance and a field number, with the payload encoded as a message.
      // Numbers run from 100 to 126, and no two types share one.
      CommandsPackResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CommandsPackResponse>("Sh.ServerInteraction.CommandsPackResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CommandsPackResponse.DefaultInstance, null, 100, pbd::FieldType.Message);
      ErrorResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ErrorResponse>("Sh.ServerInteraction.ErrorResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ErrorResponse.DefaultInstance, null, 101, pbd::FieldType.Message);
      AuthorizationResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AuthorizationResponse>("Sh.ServerInteraction.AuthorizationResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.AuthorizationResponse.DefaultInstance, null, 102, pbd::FieldType.Message);
      AuthorizationFailResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AuthorizationFailResponse>("Sh.ServerInteraction.AuthorizationFailResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.AuthorizationFailResponse.DefaultInstance, null, 103, pbd::FieldType.Message);
      ChangeServerUrlResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChangeServerUrlResponse>("Sh.ServerInteraction.ChangeServerUrlResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ChangeServerUrlResponse.DefaultInstance, null, 104, pbd::FieldType.Message);
      ShowWindowResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ShowWindowResponse>("Sh.ServerInteraction.ShowWindowResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ShowWindowResponse.DefaultInstance, null, 105, pbd::FieldType.Message);
      CheckAccountResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CheckAccountResponse>("Sh.ServerInteraction.CheckAccountResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CheckAccountResponse.DefaultInstance, null, 106, pbd::FieldType.Message);
      // The numbering skips 107 here, and 111 further down, so no extension in this class uses
      // those numbers.
      VisitPlayerResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.VisitPlayerResponse>("Sh.ServerInteraction.VisitPlayerResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.VisitPlayerResponse.DefaultInstance, null, 108, pbd::FieldType.Message);
      LinkGameResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.LinkGameResponse>("Sh.ServerInteraction.LinkGameResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.LinkGameResponse.DefaultInstance, null, 109, pbd::FieldType.Message);
      NotificationsResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NotificationsResponse>("Sh.ServerInteraction.NotificationsResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.NotificationsResponse.DefaultInstance, null, 110, pbd::FieldType.Message);
      ServerStopPlannedResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ServerStopPlannedResponse>("Sh.ServerInteraction.ServerStopPlannedResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ServerStopPlannedResponse.DefaultInstance, null, 112, pbd::FieldType.Message);
      RateMeStateResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.RateMeStateResponse>("Sh.ServerInteraction.RateMeStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.RateMeStateResponse.DefaultInstance, null, 113, pbd::FieldType.Message);
      AdminMessagesResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AdminMessagesResponse>("Sh.ServerInteraction.AdminMessagesResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.AdminMessagesResponse.DefaultInstance, null, 114, pbd::FieldType.Message);
      ChatMessagesResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChatMessagesResponse>("Sh.ServerInteraction.ChatMessagesResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ChatMessagesResponse.DefaultInstance, null, 115, pbd::FieldType.Message);
      ChatStatusResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ChatStatusResponse>("Sh.ServerInteraction.ChatStatusResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ChatStatusResponse.DefaultInstance, null, 116, pbd::FieldType.Message);
      ClientVersionInfoResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClientVersionInfoResponse>("Sh.ServerInteraction.ClientVersionInfoResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ClientVersionInfoResponse.DefaultInstance, null, 117, pbd::FieldType.Message);
      ComplainChatMsgResultResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ComplainChatMsgResultResponse>("Sh.ServerInteraction.ComplainChatMsgResultResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.ComplainChatMsgResultResponse.DefaultInstance, null, 118, pbd::FieldType.Message);
      OfferChangesResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.OfferChangesResponse>("Sh.ServerInteraction.OfferChangesResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.OfferChangesResponse.DefaultInstance, null, 119, pbd::FieldType.Message);
      OfferApplicationFailedResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.OfferApplicationFailedResponse>("Sh.ServerInteraction.OfferApplicationFailedResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.OfferApplicationFailedResponse.DefaultInstance, null, 120, pbd::FieldType.Message);
      PushNotificationSettingsResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PushNotificationSettingsResponse>("Sh.ServerInteraction.PushNotificationSettingsResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.PushNotificationSettingsResponse.DefaultInstance, null, 121, pbd::FieldType.Message);
      PlayerProfileResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PlayerProfileResponse>("Sh.ServerInteraction.PlayerProfileResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.PlayerProfileResponse.DefaultInstance, null, 122, pbd::FieldType.Message);
      SuperEventResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.SuperEventResponse>("Sh.ServerInteraction.SuperEventResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.SuperEventResponse.DefaultInstance, null, 123, pbd::FieldType.Message);
      SendPresentResultResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.SendPresentResultResponse>("Sh.ServerInteraction.SendPresentResultResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.SendPresentResultResponse.DefaultInstance, null, 124, pbd::FieldType.Message);
      PresentsStateResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PresentsStateResponse>("Sh.ServerInteraction.PresentsStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.PresentsStateResponse.DefaultInstance, null, 125, pbd::FieldType.Message);
      AdsStateResponse.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AdsStateResponse>("Sh.ServerInteraction.AdsStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.AdsStateResponse.DefaultInstance, null, 126, pbd::FieldType.Message);
      #endregion
      
    }
    /// <summary>
    /// Adds all 25 extensions assigned in the static constructor, one per response type. Calling
    /// this static method first runs the static constructor, so every Cmd is set before it is
    /// added. Without this step a BaseResponse parsed with the registry would not recognize fields
    /// 100 to 126 as these responses.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.CommandsPackResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ErrorResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AuthorizationResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AuthorizationFailResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ChangeServerUrlResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ShowWindowResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.CheckAccountResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.VisitPlayerResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.LinkGameResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.NotificationsResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ServerStopPlannedResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.RateMeStateResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AdminMessagesResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ChatMessagesResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ChatStatusResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ClientVersionInfoResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.OfferChangesResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.OfferApplicationFailedResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.PushNotificationSettingsResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.PlayerProfileResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.SuperEventResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.SendPresentResultResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.PresentsStateResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.AdsStateResponse.Cmd);
    }
  }
  #region Messages
  /// <summary>
  /// A response that bundles several BaseResponse envelopes in one repeated field, number 1. Its
  /// own extension number on BaseResponse is 100.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "1.0.2.0")]
  public sealed class CommandsPackResponse : pb::GeneratedMessageLite<CommandsPackResponse> {
    /// <summary>
    /// Shared empty instance built from a null list, so its collection is the cached empty one
    /// rather than null.
    /// </summary>
    private static readonly CommandsPackResponse defaultInstance = new CommandsPackResponse(null);
    public const int CmdFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CommandsPackResponse> Cmd;
    /// <summary>
    /// Never null after either constructor finishes. ResponsesNullOrEmpty and Equals depend on this
    /// because they read Count without a null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.BaseResponse> responses_;
    /// <summary>
    /// A null list becomes the cached empty read-only collection. Any other list is wrapped rather
    /// than copied, so later changes the caller makes to that list show through ResponsesList.
    /// </summary>
    public CommandsPackResponse(scg::IList<global::Sh.ServerInteraction.BaseResponse> _responses) {
      responses_ = _responses == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseResponse>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.BaseResponse>(_responses);
    }
    
    #region Constructors
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Tag 10 is field 1 with wire
    /// type 2, length-delimited: (1 &lt;&lt; 3) | 2 = 10. Tag 0 is rejected as invalid, and every
    /// other tag goes to ParseUnknownField with the registry.
    /// </summary>
    public CommandsPackResponse(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // returns to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            responses_ = input.ReadMessageArray<global::Sh.ServerInteraction.BaseResponse>(tag, global::Sh.ServerInteraction.BaseResponse.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A stream with no field 1 leaves the field unset, so it falls back to the cached empty
      // collection to keep the non-null rule.
      if (responses_ == null) { 
        responses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BaseResponse>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading SystemResponses.Descriptor forces that class's static constructor to run, which
    /// assigns Cmd here and on every other response type.
    /// </summary>
    static CommandsPackResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    #endregion
    /// <summary>
    /// Factory the runtime calls through the default instance to parse a new CommandsPackResponse
    /// from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommandsPackResponse(input, extensionRegistry);
    }
    public static CommandsPackResponse DefaultInstance {
      get { return defaultInstance; }
    }
    public override CommandsPackResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Despite the name it only checks Count, which is safe because responses_ is never null once
    /// constructed.
    /// </summary>
    public bool ResponsesNullOrEmpty {
      get { return responses_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.BaseResponse> ResponsesList {
      get { return responses_; }
    }
    /// <summary>
    /// Field 1 is written only when there is at least one element, so an empty pack writes nothing
    /// and its serialized size is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (responses_ != null && responses_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.BaseResponse>(1, responses_);
      }
    }
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Sums the encoded size of field 1 for each element, covering its tag, length prefix and body.
    /// An empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (responses_ != null) {
        foreach(global::Sh.ServerInteraction.BaseResponse element in responses_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Returns the same value for every instance, which stays consistent with Equals because equal
    /// messages always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two packs are equal when their lists hold the same count and elements are pairwise equal in
    /// order. For example [A, B] equals [A, B] but not [B, A]. When both share the same collection
    /// object, the element loop is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      CommandsPackResponse other = obj as CommandsPackResponse;
      if (other == null) return false;
      if (responses_ != other.responses_) {
        if (responses_.Count != other.responses_.Count) return false;
        for (int ix = 0; ix < responses_.Count; ix++)
          if (!responses_[ix].Equals(other.responses_[ix])) return false;
      }
      return true;
    }
    /// <summary>
    /// Appends the responses list to the text form under the name "responses".
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("responses", responses_, writer);
    }
  }
  
  /// <summary>
  /// A response carrying two optional strings, ticket (field 1) and message (field 2). Its
  /// extension number on BaseResponse is 101.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "1.0.2.0")]
  public sealed class ErrorResponse : pb::GeneratedMessageLite<ErrorResponse> {
    /// <summary>
    /// Shared empty instance with both strings null. The casts pick the two-string constructor.
    /// </summary>
    private static readonly ErrorResponse defaultInstance = new ErrorResponse((string)null, (string)null);
    public const int CmdFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ErrorResponse> Cmd;
    private readonly string ticket_;
    private readonly string message_;
    /// <summary>
    /// Leaves both fields null, and nothing in the shown code calls it.
    /// </summary>
    private ErrorResponse() {
    }
    /// <summary>
    /// Stores both strings as given, null included, with no checks.
    /// </summary>
    public ErrorResponse(string _ticket, string _message) {
      ticket_ = _ticket;
      message_ = _message;
    }
    #region Constructors
    /// <summary>
    /// Tag 10 is field 1 (ticket) and tag 18 is field 2 (message): (2 &lt;&lt; 3) | 2 = 18, both
    /// length-delimited. If a field appears more than once, the last value read wins because each
    /// read overwrites the field.
    /// </summary>
    public ErrorResponse(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadString(out ticket_);
            break;
          }
          case 18: {
            input.ReadString(out message_);
            break;
          }
        }
      }
      // A field missing from the stream stays null, unlike the list in CommandsPackResponse, which
      // falls back to an empty collection.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Same initialization trigger as in CommandsPackResponse, so the Cmd extensions are set once
    /// this type is initialized.
    /// </summary>
    static ErrorResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ErrorResponse(input, extensionRegistry);
    }
    public static ErrorResponse DefaultInstance {
      get { return defaultInstance; }
    }
    public override ErrorResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string Ticket {
      get { return ticket_; }
    }
    public string Message {
      get { return message_; }
    }
    /// <summary>
    /// Writes both fields in field-number order, passing the stored strings directly, so how a null
    /// field is encoded is left to the stream's WriteString.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, ticket_);
      output.WriteString(2, message_);
    }
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Adds the encoded sizes of fields 1 and 2, each computed by the library's string size helper.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, ticket_);
      size += pb::CodedOutputStream.ComputeStringSize(2, message_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// String != compares contents, so two responses with equal text in both fields are equal. Two
    /// nulls also match, so two default instances compare as equal.
    /// </summary>
    public override bool Equals(object obj) {
      ErrorResponse other = obj as ErrorResponse;
      if (other == null) return false;
      if (ticket_ != other.ticket_) return false;
      if (message_ != other.message_) return false;
      return true;
    }
    /// <summary>
    /// Appends the ticket and message fields to the text form in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("ticket", true, ticket_, writer);
      PrintField("message", true, message_, writer);
    }
  }
  #endregion
  
  
  #region Commands
  #endregion

  #region Services
  #endregion
}

#endregion Designer generated code
