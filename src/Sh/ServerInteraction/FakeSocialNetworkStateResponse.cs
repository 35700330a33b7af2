/*
 * Wraps an immutable, read-only list of WallpostEntry messages and moves it to and from the
 * protocol buffer wire format as field 1. Each entry is a length-delimited embedded message.
 * Instances come from a caller's list or from the stream constructor, which reads tags until input
 * ends. The Cmd field is typed as an extension of BaseResponse under field number 233, and the
 * static constructor makes sure LocationResponses is initialized before this type is used.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FakeSocialNetworkStateResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<FakeSocialNetworkStateResponse> {
    /// <summary>
    /// Null in, cached empty collection out: the shared default holds zero wallposts.
    /// </summary>
    private static readonly FakeSocialNetworkStateResponse defaultInstance = new FakeSocialNetworkStateResponse((global::System.Collections.Generic.IList<global::Sh.ServerInteraction.WallpostEntry>)null);
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.WallpostEntry> wallposts_;
    
    public const int CmdFieldNumber = 233;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FakeSocialNetworkStateResponse> Cmd = null;
    
    static FakeSocialNetworkStateResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public FakeSocialNetworkStateResponse(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.WallpostEntry> _wallposts) {
      if (_wallposts != null) {
        // The wrapper is a view over the caller's list, so the caller should not mutate it after
        // handing it over.
        wallposts_ = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.WallpostEntry>(_wallposts);
      } else {
        wallposts_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WallpostEntry>();
      }
    }
    
    public FakeSocialNetworkStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is not a legal key; the input is refused.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // A group end returns right away; the end-group check runs before leaving.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognized tags go to ParseUnknownField so newer fields do not break parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 = field 1 << 3 | wire type 2; each occurrence assigns whatever
            // ReadMessageArray returns to the field.
            wallposts_ = input.ReadMessageArray<global::Sh.ServerInteraction.WallpostEntry>(tag, global::Sh.ServerInteraction.WallpostEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If no wallposts were read, the cached empty collection is used so WallpostsList and
      // WallpostsNullOrEmpty never dereference null.
      if (wallposts_ == null) {
        wallposts_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WallpostEntry>();
      }
      input.CheckLastTagZero();
    }
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Parses a new instance from the stream; the instance this is called on, such as
      // DefaultInstance, is not read.
      return new FakeSocialNetworkStateResponse(input, extensionRegistry);
    }
    
    public static FakeSocialNetworkStateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FakeSocialNetworkStateResponse DefaultInstanceForType {
      // Returns the same shared object as DefaultInstance.
      get { return DefaultInstance; }
    }
    
    public bool WallpostsNullOrEmpty {
      // Despite the name, this only tests Count == 0.
      get { return wallposts_.Count == 0;}
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.WallpostEntry> WallpostsList {
      get { return wallposts_; }
    }
    
    #region Serialization
    #region SerializeTo
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // A zero-length list produces no output, matching a size of 0 from CalcSerializedSize.
      if (wallposts_ != null && wallposts_.Count > 0) {
        output.WriteMessageArray(1, wallposts_);
      }
    }
    #endregion
    
    #region Size calculators
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (wallposts_ != null) {
        foreach (global::Sh.ServerInteraction.WallpostEntry element in wallposts_) {
          // Each wallpost contributes its tag, length prefix and encoded body, so three entries
          // give three summed terms.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    #endregion
    
    #endregion
    
    public override int GetHashCode() {
      // All instances hash to 0, so hashing stays consistent with the content-based Equals.
      return 0;
    }
    public override bool Equals(object obj) {
      FakeSocialNetworkStateResponse other = obj as FakeSocialNetworkStateResponse;
      if (other == null) {
        return false;
      }
      // Different collection objects are compared count first, then entry by entry in order; a
      // single mismatch ends with false.
      if(!object.ReferenceEquals(wallposts_, other.wallposts_)) {
        if (wallposts_.Count != other.wallposts_.Count) {
          return false;
        }
        for (int ix=0; ix < wallposts_.Count; ix++) {
          if (!wallposts_[ix].Equals(other.wallposts_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("wallposts", wallposts_, writer);
    }
  }
  
}
