/*
 * Carries a single 32-bit notification id as a protocol buffer lite message that attaches to a
 * BaseRequest as extension field 106 through the Cmd slot. Callers build it with the public
 * constructor, and readers rebuild it from a coded stream by calling Create on DefaultInstance,
 * which runs the parsing constructor. WriteTo and SerializedSize then emit and measure that same
 * single field. Instances never change after construction.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ApplyNotificationRequest : pb::GeneratedMessageLite<ApplyNotificationRequest> {
    /// <summary>
    /// Built through the private constructor, so NotificationId is 0; it is the prototype that
    /// Create is called on.
    /// </summary>
    private static readonly ApplyNotificationRequest defaultInstance = new ApplyNotificationRequest();
    
    private ApplyNotificationRequest() {
    }
    
    public const int CmdFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest,
        global::Sh.ServerInteraction.ApplyNotificationRequest> Cmd;
    /// <summary>
    /// Reading SystemRequests.Descriptor makes the runtime run that class's static initialization
    /// first; the comparison result itself is discarded.
    /// </summary>
    static ApplyNotificationRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemRequests.Descriptor, null);
    }
    
    private readonly int notificationId_;
    public ApplyNotificationRequest(int _notificationId) {
      notificationId_ = _notificationId;
    }
    
    /// <summary>
    /// Reads tags until ReadTag returns false. A zero tag throws InvalidTag, an end-group tag stops
    /// reading early, and any tag other than 8 is handed to ParseUnknownField instead of failing.
    /// </summary>
    public ApplyNotificationRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 with varint wire type (1 << 3 | 0). If it repeats, the last value
          // read wins; if it is absent, the id stays 0.
          case 8: {
            input.ReadInt32(out notificationId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
      
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.ApplyNotificationRequest(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.ApplyNotificationRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override global::Sh.ServerInteraction.ApplyNotificationRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int NotificationId {
      get { return notificationId_; }
    }
    
    /// <summary>
    /// Field 1 is written even when the id is 0, so the output is never empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, notificationId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;    
      size += pb::CodedOutputStream.ComputeInt32Size(1, notificationId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ApplyNotificationRequest other = obj as ApplyNotificationRequest;
      if (other == null) {
        return false;
      }
      if (!object.Equals(notificationId_, other.notificationId_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("notificationId", true, notificationId_, writer);
    }
    
  }
}
