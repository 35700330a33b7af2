/*
 * Holds a tourney shop's state as an immutable protocol buffer message: a list of generated
 * equipment good entries in field 1 and an integer CdFinishTime in field 2. The value constructor
 * substitutes the empty cached collection for a null list, and the stream constructor does the
 * same after its read loop when field 1 never arrived. WriteTo, CalcSerializedSize, Equals and
 * PrintTo handle the list first and the integer second, following field order rather than the
 * constructor's parameter order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyShopEntry : pb::GeneratedMessageLite<TourneyShopEntry> {
    private TourneyShopEntry() {
      generatedEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry>();
    }
    /// <summary>
    /// Arguments follow the constructor's order, time first and list second, giving CdFinishTime 0
    /// and a null list that becomes the empty collection.
    /// </summary>
    private static readonly TourneyShopEntry defaultInstance = new TourneyShopEntry(0, null);
    public static TourneyShopEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyShopEntry DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry> generatedEquipments_;
    public bool GeneratedEquipmentsNullOrEmpty {
      get { return generatedEquipments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry> GeneratedEquipmentsList {
      get { return generatedEquipments_; }
    }
    
    readonly int cdFinishTime_;
    public int CdFinishTime {
      get { return cdFinishTime_; }
    }
    /// <summary>
    /// Parameters put the time before the list even though the list is field 1. The list is
    /// wrapped, not copied, so later changes by the caller show through.
    /// </summary>
    public TourneyShopEntry(int _cdFinishTime, scg::IList<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry> _generatedEquipments) {
      generatedEquipments_ = _generatedEquipments == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry>(_generatedEquipments);
      cdFinishTime_ = _cdFinishTime;
    }
    
    /// <summary>
    /// Tag 10 is field 1 length-delimited (1&lt;&lt;3|2) and tag 16 is field 2 varint
    /// (2&lt;&lt;3|0).
    /// </summary>
    public TourneyShopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10:
            generatedEquipments_ = input.ReadMessageArray<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry>(tag, global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry.DefaultInstance, extensionRegistry);
            break;
          case 16:
            input.ReadInt32(out cdFinishTime_);
            break;
        }
      }
      // Without field 1 on the wire the list is still null here, since this constructor doesn't
      // set it beforehand.
      if (generatedEquipments_ == null) {
        generatedEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyShopEntry(input, extensionRegistry);
    }
    
    /// <summary>
    /// The list is written only when it has entries, while CdFinishTime is always written, even
    /// when 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (generatedEquipments_ != null && generatedEquipments_.Count > 0) {
        output.WriteMessageArray(1, generatedEquipments_);
      }
      output.WriteInt32(2, CdFinishTime);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element counts its tag, length prefix and body. Example: no entries and CdFinishTime
    /// 1000 gives 1 tag byte plus 2 varint bytes, 3 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      
      if (generatedEquipments_ != null) {
        foreach (global::Sh.ServerInteraction.GeneratedEquipmentGoodEntry element in generatedEquipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, CdFinishTime);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      TourneyShopEntry other = obj as TourneyShopEntry;
      if (other == null) return false;
      // Shared list instances skip the element walk; otherwise the counts, and then each element
      // in order, must be equal.
      if (generatedEquipments_ != other.generatedEquipments_) {
        if(generatedEquipments_.Count != other.generatedEquipments_.Count) return false;
        for (int ix=0; ix < generatedEquipments_.Count; ix++) {
          if(!generatedEquipments_[ix].Equals(other.generatedEquipments_[ix])) return false;
        }
      }
      if (CdFinishTime != other.CdFinishTime) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("generatedEquipments", generatedEquipments_, writer);
      PrintField("cdFinishTime", true, CdFinishTime, writer);
    }
    
    /// <summary>
    /// Reading Shop.Descriptor runs Shop's type initializer before this type is first used.
    /// </summary>
    static TourneyShopEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }
  }
    
  #endregion
  
}
