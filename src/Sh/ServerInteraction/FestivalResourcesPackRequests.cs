/*
 * Holds three immutable request messages, each a pair of int32 fields, registered as extensions
 * 336, 337 and 338 of BaseRequest through their static Cmd fields. Every class follows the same
 * two paths. For sending, the two-int constructor fills the readonly fields, and WriteTo and
 * CalcSerializedSize emit them as fields 1 and 2. For receiving, the stream constructor reached
 * through Create reads tags 8 and 16 back into the same fields. Equals, PrintTo and the getters
 * only read those fields, so an instance never changes after construction.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  /// <summary>
  /// Request naming a shop and a good within it; the default instance has both ids at 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyFestivalGoodRequest : pb::GeneratedMessageLite<BuyFestivalGoodRequest> {
    private static readonly BuyFestivalGoodRequest defaultInstance = new BuyFestivalGoodRequest(0, 0);
    public const int CmdFieldNumber = 336;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyFestivalGoodRequest> Cmd;
    static BuyFestivalGoodRequest() {
      // Touching LocationRequests.Descriptor makes that type run its static initialization first;
      // the comparison's result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private BuyFestivalGoodRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyFestivalGoodRequest(input, extensionRegistry);
    }
    
    private readonly int shopId_;
    public static BuyFestivalGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyFestivalGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public BuyFestivalGoodRequest(int _shopId, int _shopGoodId) {
      shopId_ = _shopId;
      shopGoodId_ = _shopGoodId;
    }
    
    /// <summary>
    /// Parses until ReadTag reports the end of input. Tag 8 is field 1 and tag 16 is field 2, both
    /// varints (field number shifted left three, wire type 0). A field absent from the input keeps
    /// 0, and a repeated one takes its last value.
    /// </summary>
    public BuyFestivalGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag cannot occur in valid protobuf data, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out shopId_);
            break;
          }
          case 16: {
            input.ReadInt32(out shopGoodId_);
            break;
          }
          default: {
            // An end-group tag ends this message early, which happens when it was read nested
            // inside a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is handed to ParseUnknownField instead of being rejected, so input
            // carrying extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public int ShopId {
      get { return shopId_; }
    }
    
    private readonly int shopGoodId_;
    public int ShopGoodId {
      get { return shopGoodId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written unconditionally and in field order, even when zero.
      output.WriteInt32(1, shopId_);
      output.WriteInt32(2, shopGoodId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each field costs one tag byte plus its varint: shopId 7 and shopGoodId 200 give (1 + 1) + (1
    /// + 2) = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, shopId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, shopGoodId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal only when the other object is the same type and both ids match; null or another type
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
      BuyFestivalGoodRequest other = obj as BuyFestivalGoodRequest;
      if (other == null) {
        return false;
      }
      if (ShopId != other.ShopId) {
        return false;
      }
      if (ShopGoodId != other.ShopGoodId) {
        return false;
      }
      
      return true;
    }
    
    /// <summary>
    /// Passing true prints each field even at its zero default.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("shopId", true, ShopId, writer);
      PrintField("shopGoodId", true, ShopGoodId, writer);
    }
  }
  
  /// <summary>
  /// Request carrying a commander path id and a slot id, registered as extension 337; the default
  /// instance has both at 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnlockCommanderPathSlotRequest : pb::GeneratedMessageLite<UnlockCommanderPathSlotRequest> {
    private static readonly UnlockCommanderPathSlotRequest defaultInstance = new UnlockCommanderPathSlotRequest(0, 0);
    public const int CmdFieldNumber = 337;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UnlockCommanderPathSlotRequest> Cmd;
    static UnlockCommanderPathSlotRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private UnlockCommanderPathSlotRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnlockCommanderPathSlotRequest(input, extensionRegistry);
    }
    
    private readonly int commanderPathId_;
    public static UnlockCommanderPathSlotRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnlockCommanderPathSlotRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public UnlockCommanderPathSlotRequest(int _commanderPathId, int _slotId) {
      commanderPathId_ = _commanderPathId;
      slotId_ = _slotId;
    }
    
    /// <summary>
    /// Same tag scheme as above: 8 fills commanderPathId_ and 16 fills slotId_. Readonly fields may
    /// be set through out parameters here because this is a constructor.
    /// </summary>
    public UnlockCommanderPathSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out commanderPathId_);
            break;
          }
          case 16: {
            input.ReadInt32(out slotId_);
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
    
    public int CommanderPathId {
      get { return commanderPathId_; }
    }
    
    private readonly int slotId_;
    public int SlotId {
      get { return slotId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field numbers here must match the tags the parsing constructor accepts (1 with tag 8, 2
      // with tag 16); changing only one side would make a round trip lose the value.
      output.WriteInt32(1, commanderPathId_);
      output.WriteInt32(2, slotId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For ids 1 and 3 the size is 2 + 2 = 4 bytes; a negative id alone would take 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, commanderPathId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, slotId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      UnlockCommanderPathSlotRequest other = obj as UnlockCommanderPathSlotRequest;
      if (other == null) {
        return false;
      }
      if (CommanderPathId != other.CommanderPathId) {
        return false;
      }
      if (SlotId != other.SlotId) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("commanderPathId", true, CommanderPathId, writer);
      PrintField("slotId", true, SlotId, writer);
    }
  }
  
  /// <summary>
  /// Request pairing a content id with a resource pack id, registered as extension 338.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyFestivalResourcesPackRequest : pb::GeneratedMessageLite<BuyFestivalResourcesPackRequest> {
    private static readonly BuyFestivalResourcesPackRequest defaultInstance = new BuyFestivalResourcesPackRequest(0, 0);
    public const int CmdFieldNumber = 338;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyFestivalResourcesPackRequest> Cmd;
    static BuyFestivalResourcesPackRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private BuyFestivalResourcesPackRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyFestivalResourcesPackRequest(input, extensionRegistry);
    }
    
    private readonly int contentId_;
    public static BuyFestivalResourcesPackRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyFestivalResourcesPackRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public BuyFestivalResourcesPackRequest(int _contentId, int _resourcePackId) {
      contentId_ = _contentId;
      resourcePackId_ = _resourcePackId;
    }
    
    /// <summary>
    /// Tag 8 fills contentId_ and tag 16 fills resourcePackId_; other tags go through
    /// ParseUnknownField and leave both fields untouched.
    /// </summary>
    public BuyFestivalResourcesPackRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out contentId_);
            break;
          }
          case 16: {
            input.ReadInt32(out resourcePackId_);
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
    
    public int ContentId {
      get { return contentId_; }
    }
    
    private readonly int resourcePackId_;
    public int ResourcePackId {
      get { return resourcePackId_; }
    }
    
    /// <summary>
    /// WriteTo and CalcSerializedSize must list the same fields with the same numbers, because
    /// SerializedSize reports the byte count WriteTo produces.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, contentId_);
      output.WriteInt32(2, resourcePackId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, contentId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, resourcePackId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares field by field; the order of the checks does not affect the result.
    /// </summary>
    public override bool Equals(object obj) {
      BuyFestivalResourcesPackRequest other = obj as BuyFestivalResourcesPackRequest;
      if (other == null) {
        return false;
      }
      if (ContentId != other.ContentId) {
        return false;
      }
      if (ResourcePackId != other.ResourcePackId) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("contentId", true, ContentId, writer);
      PrintField("resourcePackId", true, ResourcePackId, writer);
    }
  }
  
}

#endregion
