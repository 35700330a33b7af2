/*
 * Holds at most one FestivalAdsEntry in an immutable message that extends FestivalContentState
 * under field number 104. Instances come from the entry constructor or from the stream
 * constructor, which fills field 1 and passes other fields to ParseUnknownField. WriteTo and
 * SerializedSize both skip a null entry, so a message without one encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalAdsState : pb::GeneratedMessageLite<FestivalAdsState> {
    private static readonly FestivalAdsState defaultInstance;
    
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.FestivalContentState, global::Sh.ServerInteraction.FestivalAdsState> Ext;
    
    private readonly global::Sh.ServerInteraction.FestivalAdsEntry adsEntry_;
    private FestivalAdsState() { }
    
    public FestivalAdsState(
      global::Sh.ServerInteraction.FestivalAdsEntry _adsEntry) {
      adsEntry_ = _adsEntry;
    }
    /// <summary>
    /// Reads tags until ReadTag reports no more. Tag 10 is field 1 with the length-delimited wire
    /// type, (1 &lt;&lt; 3) | 2. Tag 0 is rejected as malformed. An end-group tag returns at once,
    /// so the message can also be read as a group. A later tag 10 replaces the earlier entry.
    /// </summary>
    public FestivalAdsState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            adsEntry_ = input.ReadMessage<global::Sh.ServerInteraction.FestivalAdsEntry>(global::Sh.ServerInteraction.FestivalAdsEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static FestivalAdsState() {
      // The shared default holds a null entry. Reading Festival.Descriptor afterwards only forces
      // that class's static initialisation, and the comparison result is discarded.
      defaultInstance = new FestivalAdsState((global::Sh.ServerInteraction.FestivalAdsEntry)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Festival.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
     return new FestivalAdsState(input, extensionRegistry);
    }
    
    public static FestivalAdsState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalAdsState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.FestivalAdsEntry AdsEntry {
      get { return adsEntry_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
        if (adsEntry_ != null) {
          output.WriteMessage(1, adsEntry_);
        }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: an entry whose own encoding is 20 bytes costs 1 tag byte, 1 length byte and the 20
    /// bytes, so 22. A null entry costs 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (adsEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, adsEntry_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      FestivalAdsState other = obj as FestivalAdsState;
      if (other == null) return false;
      if ((adsEntry_ == null && other.adsEntry_ != null) || (adsEntry_ != null && !adsEntry_.Equals(other.adsEntry_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsEntry", true, adsEntry_, writer);
    }
  }
  
}

#endregion Designer generated code
