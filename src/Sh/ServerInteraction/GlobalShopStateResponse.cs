/*
 * Two immutable protobuf-lite response messages that carry global shop state: one holds a list of
 * GlobalShopState, the other a single optional one. Each can be built from values directly or
 * parsed from a coded input stream tag by tag, with unrecognised tags passed to ParseUnknownField.
 * Serialization writes field 1 only when data is present, and the size is recomputed on every
 * SerializedSize read. Each declares a Cmd extension on BaseResponse, numbered 529 and 530. Each
 * static constructor builds an empty default instance and reads LocationResponses.Descriptor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AllAvailableGlobalShopsResponse : pb::GeneratedMessageLite<AllAvailableGlobalShopsResponse> {
    private static readonly AllAvailableGlobalShopsResponse defaultInstance;
    
    public const int CmdFieldNumber = 529;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, AllAvailableGlobalShopsResponse> Cmd;
    static AllAvailableGlobalShopsResponse() {
      // Passing a null list makes the constructor store the cached empty collection, so the
      // default instance reports an empty list rather than null.
      defaultInstance = new AllAvailableGlobalShopsResponse((scg::IList<global::Sh.ServerInteraction.GlobalShopState>)null);
      // The comparison result is discarded; reading the static Descriptor property makes
      // LocationResponses run its static initialization before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.GlobalShopState> shopStates_;
    public AllAvailableGlobalShopsResponse(scg::IList<global::Sh.ServerInteraction.GlobalShopState> _shopStates) {
        // A null argument becomes the shared cached empty collection; otherwise ReadOnlyCollection
        // wraps the caller's list, so later changes to that list show through here.
        shopStates_ = _shopStates == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GlobalShopState>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.GlobalShopState>(_shopStates);
    }
    
    
    /// <summary>
    /// Reads tags until the stream reports no more or an end-group tag arrives; each field-1 tag
    /// assigns the list and any other tag is handed to ParseUnknownField.
    /// </summary>
    public AllAvailableGlobalShopsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A tag of zero is never valid in the protobuf wire format, so parsing stops with an
        // exception.
        if(tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        
        // Returning here skips the empty-list fallback below, so shopStates_ stays null if field 1
        // was not read; ShopStatesNullOrEmpty, WriteTo and CalcSerializedSize all check for null.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        
        switch (tag) {
          // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2 = 10. Each time it
          // is read, the assignment replaces whatever the field held before.
          case 10: {
            shopStates_ = input.ReadMessageArray<global::Sh.ServerInteraction.GlobalShopState>(tag, global::Sh.ServerInteraction.GlobalShopState.DefaultInstance, extensionRegistry);
            break;
          }
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      
      // With no field 1 in the input, the cached empty collection is used so ShopStatesList does
      // not return null.
      if (shopStates_ == null) {
        shopStates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GlobalShopState>();
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AllAvailableGlobalShopsResponse(input, extensionRegistry);
    }
    
    public static AllAvailableGlobalShopsResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AllAvailableGlobalShopsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    // repeated .Sh.ServerInteraction.GlobalShopState shopStates = 1;
    public bool ShopStatesNullOrEmpty {
      get { return shopStates_ == null || shopStates_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.GlobalShopState> ShopStatesList {
      get { return shopStates_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    // An empty or null list writes nothing, so an empty list and an absent field encode to the
    // same zero bytes.
    if (shopStates_ != null && shopStates_.Count > 0) {
      output.WriteMessageArray(1, shopStates_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each element's size includes its tag and length prefix; for example, a 5-byte element adds 1
    /// tag byte, 1 length byte and 5 body bytes, which is 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (shopStates_ != null) {
        foreach (global::Sh.ServerInteraction.GlobalShopState element in shopStates_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance hashes to 0, so hash-based collections always fall through to Equals.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      AllAvailableGlobalShopsResponse other = obj as AllAvailableGlobalShopsResponse;
      if (other == null) return false;
      // Two instances sharing the same collection, such as the cached empty one, are equal without
      // a scan; otherwise the lists must match in count and in element-by-element order.
      if (shopStates_ != other.shopStates_) {
        if (shopStates_.Count != other.shopStates_.Count) {
          return false;
        } else {
          for (int ix=0; ix<shopStates_.Count; ++ix) {
            if (!shopStates_[ix].Equals(other.shopStates_[ix])) {
              return false;
            }
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.ServerInteraction.GlobalShopState>("shopStates", shopStates_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalShopStateResponse : pb::GeneratedMessageLite<GlobalShopStateResponse> {
    private static readonly GlobalShopStateResponse defaultInstance;
    
    public const int CmdFieldNumber = 530;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, GlobalShopStateResponse> Cmd;
    static GlobalShopStateResponse() {
      // The default instance has no shop state, so ShopState on it returns null.
      defaultInstance = new GlobalShopStateResponse((global::Sh.ServerInteraction.GlobalShopState)null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    private GlobalShopStateResponse() { }
    
    private readonly global::Sh.ServerInteraction.GlobalShopState shopState_;
    /// <summary>
    /// Stores the reference as given; null means the field is absent.
    /// </summary>
    public GlobalShopStateResponse(global::Sh.ServerInteraction.GlobalShopState _shopState) {
        shopState_ = _shopState;
    }
    
    
    public GlobalShopStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Field 1 again; if the input repeats it, the last occurrence replaces any earlier one.
          case 10: {
            shopState_ = input.ReadMessage(global::Sh.ServerInteraction.GlobalShopState.DefaultInstance, extensionRegistry);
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
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GlobalShopStateResponse(input, extensionRegistry);
    }
    
    public static GlobalShopStateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GlobalShopStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    // optional .Sh.ServerInteraction.GlobalShopState shopState = 1;
    public global::Sh.ServerInteraction.GlobalShopState ShopState {
      // Returns null when the message was built or parsed without field 1.
      get { return shopState_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    // A null shop state writes nothing and CalcSerializedSize returns 0 for it.
    if (shopState_ != null) {
      output.WriteMessage(1, shopState_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (shopState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, shopState_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GlobalShopStateResponse other = obj as GlobalShopStateResponse;
      if (other == null) return false;
      // Two instances are equal when both shop states are null, or when the non-null one's Equals
      // accepts the other.
      if (shopState_ == null && other.shopState_ != null || shopState_ != null && !shopState_.Equals(other.shopState_)) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopState", true, shopState_, writer);
    }
  }
  
}
