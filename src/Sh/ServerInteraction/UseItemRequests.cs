/*
 * Defines two immutable protocol-buffer lite messages for item commands, with command field
 * numbers 351 and 352 on BaseRequest. The first carries a single item id, which is always encoded.
 * The second carries a relic id plus an optional slot index whose presence is tracked by a
 * separate flag. The constructor, decoder, WriteTo, CalcSerializedSize, Equals and PrintTo all
 * check that flag, so a missing slot index stays distinct from slot 0.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using scg2 = global::System.Collections;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UpgradeConstellationItemRequest : pb::GeneratedMessageLite<UpgradeConstellationItemRequest> {
    private UpgradeConstellationItemRequest() { }
    private static readonly UpgradeConstellationItemRequest defaultInstance;
    public const int CmdFieldNumber = 351;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UpgradeConstellationItemRequest> Cmd;

    static UpgradeConstellationItemRequest() {
      defaultInstance = new UpgradeConstellationItemRequest(0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    private int itemId_ = 0;

    public UpgradeConstellationItemRequest(int _itemId) {
      itemId_ = _itemId;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UpgradeConstellationItemRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Decodes until the input runs out. Only tag 8 (field 1, varint) is read; other tags go to
    /// ParseUnknownField, and an end-group tag stops parsing.
    /// </summary>
    public UpgradeConstellationItemRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out itemId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public static UpgradeConstellationItemRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override UpgradeConstellationItemRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ItemId {
      get { return itemId_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The item id is written even when it is zero.
      output.WriteInt32(1, itemId_);
    }
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, itemId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      UpgradeConstellationItemRequest other = obj as UpgradeConstellationItemRequest;
      if (other == null) return false;
      if (itemId_ != other.itemId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("itemId", true, itemId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SetRelicToSlotRequest : pb::GeneratedMessageLite<SetRelicToSlotRequest> {
    private SetRelicToSlotRequest() { }
    private static readonly SetRelicToSlotRequest defaultInstance;
    public const int CmdFieldNumber = 352;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SetRelicToSlotRequest> Cmd;

    static SetRelicToSlotRequest() {
      // Built with relic id 0 and a second argument of 0. The int literal converts to an int? that
      // has a value, so the default instance marks its slot index as present.
      defaultInstance = new SetRelicToSlotRequest(0, 0);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }

    private int relicId_ = 0;

    /// <summary>
    /// Presence flag for slotIndex_. While it is false, field 2 is left out of encoding, equality
    /// and printing.
    /// </summary>
    private bool hasSlotIndex;
    private int slotIndex_ = 0;

    /// <summary>
    /// Passing null leaves hasSlotIndex false and slotIndex_ at 0; any value, including 0, sets the
    /// flag.
    /// </summary>
    public SetRelicToSlotRequest(int _relicId, int? _slotIndex) {
      relicId_ = _relicId;
      if (_slotIndex.HasValue) {
        slotIndex_ = _slotIndex.Value;
        hasSlotIndex = true;
      }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SetRelicToSlotRequest(input, extensionRegistry);
    }

    public SetRelicToSlotRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out relicId_);
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint. The flag takes ReadInt32's result, so a message that
            // never carries field 2 keeps it false.
            hasSlotIndex = input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public static SetRelicToSlotRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SetRelicToSlotRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RelicId {
      get { return relicId_; }
    }

    public bool HasSlotIndex {
      get { return hasSlotIndex; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, relicId_);
      // Field 2 is written only when a slot index is present; this must match the same check in
      // CalcSerializedSize, or the reported size will disagree with the bytes written.
      if (hasSlotIndex) {
        output.WriteInt32(2, slotIndex_);
      }
    }
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, relic 5 with no slot gives 1 tag byte plus 1 varint byte, 2 bytes in total;
    /// adding slot 3 adds another 2, giving 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, relicId_);
      if (hasSlotIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, slotIndex_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SetRelicToSlotRequest other = obj as SetRelicToSlotRequest;
      if (other == null) return false;
      if (relicId_ != other.relicId_) return false;
      // Two messages differ if only one has a slot index, and the stored values are compared only
      // when both have it; for example, (5, null) and (5, 0) are unequal.
      if (hasSlotIndex != other.hasSlotIndex || (hasSlotIndex && !slotIndex_.Equals(other.slotIndex_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("relicId", true, relicId_, writer);
      // The flag decides whether slotIndex appears in the text form, whereas relicId always
      // appears.
      PrintField("slotIndex", hasSlotIndex, slotIndex_, writer);
    }
  }
  #endregion
  
}
