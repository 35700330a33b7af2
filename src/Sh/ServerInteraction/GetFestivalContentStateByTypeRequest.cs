/*
 * Defines an immutable request for the state of one content type within a festival, registered as
 * extension 339 of BaseRequest via its static Cmd field. It pairs an int32 festival id (field 1)
 * with a FestivalContentType enum (field 2); the default instance uses 0 and
 * FestivalContentType.NONE. Construction from values, WriteTo, and the stream constructor reached
 * through Create all work on the same two readonly fields. Equals and PrintTo compare and show
 * those fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetFestivalContentStateByTypeRequest : pb::GeneratedMessageLite<GetFestivalContentStateByTypeRequest> {
    private static readonly GetFestivalContentStateByTypeRequest defaultInstance = new GetFestivalContentStateByTypeRequest(0, global::Sh.Settings.FestivalContentType.NONE);
    public const int CmdFieldNumber = 339;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetFestivalContentStateByTypeRequest> Cmd;
    static GetFestivalContentStateByTypeRequest() {
      // Reading LocationRequests.Descriptor runs that type's static initialization ahead of this
      // one; the result is unused.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private GetFestivalContentStateByTypeRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetFestivalContentStateByTypeRequest(input, extensionRegistry);
    }
    
    private readonly int festivalId_;
    public static GetFestivalContentStateByTypeRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetFestivalContentStateByTypeRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public GetFestivalContentStateByTypeRequest(int _festivalId, global::Sh.Settings.FestivalContentType _contentType) {
      festivalId_ = _festivalId;
      contentType_ = _contentType;
    }
    
    public GetFestivalContentStateByTypeRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out festivalId_);
            break;
          }
          // Tag 16 is field 2 as a varint. ReadEnum stores the value into contentType_ by
          // reference, which a constructor may do with a readonly field.
          case 16: {
            input.ReadEnum<global::Sh.Settings.FestivalContentType>(ref contentType_);
            break;
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public int FestivalId {
      get { return festivalId_; }
    }
    
    private readonly global::Sh.Settings.FestivalContentType contentType_;
    public global::Sh.Settings.FestivalContentType ContentType {
      get { return contentType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, festivalId_);
      // The enum is written as its integer value, with the enum itself passed alongside; field 2
      // is written whatever the content type is.
      output.WriteEnum(2, (int) ContentType, ContentType);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// ComputeEnumSize works on the same integer cast that WriteEnum writes, so the two agree. For
    /// festival 10 and an enum value under 128, the total is 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, festivalId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ContentType);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      GetFestivalContentStateByTypeRequest other = obj as GetFestivalContentStateByTypeRequest;
      if (other == null) {
        return false;
      }
      if (FestivalId != other.FestivalId) {
        return false;
      }
      // Enum values are compared directly; two requests differ if either the festival or the
      // content type differs.
      if (ContentType != other.ContentType) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("festivalId", true, FestivalId, writer);
      PrintField("contentType", true, ContentType, writer);
    }
  }
  
}

#endregion
