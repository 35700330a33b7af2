/*
 * Wraps an optional CollectionsEntry in an immutable message that rides on FestivalContentState as
 * extension field 105. It is built directly from an entry or parsed from a coded stream. Its size
 * and write paths test the same null condition, so a missing entry adds no bytes and the computed
 * size agrees with the output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalCollectionsState : pb::GeneratedMessageLite<FestivalCollectionsState> {
    private static readonly FestivalCollectionsState defaultInstance;
    
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalCollectionsState> Ext;
    
    private readonly global::Sh.ServerInteraction.CollectionsEntry collectionsEntry_;
    private FestivalCollectionsState() { }
    
    public FestivalCollectionsState(
      global::Sh.ServerInteraction.CollectionsEntry _collectionsEntry) {
      collectionsEntry_ = _collectionsEntry;
    }
    /// <summary>
    /// Tag 10 encodes field 1 as length-delimited, (1 &lt;&lt; 3) | 2, and is the only field read
    /// here. Tag 0 throws, an end-group tag ends parsing early, and any other tag goes to
    /// ParseUnknownField. Repeating tag 10 overwrites the earlier value.
    /// </summary>
    public FestivalCollectionsState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }   
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 10: {
            collectionsEntry_ = input.ReadMessage<global::Sh.ServerInteraction.CollectionsEntry>(global::Sh.ServerInteraction.CollectionsEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static FestivalCollectionsState() {
      // A null entry makes the default instance. Touching Festival.Descriptor runs that class's
      // static initialisation before this type is used, and the boolean result is thrown away.
      defaultInstance = new FestivalCollectionsState((global::Sh.ServerInteraction.CollectionsEntry)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new FestivalCollectionsState(input, extensionRegistry);
    }
    
    public static FestivalCollectionsState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalCollectionsState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.CollectionsEntry CollectionsEntry {
      get { return collectionsEntry_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
        if (collectionsEntry_ != null) {
          output.WriteMessage(1, collectionsEntry_);
        }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (collectionsEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, collectionsEntry_);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0, which keeps the hash consistent with Equals, since equal messages
    /// get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      FestivalCollectionsState other = obj as FestivalCollectionsState;
      if (other == null) return false;
      // Null against null counts as equal, and null against a non-null entry as unequal. If this
      // entry is non-null, its own Equals decides, including when the other entry is null.
      if ((collectionsEntry_ == null && other.collectionsEntry_ != null) || (collectionsEntry_ != null && !collectionsEntry_.Equals(other.collectionsEntry_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("collectionsEntry", true, collectionsEntry_, writer);
    }
  }
  
}

#endregion Designer generated code
