using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

#if !UNITY_4
#pragma warning disable 1591
#endif

namespace Sh {
  namespace ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyPeriodicChestRequest : pb::GeneratedMessageLite<BuyPeriodicChestRequest> {
    private BuyPeriodicChestRequest() { }
    public BuyPeriodicChestRequest(
        int _shopGoodId
    ) {
      this.shopGoodId_ = _shopGoodId;
    }
    public BuyPeriodicChestRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static BuyPeriodicChestRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyPeriodicChestRequest(input, extensionRegistry);
    }
    private static readonly BuyPeriodicChestRequest defaultInstance = new BuyPeriodicChestRequest(0);
    public static BuyPeriodicChestRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyPeriodicChestRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 311;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyPeriodicChestRequest> Cmd;
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopGoodId_);
    }
    
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      BuyPeriodicChestRequest other = obj as BuyPeriodicChestRequest;
      if (other == null) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyAutoClickerRequest : pb::GeneratedMessageLite<BuyAutoClickerRequest> {
    private BuyAutoClickerRequest() { }
    public BuyAutoClickerRequest(
        int _shopGoodId
      ,
        int _workingSeconds
    ) {
      this.shopGoodId_ = _shopGoodId;
      this.workingSeconds_ = _workingSeconds;
    }
    public BuyAutoClickerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          case 16: {
            input.ReadInt32(out workingSeconds_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static BuyAutoClickerRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyAutoClickerRequest(input, extensionRegistry);
    }
    private static readonly BuyAutoClickerRequest defaultInstance = new BuyAutoClickerRequest(0, 0);
    public static BuyAutoClickerRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyAutoClickerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 312;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyAutoClickerRequest> Cmd;
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    private readonly int workingSeconds_;
    public int WorkingSeconds {
      get { return workingSeconds_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, shopGoodId_);
      output.WriteInt32(2, workingSeconds_);
    }
    
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, workingSeconds_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      BuyAutoClickerRequest other = obj as BuyAutoClickerRequest;
      if (other == null) return false;
      if (shopGoodId_ != other.shopGoodId_) return false;
      if (workingSeconds_ != other.workingSeconds_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopGoodId", true, shopGoodId_, writer);
      PrintField("workingSeconds", true, workingSeconds_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CancelAutoClickerRequest : pb::GeneratedMessageLite<CancelAutoClickerRequest> {
    private CancelAutoClickerRequest() { }
    public CancelAutoClickerRequest(
        int _autoClickerId
    ) {
      this.autoClickerId_ = _autoClickerId;
    }
    public CancelAutoClickerRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out autoClickerId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static CancelAutoClickerRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CancelAutoClickerRequest(input, extensionRegistry);
    }
    private static readonly CancelAutoClickerRequest defaultInstance = new CancelAutoClickerRequest(0);
    public static CancelAutoClickerRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CancelAutoClickerRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 313;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CancelAutoClickerRequest> Cmd;
    private readonly int autoClickerId_;
    public int AutoClickerId {
      get { return autoClickerId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, autoClickerId_);
    }
    
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, autoClickerId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CancelAutoClickerRequest other = obj as CancelAutoClickerRequest;
      if (other == null) return false;
      if (autoClickerId_ != other.autoClickerId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("autoClickerId", true, autoClickerId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DuelBidEventRequest : pb::GeneratedMessageLite<DuelBidEventRequest> {
    private DuelBidEventRequest() { }
    public DuelBidEventRequest(
        long _duelEventId
      ,
        int _initiatorId
    ) {
      this.duelEventId_ = _duelEventId;
      this.initiatorId_ = _initiatorId;
    }
    public DuelBidEventRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt64(out duelEventId_);
            break;
          }
          case 16: {
            input.ReadInt32(out initiatorId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    static DuelBidEventRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DuelBidEventRequest(input, extensionRegistry);
    }
    private static readonly DuelBidEventRequest defaultInstance = new DuelBidEventRequest(0L, 0);
    public static DuelBidEventRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DuelBidEventRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int CmdFieldNumber = 314;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.DuelBidEventRequest> Cmd;
    private readonly long duelEventId_;
    public long DuelEventId {
      get { return duelEventId_; }
    }
    
    private readonly int initiatorId_;
    public int InitiatorId {
      get { return initiatorId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, duelEventId_);
      output.WriteInt32(2, initiatorId_);
    }
    
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, duelEventId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, initiatorId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      DuelBidEventRequest other = obj as DuelBidEventRequest;
      if (other == null) return false;
      if (duelEventId_ != other.duelEventId_) return false;
      if (initiatorId_ != other.initiatorId_) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("duelEventId", true, duelEventId_, writer);
      PrintField("initiatorId", true, initiatorId_, writer);
    }
  }
  #endregion
  
  }
}
