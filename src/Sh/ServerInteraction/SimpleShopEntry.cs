/*
 * Holds a shop message's two repeated sub-message lists: periodic goods cooldowns and ads chests.
 * An instance is built either from caller lists or by reading protobuf tags from a coded input
 * stream. Both paths leave each list as a read-only collection, using a cached empty one when no
 * data is given. Writing, size calculation, equality and printing all walk the same two lists,
 * with field numbers 1 and 2.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SimpleShopEntry : Google.ProtocolBuffers.GeneratedMessageLite<SimpleShopEntry> {
    private static readonly SimpleShopEntry defaultInstance;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> periodicGoodsCooldowns_;  
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry> adsChests_;
    
    public SimpleShopEntry(
        global::System.Collections.Generic.IList<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> _periodicGoodsCooldowns, 
        global::System.Collections.Generic.IList<global::Sh.ServerInteraction.AdsChestGoodEntry> _adsChests) {
      // A null list becomes the shared cached empty collection. Otherwise ReadOnlyCollection wraps
      // the caller's list rather than copying it, so later changes to that list show through this
      // message.
      periodicGoodsCooldowns_ = _periodicGoodsCooldowns == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(_periodicGoodsCooldowns);      
      adsChests_ = _adsChests == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsChestGoodEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry>(_adsChests);
    }
    
    public SimpleShopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      uint tag;
      // Reads tags until ReadTag returns false. Each tag packs the field number and the wire type
      // as (field << 3) | type.
      while (input.ReadTag(out tag))
      {
        switch(tag) 
        {
          case 0: {
            // Tag 0 never encodes a valid field, so it is rejected rather than skipped.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }              
          default: {
            // An end-group tag ends this message when it is nested as a group, so the constructor
            // returns here.
            if (pb::WireFormat.IsEndGroupTag(tag)) { 
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are handed to the base class, so the data of fields this type
            // does not know is still consumed from the stream.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 = (1 << 3) | 2, i.e. field 1 as a length-delimited message.
          case 10: {
            periodicGoodsCooldowns_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.PeriodicGoodCooldownEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 = (2 << 3) | 2, i.e. field 2 as a length-delimited message.
          case 18: {
            adsChests_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.AdsChestGoodEntry.DefaultInstance, extensionRegistry);
            break;
          }
          }
        }
      
        
      #region Rest of Message
      // A field absent from the stream is still null here; it is replaced with the cached empty
      // collection so the Count-based properties below can read it.
      if (periodicGoodsCooldowns_ == null) {
        periodicGoodsCooldowns_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      }
      if (adsChests_ == null) {
        adsChests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsChestGoodEntry>();
      }
      input.CheckLastTagZero();
      #endregion
      
    }

    static SimpleShopEntry() {
      // The default instance is built with both lists null, so it holds the cached empty
      // collections.
      defaultInstance = new SimpleShopEntry(
          (global::System.Collections.Generic.IList<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>)null,
          (global::System.Collections.Generic.IList<global::Sh.ServerInteraction.AdsChestGoodEntry>)null);
      // Reading Shop.Descriptor forces Shop's static initialisation; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Shop.Descriptor, null);
    }

    /// <summary>
    /// Factory the base class can use to parse a fresh instance through the stream constructor.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new global::Sh.ServerInteraction.SimpleShopEntry(input, extensionRegistry);
    }
    
    public static SimpleShopEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SimpleShopEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region message fields properties for csharp
    /// <summary>
    /// Only Count is checked, because both constructors leave the field non-null.
    /// </summary>
    public bool PeriodicGoodsCooldownsNullOrEmpty {
      get { return periodicGoodsCooldowns_.Count == 0; }
    }    
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> PeriodicGoodsCooldownsList {
      get { return periodicGoodsCooldowns_; }
    }    
    public bool AdsChestsNullOrEmpty {
      get { return adsChests_.Count == 0; }
    }    
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsChestGoodEntry> AdsChestsList {
      get { return adsChests_; }
    }
    #endregion
    
    #region serialize methods override
    public override void WriteTo(pb::ICodedOutputStream output) 
    {
      // The size result is discarded here.
      CalcSerializedSize();
      // Empty lists write nothing. A reader then sees no tag 10 or 18 and falls back to the empty
      // collection.
      if (periodicGoodsCooldowns_ != null && periodicGoodsCooldowns_.Count > 0) {
        output.WriteMessageArray(1, periodicGoodsCooldowns_);
      }
      if (adsChests_ != null && adsChests_.Count > 0) {
        output.WriteMessageArray(2, adsChests_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Recomputed on every call, with nothing cached. Each element adds its tag, its length prefix
    /// and its body, as computed by ComputeMessageSize.
    /// </summary>
    private int CalcSerializedSize()
    {
      int size = 0;
      { 
        if (periodicGoodsCooldowns_ != null) {
          foreach (global::Sh.ServerInteraction.PeriodicGoodCooldownEntry element in PeriodicGoodsCooldownsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      { 
        if (adsChests_ != null) {
          foreach (global::Sh.ServerInteraction.AdsChestGoodEntry element in AdsChestsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
      }
      return size;
    }
    #endregion
    
    #region Object method override
    public override int GetHashCode() {
      // Every instance hashes to 0. This is consistent with Equals, but hashed collections must
      // then rely on Equals alone.
      return 0;
    }

    public override bool Equals(object obj) {
      SimpleShopEntry other = obj as SimpleShopEntry;
      if (other == null) {
        return false;
      }
      // Same collection reference, such as two instances sharing the cached empty list, counts as
      // equal without looping. Otherwise the lists must match in length and element by element, in
      // order.
      if (periodicGoodsCooldowns_ != other.periodicGoodsCooldowns_) {
        if (periodicGoodsCooldowns_.Count != other.periodicGoodsCooldowns_.Count) {
          return false;
        }
        for (int ix=0; ix < periodicGoodsCooldowns_.Count; ix++) {
          if (!periodicGoodsCooldowns_[ix].Equals(other.periodicGoodsCooldowns_[ix])) {
            return false;
          }
        }
      }
      if (adsChests_ != other.adsChests_) {
        if (adsChests_.Count != other.adsChests_.Count) {
          return false;
        }
        for (int ix=0; ix < adsChests_.Count; ix++) {
          if (!adsChests_[ix].Equals(other.adsChests_[ix])) {
            return false;
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each list is printed under its field name through the base class's PrintField.
      PrintField("periodicGoodsCooldowns", periodicGoodsCooldowns_, writer);
      PrintField("adsChests", adsChests_, writer);
    }
    #endregion
    
  }
  
}
