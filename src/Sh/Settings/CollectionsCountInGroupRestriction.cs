/*
 * Immutable lite protobuf message holding a count, a list of collection group ids and a comparison
 * type, typed as an extension of Restriction with field number 138. Instances come from the public
 * value constructor or from the stream constructor that Create calls, and both fall back to a
 * shared empty collection when no list is given. WriteTo and CalcSerializedSize walk fields 1, 2
 * and 3 in the same order. Equals and PrintTo read the same three fields.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using pb = Google.ProtocolBuffers;
using pbc = Google.ProtocolBuffers;
using pbd = Google.ProtocolBuffers.Descriptors;
using scg = System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionsCountInGroupRestriction : pb::GeneratedMessageLite<CollectionsCountInGroupRestriction> {
    private CollectionsCountInGroupRestriction() {
      collectionGroupId_ = pbc::ReadOnlyCollectionsCache.Get<int>();
    }
    /// <summary>
    /// Built with count 0, EQUAL and a null list, which the constructor turns into the shared empty
    /// collection.
    /// </summary>
    private static readonly CollectionsCountInGroupRestriction defaultInstance = new CollectionsCountInGroupRestriction(0, global::Sh.Settings.CompareType.EQUAL, null);
    /// <summary>
    /// Evaluating Restriction.Descriptor makes that type run its static initialization before this
    /// type is first used; the comparison result is discarded.
    /// </summary>
    static CollectionsCountInGroupRestriction() { object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null); }
    
    public CollectionsCountInGroupRestriction(int _count, CompareType _compareType, scg::IList<int> _collectionGroupId) {
      count_ = _count;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      collectionGroupId_ = _collectionGroupId == null ? pbc::ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_collectionGroupId);
      compareType_ = _compareType;
    }
    public CollectionsCountInGroupRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs field number and wire type as (field << 3) | type, so 8 is field 1 as a
      // varint and 24 is field 3 as a varint.
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag closes this message when it is embedded as a group, so parsing stops
        // there.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            // Unrecognised tags go to the base parser instead of causing an error.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out count_);
            break;
          }
          // Field 2 accepts wire type 0 (tag 16, one value per tag) and wire type 2 (tag 18, a
          // length-prefixed packed run); the array read replaces the list held so far.
          case 16:
          case 18: {
            collectionGroupId_ = input.ReadInt32Array(tag);
            break;
          }
          case 24: {
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
      // When the input has no field 2 the list is still null here, so the shared empty collection
      // takes its place.
      if (collectionGroupId_ == null) {
        collectionGroupId_ = pbc::ReadOnlyCollectionsCache.Get<int>();
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new CollectionsCountInGroupRestriction(input, extensionRegistry);
    }
    
    public override CollectionsCountInGroupRestriction DefaultInstanceForType { get { return DefaultInstance; } }
    
    public const int ExtFieldNumber = 138;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, CollectionsCountInGroupRestriction> Ext;

    public static CollectionsCountInGroupRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    private readonly int count_;
    public int Count {
      get { return count_; }
    }
    
    private readonly ReadOnlyCollection<int> collectionGroupId_;
    public bool CollectionGroupIdNullOrEmpty {
      get { return collectionGroupId_.Count == 0; }
    }
    public ReadOnlyCollection<int> CollectionGroupIdList {
      get { return collectionGroupId_; }
      
    }
    
    /// <summary>
    /// EQUAL is the value kept when field 3 is absent from parsed input.
    /// </summary>
    private readonly CompareType compareType_ = CompareType.EQUAL;
    public CompareType CompareType {
      get { return compareType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Count and compareType are written even at their default values, while the list is written
      // only when it has elements.
      output.WriteInt32(1, count_);
      if (collectionGroupId_ != null && collectionGroupId_.Count > 0) {
        output.WriteInt32Array(2, collectionGroupId_);
      }
      output.WriteEnum(3, (int) compareType_, compareType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Field 1 costs a tag byte plus the varint of count_, so a count of 0 takes 2 bytes and a
        // negative count takes 10 value bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, count_);
      }
      {
        int dataSize = 0;
        foreach (int element in CollectionGroupIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // This adds one byte per element on top of the value bytes, so the list [1, 300] gives 1 +
        // 2 value bytes plus 2, for 5.
        size += collectionGroupId_.Count;
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance returns the same hash, which stays consistent with Equals because equal
      // messages share it.
      return 0;
    }

    public override bool Equals(object obj) {
      CollectionsCountInGroupRestriction other = obj as CollectionsCountInGroupRestriction;
      if (other == null) return false;
      if (count_ != other.count_) return false;
      // Identical list references, such as two instances holding the shared empty collection, skip
      // the loop; otherwise the lengths and then each element in order must match, so [1, 2] and
      // [2, 1] differ.
      if (collectionGroupId_ != other.collectionGroupId_) {
        if (collectionGroupId_.Count != other.collectionGroupId_.Count) return false;
        for (int i = 0; i < collectionGroupId_.Count; i++) {
          if (!collectionGroupId_[i].Equals(other.collectionGroupId_[i])) return false;
        }
      }
      if (compareType_ != other.compareType_) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      // The true flag prints count and compareType even at their defaults; the list overload takes
      // no presence flag.
      PrintField("count", true, count_, writer);
      PrintField("collectionGroupId", collectionGroupId_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
    
  }
  
  #endregion
  
}
