/*
 * Defines the tourney season message, a list of season rewards stored as field 3, and its nested
 * reward message, which pairs a places range (field 1) with a list of rewards (field 2). Both keep
 * their lists as read-only collections, using a shared empty collection when none is given or
 * parsed, so Count can be read directly. Parsing walks tags into the fields, WriteTo skips empty
 * lists and a null range, and CalcSerializedSize follows the same rules to report SerializedSize.
 * Equality compares lists element by element in order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using scom = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeason : pb::GeneratedMessageLite<TourneySeason> {
    #region Static Constructors
    static TourneySeason() {
      // Reading this Descriptor only forces Proto.TourneySettings to be initialized first.
      object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
    }
    
    /// <summary>
    /// The null list argument becomes the shared empty collection, so the default season has no
    /// rewards.
    /// </summary>
    private static readonly TourneySeason defaultInstance = new TourneySeason(default(scg::IList<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward>));
    public static TourneySeason DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneySeason DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward> rewards_;
    
    /// <summary>
    /// The read-only wrapper does not copy _rewards, so later changes to the caller's list are
    /// visible through RewardsList.
    /// </summary>
    public TourneySeason(scg::IList<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward> _rewards) {
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward>() : new scom::ReadOnlyCollection<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward>(_rewards);
    }
    
    #region Construct from serialized data
    public TourneySeason(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 26 is field 3 (3<<3|2), length-delimited; tags for fields 1 and 2 are not matched
          // here and go to the default branch.
          case 26: {
            rewards_ = input.ReadMessageArray<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward>(tag, global::Sh.Settings.TourneySeason.Types.TourneySeasonReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Reached only when the loop ends without an end-group tag; a message with no tag 26 gets
      // the empty collection here.
      if(rewards_ == null)
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward>();
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.TourneySeason(input, extensionRegistry);
    }
    #endregion
    
    #region PropertiesAndMethods
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    
    public scom::ReadOnlyCollection<global::Sh.Settings.TourneySeason.Types.TourneySeasonReward> RewardsList {
      get {
        return rewards_;
      }
    }
    #endregion
    
    #region Serialization methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so a season with no rewards serializes to zero bytes.
      if(rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(3, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts each reward's tag, length prefix and body, summed once per element
    /// to match WriteMessageArray.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if(rewards_ != null) {
        foreach (global::Sh.Settings.TourneySeason.Types.TourneySeasonReward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.TourneySeason other = obj as global::Sh.Settings.TourneySeason;
      if (other == null) return false;
      // The same collection object means the same contents, so the loop is skipped; otherwise
      // order matters, and rewards [a, b] and [b, a] are unequal.
      if ((object)rewards_ != (object)other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int i=0; i < rewards_.Count; i++)
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewards", rewards_, writer);
    }
    #region Nested message types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs an IntRange of places with the list of rewards for them.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TourneySeasonReward : pb::GeneratedMessageLite<TourneySeasonReward> {
        #region Static Constructors
        static TourneySeasonReward() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
        }
        
        /// <summary>
        /// default(IntRange) is null, so the default reward has no places and writes no field 1.
        /// </summary>
        private static readonly TourneySeasonReward defaultInstance = new TourneySeasonReward(default(global::Sh.Settings.IntRange), default(scg::IList<global::Sh.Settings.Reward>));
        public static TourneySeasonReward DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override TourneySeasonReward DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        #endregion
        
        /// <summary>
        /// Sets only the list, leaving places_ null.
        /// </summary>
        private TourneySeasonReward() { rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>(); }
        private readonly global::Sh.Settings.IntRange places_;
        private readonly scom::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
        
        public TourneySeasonReward(global::Sh.Settings.IntRange _places, scg::IList<global::Sh.Settings.Reward> _rewards) {
          places_ = _places;
          rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new scom::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
        }
        
        #region Construct from serialized data
        /// <summary>
        /// Tag 10 is field 1 (a nested IntRange) and tag 18 is field 2 (the reward list), both
        /// length-delimited.
        /// </summary>
        public TourneySeasonReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                // IntRange.DefaultInstance is passed in to parse the range; a later tag 10
                // replaces an earlier range.
                places_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
              case 18: {
                rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          if(rewards_ == null)
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.TourneySeason.Types.TourneySeasonReward(input, extensionRegistry);
        }
        #endregion
        
        #region PropertiesAndMethods
        public global::Sh.Settings.IntRange Places {
          get { return places_; }
        }
        
        public bool RewardsNullOrEmpty {
          get { return rewards_.Count == 0; }
        }
        
        public scom::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
          get {
            return rewards_;
          }
        }
        #endregion
        
        #region Serialization methods
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // A null range is skipped, so a reward without places writes only its list, and with an
          // empty list nothing at all.
          if(places_ != null) {
            output.WriteMessage(1, places_);
          }
          if(rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray(2, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          if(places_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, places_);
          }
          if(rewards_ != null) {
            foreach (global::Sh.Settings.Reward element in rewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        #endregion
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          global::Sh.Settings.TourneySeason.Types.TourneySeasonReward other = obj as global::Sh.Settings.TourneySeason.Types.TourneySeasonReward;
          if (other == null) return false;
          // A null range here equals only a null range on the other side; otherwise
          // IntRange.Equals decides.
          if((places_ == null && other.places_ != null) || (places_ != null && !places_.Equals(other.places_))) return false;
          if ((object)rewards_ != (object)other.rewards_) {
            if (rewards_.Count != other.rewards_.Count) return false;
            for (int i=0; i < rewards_.Count; i++)
              if (!rewards_[i].Equals(other.rewards_[i])) return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // places passes true as its presence flag even when places_ is null.
          PrintField("places", true, places_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
      
    }
    #endregion
    
  }
	
}
