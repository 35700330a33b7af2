/*
 * Carries a player's clan data as a protocol-buffer lite message, which the type arguments of Cmd
 * place inside BaseResponse as extension 502. It bundles five optional nested messages, a repeated
 * list of Character members and a deprecated int rating. Values arrive either through the value
 * constructor or through the stream constructor, which reads tags until the input ends or an
 * end-group tag appears; after that the object only exposes getters. A nested message is present
 * when it is non-null, the member list is non-null after either constructor, and the int has its
 * own flag. WriteTo, CalcSerializedSize, Equals and PrintTo all follow these same presence rules.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh {
  namespace ServerInteraction {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PlayerClanResponse : GeneratedMessageLite<PlayerClanResponse> {
      /// <summary>
      /// All fields start out empty except the rating. The value 0 converts to a non-null
      /// Nullable&lt;int&gt;, so DefaultInstance reports HasClanWarRatingDEPRECATED as true with
      /// value 0 and writes field 8.
      /// </summary>
      private static readonly PlayerClanResponse defaultInstance = new PlayerClanResponse(null, null, null, null, null, null, 0);
      /// <summary>
      /// Extension number on BaseResponse, matching the type arguments of Cmd.
      /// </summary>
      public const int CmdFieldNumber = 502;
      public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PlayerClanResponse> Cmd;

      #region Static variables

      public static PlayerClanResponse DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerClanResponse DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      #endregion

      #region Construction
      /// <summary>
      /// Nested messages are stored as given, with null meaning absent. A null member list becomes
      /// the cached empty collection, and a non-null list is wrapped in a read-only view over the
      /// caller's list, not copied.
      /// </summary>
      public PlayerClanResponse(
          global::Sh.ServerInteraction.ClanInfo _clan,
          global::Sh.ServerInteraction.ClanEventsView _events,
          global::Sh.ServerInteraction.ClanDonationInfo _donationInfo,
          global::Sh.ServerInteraction.ShortClanWarState _clanWarState,
          global::Sh.ServerInteraction.ClanRewardState _rewardState,
          IList<global::Sh.ServerInteraction.Character> _members,
          global::System.Nullable<int> _clanWarRatingDEPRECATED) {
        clan_ = _clan;
        events_ = _events;
        donationInfo_ = _donationInfo;
        clanWarState_ = _clanWarState;
        rewardState_ = _rewardState;
        members_ = _members == null ? pb::ReadOnlyCollectionsCache.Get< global::Sh.ServerInteraction.Character>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.Character>(_members);
        if (_clanWarRatingDEPRECATED != null) {
          clanWarRatingDEPRECATED_ = _clanWarRatingDEPRECATED.Value;
          hasClanWarRatingDEPRECATED = true;
        }
      }
      /// <summary>
      /// Each case label is field &lt;&lt; 3 | wire type. 18, 26, 34, 42 and 50 are fields 2 to 6,
      /// length-delimited; 58 is field 7, also length-delimited; 64 is field 8 as a varint (8
      /// &lt;&lt; 3 | 0). Any other nonzero tag goes to ParseUnknownField, and tag 0 throws.
      /// </summary>
      public PlayerClanResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              continue;
            }
            // If a nested field occurs again, the later message replaces the earlier one instead
            // of being merged with it.
            case 18: {
              clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
              continue;
            }
            case 26: {
              events_ = input.ReadMessage(global::Sh.ServerInteraction.ClanEventsView.DefaultInstance, extensionRegistry);
              continue;
            }
            case 34: {
              donationInfo_ = input.ReadMessage(global::Sh.ServerInteraction.ClanDonationInfo.DefaultInstance, extensionRegistry);
              continue;
            }
            case 42: {
              clanWarState_ = input.ReadMessage(global::Sh.ServerInteraction.ShortClanWarState.DefaultInstance, extensionRegistry);
              continue;
            }
            case 50: {
              rewardState_ = input.ReadMessage(global::Sh.ServerInteraction.ClanRewardState.DefaultInstance, extensionRegistry);
              continue;
            }
            case 58: {
              members_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
              continue;
            }
            case 64: {
              // The presence flag takes ReadInt32's return value, so it is true only when that
              // call reports success.
              hasClanWarRatingDEPRECATED = input.ReadInt32(out clanWarRatingDEPRECATED_);
              continue;
            }
          }
        }
        // Without field 7, members_ is still null at this point, so it is replaced by the cached
        // empty collection that MembersNullOrEmpty and Equals rely on.
        if (members_ == null) {
          members_ = pb::ReadOnlyCollectionsCache.Get< global::Sh.ServerInteraction.Character>();
        }
        input.CheckLastTagZero();
      }

      /// <summary>
      /// Forces LocationResponses' static initialization before this class is used; the comparison
      /// result is discarded.
      /// </summary>
      static PlayerClanResponse() { object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null); }
      #endregion

      #pragma warning disable 0169, 0649
      private ClanInfo clan_;
      private ClanEventsView events_;
      private ClanDonationInfo donationInfo_;
      private ShortClanWarState clanWarState_;
      private ClanRewardState rewardState_;
      private pbc::ReadOnlyCollection<global::Sh.ServerInteraction.Character> members_;
      /// <summary>
      /// The int needs its own flag, unlike the nested messages, because 0 is an ordinary value and
      /// cannot signal absence.
      /// </summary>
      private bool hasClanWarRatingDEPRECATED;
      private int clanWarRatingDEPRECATED_;
      #pragma warning restore 0169, 0649

      public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new PlayerClanResponse(input, extensionRegistry);
      }
      /// <summary>
      /// Presence of each nested message is only a null check; there is no separate flag for it.
      /// </summary>
      public bool HasClan {
        get { return clan_ != null; }
      }
      public global::Sh.ServerInteraction.ClanInfo Clan {
        get { return clan_; }
      }

      public bool HasEvents {
        get { return events_ != null; }
      }
      public global::Sh.ServerInteraction.ClanEventsView Events {
        get { return events_; }
      }

      public bool HasDonationInfo {
        get { return donationInfo_ != null; }
      }
      public global::Sh.ServerInteraction.ClanDonationInfo DonationInfo {
        get { return donationInfo_; }
      }

      public bool HasClanWarState {
        get { return clanWarState_ != null; }
      }
      public global::Sh.ServerInteraction.ShortClanWarState ClanWarState {
        get { return clanWarState_; }
      }

      public bool HasRewardState {
        get { return rewardState_ != null; }
      }
      public global::Sh.ServerInteraction.ClanRewardState RewardState {
        get { return rewardState_; }
      }

      /// <summary>
      /// Reads Count directly, relying on members_ being non-null after either constructor.
      /// </summary>
      public bool MembersNullOrEmpty {
        get { return members_.Count == 0; }
      }
      public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.Character> MembersList {
        get { return members_; }
      }

      public bool HasClanWarRatingDEPRECATED {
        get { return hasClanWarRatingDEPRECATED; }
      }
      public int ClanWarRatingDEPRECATED {
        get { return clanWarRatingDEPRECATED_; }
      }

      /// <summary>
      /// Fields are written in ascending number order, 2 through 8, each under the same condition
      /// CalcSerializedSize uses.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (clan_ != null) output.WriteMessage(2, clan_);
        if (events_ != null) output.WriteMessage(3, events_);
        if (donationInfo_ != null) output.WriteMessage(4, donationInfo_);
        if (clanWarState_ != null) output.WriteMessage(5, clanWarState_);
        if (rewardState_ != null) output.WriteMessage(6, rewardState_);
        // An empty list writes nothing, matching its zero contribution in CalcSerializedSize.
        if (members_ != null && members_.Count > 0)
          output.WriteMessageArray(7, members_);
        if (hasClanWarRatingDEPRECATED) {
          output.WriteInt32(8, clanWarRatingDEPRECATED_);
        }
      }

      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }

      /// <summary>
      /// Must match WriteTo field for field, or SerializedSize would disagree with the bytes
      /// produced. Each member is sized as its own field-7 entry: tag, length prefix and body.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (clan_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, clan_);
        }
        if (events_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, events_);
        }
        if (donationInfo_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, donationInfo_);
        }
        if (clanWarState_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, clanWarState_);
        }
        if (rewardState_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, rewardState_);
        }
        if (members_ != null) {
          foreach(global::Sh.ServerInteraction.Character element in MembersList) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, element);
          }
        }
        if (hasClanWarRatingDEPRECATED) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, clanWarRatingDEPRECATED_);
        }
        return size;
      }
      /// <summary>
      /// Every instance hashes to 0, which stays consistent with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }

      public override bool Equals(object obj) {
        PlayerClanResponse other = obj as PlayerClanResponse;
        if (other == null) return false;
        if (clan_ == null && other.clan_ != null || clan_ != null && !clan_.Equals(other.clan_)) return false;
        if (events_ == null && other.events_ != null || events_ != null && !events_.Equals(other.events_)) return false;
        if (donationInfo_ == null && other.donationInfo_ != null || donationInfo_ != null && !donationInfo_.Equals(other.donationInfo_)) return false;
        if (clanWarState_ == null && other.clanWarState_ != null || clanWarState_ != null && !clanWarState_.Equals(other.clanWarState_)) return false;
        if (rewardState_ == null && other.rewardState_ != null || rewardState_ != null && !rewardState_.Equals(other.rewardState_)) return false;
        // Members compare by reference first, then by count, then element by element in order.
        if (members_ != other.members_) {
          if (members_.Count != other.members_.Count) return false;
          for (int ix=0, pb=members_.Count; ix < pb; ix++)
            if (!members_[ix].Equals(other.members_[ix])) return false;
        }
        // The rating values are compared only when both sides carry the flag.
        if (hasClanWarRatingDEPRECATED != other.hasClanWarRatingDEPRECATED || (hasClanWarRatingDEPRECATED && !clanWarRatingDEPRECATED_.Equals(other.clanWarRatingDEPRECATED_))) return false;
        return true;
      }

      /// <summary>
      /// Nested messages print only when non-null and the rating only when flagged. The printed
      /// rating name keeps the underscore form clanWarRating_DEPRECATED, unlike the property name.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("clan", clan_ != null, clan_, writer);
        PrintField("events", events_ != null, events_, writer);
        PrintField("donationInfo", donationInfo_ != null, donationInfo_, writer);
        PrintField("clanWarState", clanWarState_ != null, clanWarState_, writer);
        PrintField("rewardState", rewardState_ != null, rewardState_, writer);
        PrintField("members", members_, writer);
        PrintField("clanWarRating_DEPRECATED", hasClanWarRatingDEPRECATED, clanWarRatingDEPRECATED_, writer);
      }
    }
  }
}
