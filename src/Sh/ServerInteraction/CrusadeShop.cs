/*
 * Protocol-buffer lite message holding a crusade shop's state: a list of bought spell good ids as
 * field 1 and a list of mercenary entries as field 2. It is read through the stream constructor or
 * Create, built from lists, written with WriteTo, and compared element by element. Both lists are
 * read-only, and a shared empty collection replaces a list that is absent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using System.Text;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeShop : pb::GeneratedMessageLite<CrusadeShop> {
    /// <summary>
    /// Reads tags until the stream ends. Tag 8 is field 1 as single varints and tag 10 is the same
    /// field packed; both are read as an int32 array. Tag 18 is field 2. A zero tag throws, an
    /// end-group tag stops reading, and any other tag goes to ParseUnknownField.
    /// </summary>
    public CrusadeShop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch (tag) {
          case 8:
          case 10: {
            boughtSpellGoodIds_ = input.ReadInt32Array(tag);
            continue;
          }
          case 18: {
            mercenaries_ = input.ReadMessageArray<CrusadeMercenaryEntry>(tag, CrusadeMercenaryEntry.DefaultInstance, extensionRegistry);
            continue;
          }
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      // When the stream ends normally, absent fields become the shared empty read-only collection,
      // which the NullOrEmpty properties count without a null check.
      if (boughtSpellGoodIds_ == null) { boughtSpellGoodIds_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
      if (mercenaries_ == null) { mercenaries_ = pb::ReadOnlyCollectionsCache.Get<CrusadeMercenaryEntry>(); }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// ReadOnlyCollection wraps the given list without copying it, so later changes to that list
    /// show through this message. A null argument gives the shared empty collection.
    /// </summary>
    public CrusadeShop(IList<int> _boughtSpellGoodIds, IList<CrusadeMercenaryEntry> _mercenaries) {
      boughtSpellGoodIds_ = _boughtSpellGoodIds == null
          ? pb::ReadOnlyCollectionsCache.Get<int>()
          : new ReadOnlyCollection<int>(_boughtSpellGoodIds);
      mercenaries_ = _mercenaries == null
          ? pb::ReadOnlyCollectionsCache.Get<CrusadeMercenaryEntry>()
          : new ReadOnlyCollection<CrusadeMercenaryEntry>(_mercenaries);
    }

    /// <summary>
    /// Built from two nulls, so both lists are empty.
    /// </summary>
    private static readonly CrusadeShop defaultInstance = new CrusadeShop((IList<int>)null, (IList<CrusadeMercenaryEntry>)null);

    static CrusadeShop() {
      // Reading Crusade.Descriptor forces that type's static initialization before this type is
      // used. The comparison result is discarded.
      object.ReferenceEquals(Crusade.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeShop(input, extensionRegistry);
    }

    public static CrusadeShop DefaultInstance {
      get { return defaultInstance; }
    }

    public override CrusadeShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool BoughtSpellGoodIdsNullOrEmpty {
      get { return boughtSpellGoodIds_.Count == 0; }
    }
    private readonly ReadOnlyCollection<int> boughtSpellGoodIds_;
    public ReadOnlyCollection<int> BoughtSpellGoodIdsList {
      get { return boughtSpellGoodIds_; }
    }
    
    public bool MercenariesNullOrEmpty {
      get { return mercenaries_.Count == 0; }
    }
    private readonly ReadOnlyCollection<CrusadeMercenaryEntry> mercenaries_;
    public ReadOnlyCollection<CrusadeMercenaryEntry> MercenariesList {
      get { return mercenaries_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded here. Empty lists write nothing.
      CalcSerializedSize();
      if (boughtSpellGoodIds_ != null && boughtSpellGoodIds_.Count > 0) {
        output.WriteInt32Array(1, boughtSpellGoodIds_);
      }
      if (mercenaries_ != null && mercenaries_.Count > 0) {
        output.WriteMessageArray<CrusadeMercenaryEntry>(2, mercenaries_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Field 1 counts each value's varint size plus one tag byte per value, the unpacked layout.
    /// For ids 5 and 300 that is 1 + 2 + 2 = 5 bytes. Each mercenary adds its tag, length prefix
    /// and body through ComputeMessageSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in BoughtSpellGoodIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * boughtSpellGoodIds_.Count;
      }
      if (mercenaries_ != null) {
        foreach (CrusadeMercenaryEntry element in mercenaries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance hashes to 0, so equal messages always share a hash.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CrusadeShop other = obj as CrusadeShop;
      if (other == null) {
        return false;
      }
      // Lists shared by reference, such as two cached empty ones, count as equal without a walk.
      // Otherwise the counts are compared, then each element in order; mercenaries are compared
      // through their own Equals.
      if (!object.ReferenceEquals(boughtSpellGoodIds_, other.boughtSpellGoodIds_)) {
        if (boughtSpellGoodIds_.Count != other.boughtSpellGoodIds_.Count) return false;
        for (int i = 0; i < boughtSpellGoodIds_.Count; i++) {
          if (boughtSpellGoodIds_[i] != other.boughtSpellGoodIds_[i]) return false;
        }
      }
      if (!object.ReferenceEquals(mercenaries_, other.mercenaries_)) {
        if (mercenaries_.Count != other.mercenaries_.Count) return false;
        for (int i = 0; i < mercenaries_.Count; i++) {
          if (!mercenaries_[i].Equals(other.mercenaries_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer){
      PrintField("boughtSpellGoodIds", boughtSpellGoodIds_, writer);
      PrintField("mercenaries", mercenaries_, writer);
    }
  }
  
  #endregion
  
}
