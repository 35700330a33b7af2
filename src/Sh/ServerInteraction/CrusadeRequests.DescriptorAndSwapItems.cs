/*
 * Crusade request messages are wired into BaseRequest as protocol buffer extensions. The static
 * CrusadeRequests class builds one Cmd extension handle per message in its static constructor,
 * numbered 901, 902, 903 and 905. RegisterAllExtensions adds those four handles to a registry so a
 * parser can recognize them. SwapCrusadeItemsRequest carries two required item indexes stored in
 * fields 2 and 3, and its static constructor touches CrusadeRequests.Descriptor so the handles
 * exist before the message is used.
 */
using System.Text;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CrusadeRequests {
  
    #region Static variables
    /// <summary>
    /// Holds no data and is set to null; message types read it only to force this class's static
    /// constructor to run.
    /// </summary>
    internal static readonly object Descriptor;
    static CrusadeRequests() {
      Descriptor = null;
      // Each handle gets the full extension name, BaseRequest's default instance, the message's
      // default instance, the extension number (901 here) and the field type Message.
      global::Sh.ServerInteraction.SwapCrusadeItemsRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SwapCrusadeItemsRequest>(
          "Sh.ServerInteraction.SwapCrusadeItemsRequest.cmd",
          BaseRequest.DefaultInstance, null,
          global::Sh.ServerInteraction.SwapCrusadeItemsRequest.DefaultInstance,
          null,
          901,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.StartCrusadeRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartCrusadeRequest>(
          "Sh.ServerInteraction.StartCrusadeRequest.cmd",
          BaseRequest.DefaultInstance, null,
          global::Sh.ServerInteraction.StartCrusadeRequest.DefaultInstance,
          null,
          902,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.CrusadeBuyRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CrusadeBuyRequest>(
          "Sh.ServerInteraction.CrusadeBuyRequest.cmd",
          BaseRequest.DefaultInstance, null,
          global::Sh.ServerInteraction.CrusadeBuyRequest.DefaultInstance,
          null,
          903,
          pb::Descriptors.FieldType.Message);
      global::Sh.ServerInteraction.GetCrusadePeriodTopRequest.Cmd = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetCrusadePeriodTopRequest>(
          "Sh.ServerInteraction.GetCrusadePeriodTopRequest.cmd",
          BaseRequest.DefaultInstance, null,
          global::Sh.ServerInteraction.GetCrusadePeriodTopRequest.DefaultInstance,
          null,
          905,
          pb::Descriptors.FieldType.Message);
    }
    #endregion
    
    /// <summary>
    /// Calling this static method first runs the static constructor, so all four Cmd handles are
    /// set before they are added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.SwapCrusadeItemsRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.StartCrusadeRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.CrusadeBuyRequest.Cmd);
      registry.Add(global::Sh.ServerInteraction.GetCrusadePeriodTopRequest.Cmd);
    }
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SwapCrusadeItemsRequest : pb::GeneratedMessageLite<SwapCrusadeItemsRequest> {
    /// <summary>
    /// Both indexes default to 0.
    /// </summary>
    private static readonly SwapCrusadeItemsRequest defaultInstance = new SwapCrusadeItemsRequest(0, 0);
    
    /// <summary>
    /// Matches the 901 passed when CrusadeRequests builds this message's Cmd handle.
    /// </summary>
    public const int CmdFieldNumber = 901;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SwapCrusadeItemsRequest> Cmd;
    
    /// <summary>
    /// Stored in field 2 on the wire, not field 1; index2_ uses field 3.
    /// </summary>
    private readonly int index1_;
    
    private readonly int index2_;
    
    private SwapCrusadeItemsRequest() {}
    public SwapCrusadeItemsRequest(int _index1, int _index2) {
      index1_ = _index1;
      index2_ = _index2;
    }
    
    public SwapCrusadeItemsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
      
        switch (tag) {
        // Tag 16 is field 2 as a varint and tag 24 is field 3. A tag of 8 (field 1) is not
        // recognized and goes to ParseUnknownField.
        case 16: {
          input.ReadInt32(out index1_);
          break;
        }
        case 24: {
          input.ReadInt32(out index2_);
          break;
        }
        default: {
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Touching Descriptor runs the CrusadeRequests static constructor, which assigns Cmd for this
    /// message and the other three crusade messages.
    /// </summary>
    static SwapCrusadeItemsRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.CrusadeRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SwapCrusadeItemsRequest(input, extensionRegistry);
    }
    
    public static SwapCrusadeItemsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SwapCrusadeItemsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Index1 {
      get { return index1_; }
    }
    
    public int Index2 {
      get { return index2_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // These field numbers must stay 2 and 3 to match the parsing switch; under any other number,
      // this class's own parser would pass the values to ParseUnknownField and leave the indexes
      // at 0.
      output.WriteInt32(2, index1_);
      output.WriteInt32(3, index2_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Example: indexes 0 and 5 cost 2 bytes each, 4 in all. The tag stays one byte because both
      // field numbers are below 16.
      size += pb::CodedOutputStream.ComputeInt32Size(2, index1_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, index2_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      SwapCrusadeItemsRequest other = obj as SwapCrusadeItemsRequest;
      if (other == null) {
        return false;
      }
      if (index1_ != other.index1_) return false;
      // Both indexes must match in order, so a request for (1, 2) is not equal to one for (2, 1).
      if (index2_ != other.index2_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Both indexes are printed as always present, since neither has a has flag.
      PrintField("index1", true, index1_, writer);
      PrintField("index2", true, index2_, writer);
    }
  }
  #endregion
  
}
