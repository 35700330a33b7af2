/*
 * Holds one clan-war squad entry as an immutable protocol-buffer lite message of three integers
 * and a list of integers, built from explicit values or decoded from a coded input stream.
 * Decoding stores each known field as its tag arrives, passes unknown ones to ParseUnknownField,
 * then replaces a missing list with the shared empty collection. WriteTo and SerializedSize apply
 * the same order and presence rules, and Equals compares all four fields by value.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarSquad : pb::GeneratedMessageLite<ClanWarSquad> {
    private ClanWarSquad() { suitablePoints_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
    
    /// <summary>
    /// Shared empty instance with zero integers and the cached empty list.
    /// </summary>
    private static readonly ClanWarSquad defaultInstance = new ClanWarSquad(0, 0, 0, (scg::IList<int>) null);

    static ClanWarSquad() {
      // Reading ClanWars.Descriptor forces that type's static initialization first; the result is
      // discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }

    public ClanWarSquad(int _characterId, int _pointId, int _slotId, scg::IList<int> _suitablePoints) {
      characterId_ = _characterId;
      pointId_ = _pointId;
      slotId_ = _slotId;
      // A given list is wrapped, not copied, so later changes to it show through; null becomes the
      // cached empty collection.
      suitablePoints_ = _suitablePoints == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int> (_suitablePoints);
    }
    
    public static ClanWarSquad DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarSquad DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {return new ClanWarSquad(input, extensionRegistry);}
    
    #region Constructors
    public ClanWarSquad(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags 8, 16 and 24 are fields 1 to 3 as varints; a repeated occurrence of a field
      // overwrites the earlier value.
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              // Returning at an end-group marker skips the list fallback below, so only on this
              // path can the list remain null.
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out characterId_);
            break;
          }
          case 16: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 24: {
            input.ReadInt32(out slotId_);
            break;
          }
          // Field 4 arrives either as one varint per element under tag 32 or as a packed
          // length-delimited block under tag 34. Both go to ReadInt32Array with the actual tag,
          // and the result replaces any list read before.
          case 32:
          case 34: {
            suitablePoints_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // A list that never appeared is replaced by the shared empty collection, matching the other
      // constructors.
      if (suitablePoints_ == null) {
        suitablePoints_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    #endregion

    #region Fields
    private readonly int characterId_;
    private readonly int pointId_;
    private readonly int slotId_;
    private readonly sco::ReadOnlyCollection<int> suitablePoints_;
    #endregion

    #region Properties
    
    public int CharacterId {
      get { return characterId_; }
    }
    
    public int PointId
    {
      get { return pointId_; }
    }
    
    public int SlotId
    {
      get { return slotId_; }
    }
    
    public bool SuitablePointsNullOrEmpty
    {
      get { return (suitablePoints_ == null || suitablePoints_.Count == 0); }
    }
    public sco::ReadOnlyCollection<int> SuitablePointsList {
      get { return suitablePoints_; }
    }

    #endregion
    /// <summary>
    /// The three integers are always written, even when zero; the list is written only when it has
    /// elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, characterId_);
      output.WriteInt32(2, pointId_);
      output.WriteInt32(3, slotId_);
      if (suitablePoints_ != null && suitablePoints_.Count > 0) {
        output.WriteInt32Array(4, suitablePoints_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, characterId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, pointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, slotId_);
      {
        // The list is sized as unpacked, with one tag byte beside each element's varint. For [5,
        // 300] that is 1 + 2 data bytes plus 2 tag bytes, 5 in total.
        int dataSize = 0;
        foreach (int element in SuitablePointsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * suitablePoints_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      // Every instance hashes to 0, so a hash-based collection relies entirely on Equals to tell
      // them apart.
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarSquad other = obj as ClanWarSquad;
      if (other == null)
        return false;
      
      if (characterId_ != other.characterId_) return false;
      if (pointId_ != other.pointId_) return false;
      if (slotId_ != other.slotId_) return false;
      // Element checks are skipped when both fields share the same collection object, as two empty
      // lists from the cache do.
      if(suitablePoints_ != other.suitablePoints_) {
        if(suitablePoints_.Count != other.suitablePoints_.Count) {
          return false;
        }
        for(int ix=0; ix < suitablePoints_.Count; ix++) {
          // Elements must match in the same order; the same values in a different order compare
          // unequal.
          if(suitablePoints_[ix] != other.suitablePoints_[ix]) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("characterId", true, characterId_, writer);
      PrintField("pointId", true, pointId_, writer);
      PrintField("slotId", true, slotId_, writer);
      // The list is printed with the overload that takes only the collection, without a presence
      // flag.
      PrintField("suitablePoints", suitablePoints_, writer);
    }
  }
  
}
