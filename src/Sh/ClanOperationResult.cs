/*
 * Models the outcome of a clan operation as a protocol-buffer lite message. It holds a status code
 * from the nested Type enum, plus optional extension messages that add detail for some outcomes.
 * ClanOperationResult is itself extendable and, going by the type arguments of Cmd, is carried
 * inside BaseResponse as extension 500. The nested ClanSendReplayExtension,
 * BannedFromClanExtension and ClanGetGiftOperationResult are in turn carried inside
 * ClanOperationResult as extensions 10, 11 and 12. Each type is filled either by its value
 * constructor or by its stream constructor, which reads tags until the input ends or an end-group
 * tag appears. After that only getters are exposed, and WriteTo, CalcSerializedSize, Equals and
 * PrintTo all read the same private fields, with presence decided by a flag or a null check.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh {
  namespace ServerInteraction {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ClanOperationResult : pb::ExtendableMessageLite<ClanOperationResult> {
      /// <summary>
      /// The shared default is built with an explicit SUCCESS, so DefaultInstance.HasResult is
      /// true, unlike a message parsed without field 1.
      /// </summary>
      private static readonly ClanOperationResult defaultInstance = new ClanOperationResult(global::Sh.ServerInteraction.ClanOperationResult.Types.Type.SUCCESS);
      /// <summary>
      /// Field number under which this message travels as an extension of BaseResponse, matching
      /// the type arguments of Cmd.
      /// </summary>
      public const int CmdFieldNumber = 500;
      public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanOperationResult> Cmd;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// Status codes carried in field 1 as a varint enum. The values are not contiguous: no
        /// member has the value 29 and FAIL sits at 100, so code mapping these values should not
        /// assume a dense range.
        /// </summary>
        public enum Type {
          SUCCESS = 1,
          CONCURRENT_EDIT = 2,
          PLAYER_ALREADY_AT_ANOTHER_CLAN = 3,
          PLAYER_HAS_NOT_CLAN = 4,
          CLAN_NOT_FOUND = 5,
          NOT_ENOUGH_RATING_TO_JOIN = 6,
          THE_CLAN_IS_FULL = 7,
          THE_INVITE_POLICY_FAILED = 8,
          NOT_ENOUGH_RIGHTS = 9,
          CHANGE_ROLE_AMOUNT_FAILED = 10,
          COULD_NOT_FIND_PLAYER = 11,
          INVALID_CLAN_MSG = 12,
          YOUR_JOIN_REQUEST_ALREDY_EXISTS = 13,
          MAX_JOIN_REQUESTS_COUNT_WAS_REACHED = 14,
          THE_JOIN_REQUEST_NOT_FOUND = 15,
          PLAYER_ALREADY_IN_THIS_CLAN = 16,
          MAX_INVITES_TO_CLAN_WAS_EXCEEDED = 17,
          THE_INVITE_NOT_FOUND = 18,
          THE_EXPECTED_ROLE_WAS_CHANGED = 19,
          THE_INVITE_ALREADY_EXISTS = 20,
          DONATE_NOT_AVAILABLE = 21,
          DONATE_YOU_HAS_ACTIVE_BID = 22,
          DONATE_BID_NOT_FOUND = 23,
          DONATE_MAX_PIECES_FOR_BID_EXCEEDED = 24,
          DONATE_BID_INVALID = 25,
          DONATE_COUNT_PER_DAY_EXCEEDED = 26,
          //Попытка потжертвовать недостаточное кол-во ресурсов
          DONATE_NOT_ENOUGH_RESOURCES = 27,
          PLAYER_HAS_NOT_CLAN_HALL = 28,
          BANNED_FROM_CLAN = 30,
          REPLAY_COOLDOWN_ACTIVE = 31,
          DUEL_BID_NOT_FOUND = 32,
          DUEL_BID_ALREADY_EXISTS = 33,
          DUEL_BID_ALREADY_ACCEPTED = 34,
          NOT_ENOUGH_MEMBER_ACTIVITY_RESOURCE = 35,
          REWARDS_ALREADY_GENERATED = 36,
          REWARD_ALREADY_COLLECTED = 37,
          REWARD_NOT_FOUND = 38,
          CLAN_GIFT_IS_EMPTY = 39,
          COOP_INVITE_NOT_FOUND = 40,
          COOP_DISABLED = 41,
          FAIL = 100,
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class ClanSendReplayExtension : GeneratedMessageLite<ClanSendReplayExtension> {
          /// <summary>
          /// The default holds no cooldown message, so DefaultInstance.ReplayCooldown is null and
          /// serializes to zero bytes.
          /// </summary>
          private static readonly ClanSendReplayExtension defaultInstance = new ClanSendReplayExtension((MsgCooldownStatus) null);
          /// <summary>
          /// Number under which this message is attached to a ClanOperationResult, as the type
          /// arguments of Ext show.
          /// </summary>
          public const int ExtFieldNumber = 10;
          public static GeneratedExtensionLite<global::Sh.ServerInteraction.ClanOperationResult, global::Sh.ServerInteraction.ClanOperationResult.Types.ClanSendReplayExtension> Ext;
          private MsgCooldownStatus replayCooldown_;

          private ClanSendReplayExtension() { }

        #pragma warning disable 1591
          public ClanSendReplayExtension(MsgCooldownStatus _replayCooldown) {
            replayCooldown_ = _replayCooldown;
          }

          /// <summary>
          /// Reads fields until the stream ends or an end-group tag closes an enclosing group. Tag
          /// 0 is never valid in protobuf and throws, and any unrecognised tag goes to
          /// ParseUnknownField so its bytes are consumed rather than misread as a later field.
          /// </summary>
          public ClanSendReplayExtension(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited
                // MsgCooldownStatus. If it occurs again, the later value replaces the earlier one.
                case 10: {
                  replayCooldown_ = input.ReadMessage(global::Sh.ServerInteraction.MsgCooldownStatus.DefaultInstance, extensionRegistry);
                  continue;
                }
              }
            }
            // Runs the same last-tag check as the end-group exit, so both ways out of the loop
            // finish with it.
            input.CheckLastTagZero();
          }

          /// <summary>
          /// Reading LocationResponses.Descriptor forces that type's static initialization to run
          /// before this class is first used; the comparison's result is discarded.
          /// </summary>
          static ClanSendReplayExtension() { object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null); }
          public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ClanSendReplayExtension(input, extensionRegistry);
          }
          public static ClanSendReplayExtension DefaultInstance {
            get { return defaultInstance; }
          }

          public override ClanSendReplayExtension DefaultInstanceForType {
            get { return ClanSendReplayExtension.DefaultInstance; }
          }

          public MsgCooldownStatus ReplayCooldown {
            get { return replayCooldown_; }
          }

          /// <summary>
          /// Writes field 1 only when a cooldown is present, matching CalcSerializedSize so that
          /// SerializedSize equals the bytes written.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            if (replayCooldown_ != null) output.WriteMessage(1, replayCooldown_);
          }

          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }

          private int CalcSerializedSize() {
            int size = 0;
            if (replayCooldown_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, replayCooldown_);
            }
            return size;
          }

          /// <summary>
          /// Every instance hashes to 0, which still agrees with Equals because equal objects share
          /// a hash; hashed lookups then fall back on Equals alone.
          /// </summary>
          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }

          /// <summary>
          /// Equal when both cooldowns are null, or when this side has one and its
          /// MsgCooldownStatus.Equals accepts the other side's value.
          /// </summary>
          public override bool Equals(object obj) {
            ClanSendReplayExtension other = obj as ClanSendReplayExtension;
            if (other == null) return false;
            if (replayCooldown_ == null && other.replayCooldown_ != null || replayCooldown_ != null && !replayCooldown_.Equals(other.replayCooldown_))
              return false;
            return true;
          }

          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("replayCooldown", true, replayCooldown_, writer);
          }
          #pragma warning restore 1591
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class BannedFromClanExtension : GeneratedMessageLite<BannedFromClanExtension> {
          /// <summary>
          /// The default ban end time is 0.
          /// </summary>
          private static readonly BannedFromClanExtension defaultInstance = new BannedFromClanExtension(0);
          public const int ExtFieldNumber = 11;
          public static GeneratedExtensionLite<global::Sh.ServerInteraction.ClanOperationResult, global::Sh.ServerInteraction.ClanOperationResult.Types.BannedFromClanExtension> Ext;
          private int clanBanEndTime_;

          private BannedFromClanExtension() { }

        #pragma warning disable 1591
          public BannedFromClanExtension(int _clanBanEndTime) {
            clanBanEndTime_ = _clanBanEndTime;
          }

          public BannedFromClanExtension(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 8 is field 1 encoded as a varint (1 << 3 | 0).
                case 8: {
                  input.ReadInt32(out clanBanEndTime_);
                  continue;
                }
              }
            }
            input.CheckLastTagZero();
          }

          static BannedFromClanExtension() { object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null); }
          public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new BannedFromClanExtension(input, extensionRegistry);
          }
          public static BannedFromClanExtension DefaultInstance {
            get { return defaultInstance; }
          }

          public override BannedFromClanExtension DefaultInstanceForType {
            get { return BannedFromClanExtension.DefaultInstance; }
          }

          public int ClanBanEndTime {
            get { return clanBanEndTime_; }
          }

          /// <summary>
          /// Field 1 is written unconditionally, because an int has no presence flag here. Even an
          /// end time of 0 costs 2 bytes: one tag byte plus a one-byte varint.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt32(1, clanBanEndTime_);
          }

          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }

          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, clanBanEndTime_);
            return size;
          }

          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }

          /// <summary>
          /// Equality depends on clanBanEndTime_ alone.
          /// </summary>
          public override bool Equals(object obj) {
            BannedFromClanExtension other = obj as BannedFromClanExtension;
            if (other == null) return false;
            if (clanBanEndTime_ != other.clanBanEndTime_) return false;
            return true;
          }

          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("clanBanEndTime", true, clanBanEndTime_, writer);
          }
          #pragma warning restore 1591
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class ClanGetGiftOperationResult : GeneratedMessageLite<ClanGetGiftOperationResult> {
          /// <summary>
          /// Passing null selects the cached empty collection, so the default's RewardsList is
          /// empty rather than null.
          /// </summary>
          private static readonly ClanGetGiftOperationResult defaultInstance = new ClanGetGiftOperationResult((IList<global::Sh.Settings.Reward>) null);
          public const int ExtFieldNumber = 12;
          public static GeneratedExtensionLite<global::Sh.ServerInteraction.ClanOperationResult, global::Sh.ServerInteraction.ClanOperationResult.Types.ClanGetGiftOperationResult> Ext;
          private pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;


        #pragma warning disable 1591
          /// <summary>
          /// A null list becomes the cached empty collection. A non-null list is wrapped in a
          /// ReadOnlyCollection, which is a view over the caller's list and not a copy, so later
          /// changes to that list show through RewardsList.
          /// </summary>
          public ClanGetGiftOperationResult(IList<global::Sh.Settings.Reward> _rewards) {
            rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get< global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
          }

          public ClanGetGiftOperationResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 10 is field 1, length-delimited. rewards_ takes whatever collection
                // ReadMessageArray returns for that tag.
                case 10: {
                  rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                  continue;
                }
              }
            }
            // A stream without field 1 leaves rewards_ null, so it falls back to the cached empty
            // collection. RewardsNullOrEmpty and Equals dereference rewards_ without a null check
            // and depend on this.
            if (rewards_ == null) {
              rewards_ = pb::ReadOnlyCollectionsCache.Get< global::Sh.Settings.Reward>();
            }
            input.CheckLastTagZero();
          }

          static ClanGetGiftOperationResult() { object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null); }
          public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ClanGetGiftOperationResult(input, extensionRegistry);
          }
          public static ClanGetGiftOperationResult DefaultInstance {
            get { return defaultInstance; }
          }

          public override ClanGetGiftOperationResult DefaultInstanceForType {
            get { return ClanGetGiftOperationResult.DefaultInstance; }
          }

          /// <summary>
          /// Tests only Count, relying on both constructors leaving rewards_ non-null.
          /// </summary>
          public bool RewardsNullOrEmpty {
            get { return rewards_.Count == 0; }
          }
          public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
            get { return rewards_; }
          }

          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // An empty list writes nothing, matching the zero that CalcSerializedSize sums for it.
            if (rewards_ != null && rewards_.Count > 0)
              output.WriteMessageArray(1, rewards_);
          }

          public override int SerializedSize {
            get { return CalcSerializedSize(); }
          }

          /// <summary>
          /// Each reward is sized as its own field-1 entry: tag, length prefix and body. An empty
          /// list therefore totals 0.
          /// </summary>
          private int CalcSerializedSize() {
            int size = 0;
            if (rewards_ != null) {
              foreach(global::Sh.Settings.Reward element in RewardsList) {
                size += pb::CodedOutputStream.ComputeMessageSize(1, element);
              }
            }
            return size;
          }

          public override int GetHashCode() {
            int hash = 0;
            return hash;
          }

          public override bool Equals(object obj) {
            ClanGetGiftOperationResult other = obj as ClanGetGiftOperationResult;
            if (other == null) return false;
            // The same collection instance counts as equal at once. Otherwise counts are compared
            // and then elements in order, so the same rewards in a different order are unequal.
            if (rewards_ != other.rewards_) {
              if (rewards_.Count != other.rewards_.Count) return false;
              for (int ix=0, pb=rewards_.Count; ix < pb; ix++)
                if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
            }
            return true;
          }

          public override void PrintTo(global::System.Text.StringBuilder writer) {
            // Uses the list overload of PrintField, which takes no presence flag.
            PrintField("rewards", rewards_, writer);
          }
          #pragma warning restore 1591
        }
      }
      #region Static variables

      public static ClanOperationResult DefaultInstance {
        get { return defaultInstance; }
      }

      public override ClanOperationResult DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      #endregion
      /// <summary>
      /// hasResult tells an absent field 1 apart from an explicit SUCCESS. result_ starts at
      /// SUCCESS either way, so check HasResult before trusting Result.
      /// </summary>
      private bool hasResult;
      private ClanOperationResult.Types.Type result_ = global::Sh.ServerInteraction.ClanOperationResult.Types.Type.SUCCESS;

      #region Construction
      /// <summary>
      /// A null argument leaves hasResult false and Result at SUCCESS.
      /// </summary>
      public ClanOperationResult(
          global::System.Nullable<global::Sh.ServerInteraction.ClanOperationResult.Types.Type> _result) {
        if (_result != null) {
          result_ = _result.Value;
          hasResult = true;
        }
      }
      /// <summary>
      /// Follows the same loop as the nested types, but each case ends with break. That leaves only
      /// the switch and the while loop goes on, which has the same effect as continue.
      /// </summary>
      public ClanOperationResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tag 8 is field 1 as a varint. hasResult is set only when ReadEnum returns true.
              if (input.ReadEnum(ref result_)) {
                hasResult = true;
              }
              break;
            }
          }
        }

        input.CheckLastTagZero();
      }

      /// <summary>
      /// Forces LocationResponses' static initialization before this class is used; the comparison
      /// result is ignored.
      /// </summary>
      static ClanOperationResult() { object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null); }
      #endregion

      public override IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ClanOperationResult(input, extensionRegistry);
      }
      public bool HasResult {
        get { return hasResult; }
      }
      public global::Sh.ServerInteraction.ClanOperationResult.Types.Type Result {
        get { return result_; }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // Field 1 is written first. WriteUntil then emits the stored extensions with numbers below
        // 536870912, which is 2^29, one past the largest legal protobuf field number, so this
        // bound covers every extension.
        pb::ExtendableMessageLite<ClanOperationResult>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
        if (hasResult) {
          output.WriteEnum(1, (int) result_, result_);
        }
        extensionWriter.WriteUntil(536870912, output);
      }

      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }

      private int CalcSerializedSize() {
        int size = 0;
        if (hasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        // Adds the bytes of the attached extensions, so SerializedSize also counts what WriteUntil
        // emits.
        size += ExtensionsSerializedSize;
        return size;
      }

      public override int GetHashCode() {
        return 0;
      }

      /// <summary>
      /// Compares the result field first, then defers to base.Equals for the extendable part.
      /// </summary>
      public override bool Equals(object obj) {
        ClanOperationResult other = obj as ClanOperationResult;
        if (other == null) return false;
        // When neither side has field 1, the stored codes are not compared.
        if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
        if (!base.Equals(other)) return false;
        return true;
      }

      /// <summary>
      /// base.PrintTo appends the extendable base's output after the result field.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("result", hasResult, result_, writer);
        base.PrintTo(writer);
      }
    }
  }
}
