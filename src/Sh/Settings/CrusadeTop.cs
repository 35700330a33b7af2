/*
 * Holds an immutable top-ranking settings record: three int32 settings and two read-only lists of
 * TopPlaceReward records that share one element type but travel on separate field numbers, 7 and
 * 9. The stream constructor decodes tags until input ends, leaves unknown fields to the base
 * class, and substitutes the cached empty collection for any list the input lacks. WriteTo emits
 * fields 3, 5 and 6 every time and each list only when it has elements, matching the sizes
 * CalcSerializedSize adds up. Equality checks the integers and then both lists in order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CrusadeTop : pb::GeneratedMessageLite<CrusadeTop> {
      private CrusadeTop() {
        // Both lists start as the cached empty collection, so the NullOrEmpty properties can read
        // Count on this path.
        placeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
        fakeTopRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
      }
      /// <summary>
      /// Shared default: all three integers 0 and both lists empty, because the value constructor
      /// replaces null list arguments.
      /// </summary>
      private static readonly CrusadeTop defaultInstance = new CrusadeTop(0, 0, 0, null, null);

      static CrusadeTop() {
        object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
      }
      
  public CrusadeTop(int _topSize, int _rewardsLifetime, int _appliedRewardsLifetime, scg::IList<global::Sh.Settings.TopPlaceReward> _placeRewards, scg::IList<global::Sh.Settings.TopPlaceReward> _fakeTopRewards) {
    topSize_ = _topSize;
    rewardsLifetime_ = _rewardsLifetime;
    appliedRewardsLifetime_ = _appliedRewardsLifetime;
    // Each list argument is handled on its own: null gives the cached empty collection, and
    // anything else is wrapped without copying, so the caller's later edits stay visible.
    placeRewards_ = _placeRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward>(_placeRewards);
    fakeTopRewards_ = _fakeTopRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward>(_fakeTopRewards);
  }
  public CrusadeTop(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      // Field numbers here skip 1, 2, 4 and 8. Tags 24, 40 and 48 are fields 3, 5 and 6 as varints
      // (3*8+0=24), and 58 and 74 are fields 7 and 9 length-delimited (7*8+2=58). Any other tag,
      // such as one for field 4, goes to the default branch.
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
        case 24: {
          input.ReadInt32(out topSize_);
          break;
        }
        case 40: {
          input.ReadInt32(out rewardsLifetime_);
          break;
        }
        case 48: {
          input.ReadInt32(out appliedRewardsLifetime_);
          break;
        }
        case 58: {
          // Place rewards and fake-top rewards have the same element type and are told apart only
          // by tag, so swapping 58 and 74 here would silently swap the two lists.
          placeRewards_ = input.ReadMessageArray<global::Sh.Settings.TopPlaceReward>(tag, global::Sh.Settings.TopPlaceReward.DefaultInstance, extensionRegistry);;
          break;
        }
        case 74: {
          fakeTopRewards_ = input.ReadMessageArray<global::Sh.Settings.TopPlaceReward>(tag, global::Sh.Settings.TopPlaceReward.DefaultInstance, extensionRegistry);;
          break;
        }
      }
    }
    
    // Either list absent from the stream is still null here, because this constructor does not run
    // the private one, so it gets the cached empty collection.
    if (placeRewards_ == null) {
      placeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
    }
    if (fakeTopRewards_ == null) {
      fakeTopRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TopPlaceReward>();
    }
    input.CheckLastTagZero();
  }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new CrusadeTop(input, extensionRegistry);
      }
      
      public static CrusadeTop DefaultInstance {
        get {
          return defaultInstance;
        }
      }

      public override CrusadeTop DefaultInstanceForType {
        get {
          return DefaultInstance;
        }
      }
      
      private readonly int topSize_;
      public int TopSize {
        get {
          return topSize_;
        }
      }
      
      private readonly int rewardsLifetime_;
      public int RewardsLifetime {
        get {
          return rewardsLifetime_;
        }
      }
      
      private readonly int appliedRewardsLifetime_;
      public int AppliedRewardsLifetime {
        get {
          return appliedRewardsLifetime_;
        }
      }
      
      public bool PlaceRewardsNullOrEmpty {
        get {
          return placeRewards_.Count == 0;
        }
      }
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> placeRewards_ = null;
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> PlaceRewardsList {
        get {
          return placeRewards_;
        }
      }
      
      public bool FakeTopRewardsNullOrEmpty {
        get {
          return fakeTopRewards_.Count == 0;
        }
      }
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> fakeTopRewards_ = null;
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TopPlaceReward> FakeTopRewardsList {
        get {
          return fakeTopRewards_;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // The integers are written unconditionally, so a zero TopSize still costs 2 bytes; each
        // list is emitted only if it is non-empty.
        output.WriteInt32(3, TopSize);
        output.WriteInt32(5, RewardsLifetime);
        output.WriteInt32(6, AppliedRewardsLifetime);
        if (placeRewards_ != null && placeRewards_.Count > 0) {
          output.WriteMessageArray(7, placeRewards_);
        }
        if (fakeTopRewards_ != null && fakeTopRewards_.Count > 0) {
          output.WriteMessageArray(9, fakeTopRewards_);
        }
        
      }
      
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(3, TopSize);
        size += pb::CodedOutputStream.ComputeInt32Size(5, RewardsLifetime);
        size += pb::CodedOutputStream.ComputeInt32Size(6, AppliedRewardsLifetime);
        // Each list element costs its tag byte, a varint length and the element's own size; an
        // empty or null list adds 0, which matches WriteTo skipping it.
        if (placeRewards_ != null) {
          foreach (global::Sh.Settings.TopPlaceReward element in placeRewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, element);
          }
        }
        if (fakeTopRewards_ != null) {
          foreach (global::Sh.Settings.TopPlaceReward element in fakeTopRewards_) {
            size += pb::CodedOutputStream.ComputeMessageSize(9, element);
          }
        }
        return size;
      }
      
      /// <summary>
      /// Constant hash for every instance, so equal objects always hash alike.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        var other = obj as global::Sh.Settings.CrusadeTop;
        if (other == null) { return false; }
        if (TopSize != other.TopSize) return false;
        if (RewardsLifetime != other.RewardsLifetime) return false;
        if (AppliedRewardsLifetime != other.AppliedRewardsLifetime) return false;
        // Identical list objects, such as two shared empty collections, count as equal without a
        // walk; otherwise lengths must match and each reward must equal the one at the same index,
        // so order matters.
        if (placeRewards_ != other.placeRewards_) {
          if (placeRewards_.Count != other.placeRewards_.Count) { return false; }
          for (int ix=0; ix < placeRewards_.Count; ix++) {
            if (!placeRewards_[ix].Equals(other.placeRewards_[ix])) { return false; }
          }
        }
        
        // The fake-top list is checked only after the place-reward list has passed, and it follows
        // the same rules.
        if (fakeTopRewards_ != other.fakeTopRewards_) {
          if (fakeTopRewards_.Count != other.fakeTopRewards_.Count) { return false; }
          for (int ix=0; ix < fakeTopRewards_.Count; ix++) {
            if (!fakeTopRewards_[ix].Equals(other.fakeTopRewards_[ix])) { return false; }
          }
        }
        
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("topSize", true, TopSize, writer);
        PrintField("rewardsLifetime", true, RewardsLifetime, writer);
        PrintField("appliedRewardsLifetime", true, AppliedRewardsLifetime, writer);
        // Lists use the collection overload of PrintField, and the integers pass true so they
        // print even when zero.
        PrintField("placeRewards", placeRewards_, writer);
        PrintField("fakeTopRewards", fakeTopRewards_, writer);
      }
    }

    #endregion
    
}

#endregion Designer generated code
