/*
 * Describes a co-op point shop as a tree of immutable messages. CoopPointShop holds a shop id and
 * a list of SlotsByThrone; each SlotsByThrone holds a throne value and a list of Slot; each Slot
 * holds an index and a list of Restriction. Parsing runs top-down, with each level handing its
 * input stream and extension registry to ReadMessageArray for the level below, and WriteTo and
 * CalcSerializedSize descend the same way. The static Proto.CoopPointShop class holds a Descriptor
 * field set to null, and every message type here reads that field in its static constructor so the
 * class is initialized first.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CoopPointShop {
    internal static readonly object Descriptor;
    static CoopPointShop() {
      Descriptor = null;
    }
    /// <summary>
    /// Leaves the given registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

namespace Sh.Settings {
  /// <summary>
  /// Root of the shop tree. Field 1 is the shop id (tag 8). Field 2 holds the repeated
  /// SlotsByThrone entries (tag 18, which is (2 &lt;&lt; 3) | 2).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointShop : pb::GeneratedMessageLite<CoopPointShop> {
    private static readonly CoopPointShop defaultInstance = new CoopPointShop(0, null);
    private readonly int shopId_;
    /// <summary>
    /// Never null after any constructor, because null input lists and absent fields both map to the
    /// shared empty collection from ReadOnlyCollectionsCache.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SlotsByThrone> slotsByThrone_;
    private CoopPointShop() {
      slotsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SlotsByThrone>();
    }
    /// <summary>
    /// A non-null list is wrapped rather than copied, so later edits to the caller's list show
    /// through SlotsByThroneList.
    /// </summary>
    public CoopPointShop(int _shopId, scg::IList<global::Sh.Settings.SlotsByThrone> _slotsByThrone) {
      shopId_ = _shopId;
      slotsByThrone_ = _slotsByThrone == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SlotsByThrone>() : new sco::ReadOnlyCollection<global::Sh.Settings.SlotsByThrone>(_slotsByThrone);
    }
    public CoopPointShop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Fields may arrive in any order, because each one is dispatched by its own tag. Tag 0
        // throws, and a group-end tag stops the message.
        switch (tag) {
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
            input.ReadInt32(out shopId_);
            break;
          }
          case 18: {
            slotsByThrone_ = input.ReadMessageArray<global::Sh.Settings.SlotsByThrone>(tag, global::Sh.Settings.SlotsByThrone.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Applies when field 2 never appeared in the input.
      if (slotsByThrone_ == null) {
        slotsByThrone_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SlotsByThrone>();
      }
      input.CheckLastTagZero();
    }
    static CoopPointShop() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointShop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointShop(input, extensionRegistry);
    }
    public static CoopPointShop DefaultInstance {
      get { return defaultInstance; }
    }
    public override CoopPointShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int ShopId {
      get { return shopId_; }
    }
    public bool SlotsByThroneNullOrEmpty {
      get { return slotsByThrone_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SlotsByThrone> SlotsByThroneList {
      get { return slotsByThrone_; }
    }
    /// <summary>
    /// ShopId is always written, even when it is 0, but field 2 only when entries exist. A shop
    /// with id 0 and no entries therefore produces exactly two bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopId);
      if (slotsByThrone_ != null && slotsByThrone_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.SlotsByThrone>(2, slotsByThrone_);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: shop id 7 with two entries of 4 and 6 bytes gives 2 bytes for field 1, then (1 + 1
    /// + 4) + (1 + 1 + 6) = 14, for 16 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopId);
      if (slotsByThrone_ != null) {
        foreach (global::Sh.Settings.SlotsByThrone element in SlotsByThroneList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Compares the shop id first, then the lists in order through each element's Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CoopPointShop other = obj as CoopPointShop;
      if (other == null) {
        return false;
      }
      if (shopId_ != other.shopId_) return false;
      if(slotsByThrone_ != other.slotsByThrone_) {
        if(slotsByThrone_.Count != other.slotsByThrone_.Count) return false;
        for (int i = 0; i < slotsByThrone_.Count; i++) {
          if (!slotsByThrone_[i].Equals(other.slotsByThrone_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<CoopPointShop>.PrintField("shopId", true, shopId_, writer);
      pb::GeneratedMessageLite<CoopPointShop>.PrintField("slotsByThrone", slotsByThrone_, writer);
    }
  }

  /// <summary>
  /// Groups slots under one throne value. Field 1 is the throne (tag 8) and field 2 the repeated
  /// Slot entries (tag 18).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SlotsByThrone : pb::GeneratedMessageLite<SlotsByThrone> {
    private static readonly SlotsByThrone defaultInstance = new SlotsByThrone(0, null);
    private readonly int throne_;
    /// <summary>
    /// Kept non-null in the same way as the list in CoopPointShop: a null constructor argument or
    /// an absent field yields the cached empty collection.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Slot> slots_;
    private SlotsByThrone() {
      slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Slot>();
    }
    public SlotsByThrone(int _throne, scg::IList<global::Sh.Settings.Slot> _slots) {
      throne_ = _throne;
      slots_ = _slots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Slot>() : new sco::ReadOnlyCollection<global::Sh.Settings.Slot>(_slots);
    }
    public SlotsByThrone(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out throne_);
            break;
          }
          case 18: {
            slots_ = input.ReadMessageArray<global::Sh.Settings.Slot>(tag, global::Sh.Settings.Slot.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Slot>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reads the Descriptor field of Proto.CoopPointShop so that class's static constructor runs
    /// before this type is used.
    /// </summary>
    static SlotsByThrone() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointShop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SlotsByThrone(input, extensionRegistry);
    }
    public static SlotsByThrone DefaultInstance {
      get { return defaultInstance; }
    }
    public override SlotsByThrone DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int Throne {
      get { return throne_; }
    }
    public bool SlotsNullOrEmpty {
      get { return slots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Slot> SlotsList {
      get { return slots_; }
    }
    /// <summary>
    /// Throne is always written, even when it is 0; slots are written only when the list has
    /// entries.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, Throne);
      if (slots_ != null && slots_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Slot>(2, slots_);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: throne 1 with one slot of 3 bytes gives 2 + (1 + 1 + 3) = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Throne);
      if (slots_ != null) {
        foreach (global::Sh.Settings.Slot element in SlotsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Constant for every instance, which stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      SlotsByThrone other = obj as SlotsByThrone;
      if (other == null) {
        return false;
      }
      if (throne_ != other.throne_) return false;
      if(slots_ != other.slots_) {
        if(slots_.Count != other.slots_.Count) return false;
        for (int i = 0; i < slots_.Count; i++) {
          if (!slots_[i].Equals(other.slots_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<SlotsByThrone>.PrintField("throne", true, throne_, writer);
      pb::GeneratedMessageLite<SlotsByThrone>.PrintField("slots", slots_, writer);
    }
  }

  /// <summary>
  /// One slot within a throne group. Field 1 is the slot index (tag 8) and field 3 the repeated
  /// Restriction entries (tag 26, which is (3 &lt;&lt; 3) | 2). Field number 2 is not read, so a
  /// tag 16 or 18 falls through to ParseUnknownField.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Slot : pb::GeneratedMessageLite<Slot> {
    private static readonly Slot defaultInstance = new Slot(0, null);
    private readonly int slotIndex_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    private Slot() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }
    public Slot(int _slotIndex, scg::IList<global::Sh.Settings.Restriction> _restrictions) {
      slotIndex_ = _slotIndex;
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
    }
    public Slot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            // A repeated occurrence of tag 8 overwrites the earlier index.
            input.ReadInt32(out slotIndex_);
            break;
          }
          // Restrictions are parsed from Restriction.DefaultInstance and receive the same
          // extension registry.
          case 26: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }
    static Slot() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointShop.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Slot(input, extensionRegistry);
    }
    public static Slot DefaultInstance {
      get { return defaultInstance; }
    }
    public override Slot DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    /// <summary>
    /// Restrictions are written under field 3, matching the tag 26 that the parser reads.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, SlotIndex);
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(3, restrictions_);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: slot index 2 with no restrictions gives 2 bytes, while a negative index alone costs
    /// 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, SlotIndex);
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in RestrictionsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Two slots are equal only with the same index and restrictions that are equal one by one in
    /// the same order.
    /// </summary>
    public override bool Equals(object obj) {
      Slot other = obj as Slot;
      if (other == null) {
        return false;
      }
      if (slotIndex_ != other.slotIndex_) return false;
      if(restrictions_ != other.restrictions_) {
        if(restrictions_.Count != other.restrictions_.Count) return false;
        for (int i = 0; i < restrictions_.Count; i++) {
          if (!restrictions_[i].Equals(other.restrictions_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<Slot>.PrintField("slotIndex", true, slotIndex_, writer);
      pb::GeneratedMessageLite<Slot>.PrintField("restrictions", restrictions_, writer);
    }
  }
}
#endregion Designer generated code
