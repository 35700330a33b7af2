/*
 * Holds an immutable message that pairs an integer group id with an optional nested view, read
 * from and written to the protocol buffer wire format. Values come from the public constructor or
 * from the stream constructor, which decodes tags until the input ends. WriteTo emits field 2 and,
 * when present, field 5. CalcSerializedSize counts the same fields, so the two must change
 * together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionDrop : pb::GeneratedMessageLite<CollectionDrop> {
    private static readonly CollectionDrop defaultInstance;
    private readonly int smartDropGroupId_;
    private readonly global::Sh.Settings.ClientDropSourceView clientView_;
    
    #region Constructors
    private CollectionDrop() {}
    
    public CollectionDrop(
        int _smartDropGroupId,
        ClientDropSourceView _clientView) {
      smartDropGroupId_ = _smartDropGroupId;
      clientView_ = _clientView;
    }
    #endregion
    
    #region Stream Constructor
    public CollectionDrop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // Tags are the field number shifted left three bits plus the wire type: 16 is field 2 as a
      // varint (2 << 3 | 0) and 42 is field 5, length-delimited (5 << 3 | 2). A zero tag is
      // rejected as invalid, and any other unmatched tag goes to ParseUnknownField.
      switch(tag) {
      case 0:
      throw pb::InvalidProtocolBufferException.InvalidTag();
      default: {
      // An end-group tag ends decoding early, and CheckLastTagZero is still called on the way out,
      // as on the normal exit path.
      if (pb::WireFormat.IsEndGroupTag(tag)) {
        input.CheckLastTagZero();
        return;
      }
      ParseUnknownField(input, extensionRegistry, tag);
      break;
      }
      
      case 16: {
      input.ReadInt32(out smartDropGroupId_);
      break;
      }
      case 42: {
        clientView_ = input.ReadMessage(global::Sh.Settings.ClientDropSourceView.DefaultInstance, extensionRegistry);
        break;
      }
      }
      }
      input.CheckLastTagZero();
    }
    
    static CollectionDrop() {
      // Reading the other class's static field makes the runtime initialize that class first; the
      // result of the comparison is discarded.
      defaultInstance = new CollectionDrop(0, (global::Sh.Settings.ClientDropSourceView)null);
      object.ReferenceEquals(global::Sh.Settings.CollectionsDrop.Descriptor, null);
    }
    #endregion
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionDrop(input, extensionRegistry);
    }
    
    public static CollectionDrop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CollectionDrop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public int SmartDropGroupId {
      get { return smartDropGroupId_; }
    }
    
    public global::Sh.Settings.ClientDropSourceView ClientView {
      get { return clientView_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The group id is written even when it is zero, while a null view is skipped. These field
      // numbers must match tags 16 and 42 in the stream constructor.
      output.WriteInt32(2, smartDropGroupId_);
      if (clientView_ != null) {
        output.WriteMessage(5, clientView_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Example: a group id of 3 costs one tag byte plus one varint byte, 2 in all. A negative
        // id is sign-extended to a ten-byte varint, 11 in all.
        size += pb::CodedOutputStream.ComputeInt32Size(2, smartDropGroupId_);
      }
      if (clientView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, clientView_);
      }
      
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CollectionDrop other = obj as CollectionDrop;
      if (other == null) return false;
      if (smartDropGroupId_ != other.smartDropGroupId_) return false;
      // A null view on both sides counts as equal; otherwise the view's own Equals decides.
      if ((clientView_ == null && other.clientView_ != null) || (clientView_ != null && !clientView_.Equals(other.clientView_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("smartDropGroupId", true, smartDropGroupId_, writer);
      PrintField("clientView", true, clientView_, writer);
    }
    #endregion
    
  }
  #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion
