/*
 * Defines an immutable protocol-buffer-lite message that carries invasion state (ids, counts,
 * times, grade, profile id), an optional nested record of the previous invasion, and two lists of
 * reward messages. It can be built from nullable values or parsed from a coded stream tag by tag,
 * and then serialized again. Serialization is in ascending field-number order. The outer message
 * tracks which scalar fields were present with a has-flag per field. The two nested message types
 * have no flags and always write their integer fields. Equality compares presence and values field
 * by field, and repeated fields element by element in order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class InvasionResponse : pb::GeneratedMessageLite<InvasionResponse> {
        /// <summary>
        /// Built once in the static constructor with every field absent and both lists empty; it
        /// serves as the prototype that parsers are handed for this type.
        /// </summary>
        private static readonly InvasionResponse defaultInstance;

        /// <summary>
        /// Field number under which this message is registered as an extension of BaseResponse
        /// through Cmd.
        /// </summary>
        public const int CmdFieldNumber = 229;
        /// <summary>
        /// Extension handle linking BaseResponse to this message type at field 229.
        /// </summary>
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,
                global::Sh.ServerInteraction.InvasionResponse> Cmd;



        /// <summary>
        /// Each optional int32 field is paired with a has-flag, because a value of 0 alone cannot
        /// tell an absent field from one that was sent as 0.
        /// </summary>
        private readonly bool hasInvasionId;
        private readonly int invasionId_;

        private readonly bool hasCompletedCount;
        private readonly int completedCount_;

        private readonly bool hasStartTime;
        private readonly int startTime_;

        private readonly bool hasExtraTimerCompleteTime;
        private readonly int extraTimerCompleteTime_;

        private readonly bool hasThroneGrade;
        private readonly int throneGrade_;

        private readonly bool hasCompletedZonesCount;
        private readonly int completedZonesCount_;

        /// <summary>
        /// Absence of this optional nested message is encoded as null rather than with a separate
        /// flag.
        /// </summary>
        private readonly global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo
                previousInvasionInfo_;

        /// <summary>
        /// Repeated field holding BonusReward messages in wire order; read back through
        /// BonusRewardsList.
        /// </summary>
        private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>
                bonusRewards_;

        /// <summary>
        /// Repeated field holding Reward messages in wire order, written as field 9.
        /// </summary>
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> completeRewards_;

        private readonly bool hasLastGenerationTime;
        private readonly int lastGenerationTime_;

        private readonly bool hasSettingProfileId;
        private readonly int settingProfileId_;

        /// <summary>
        /// Builds a message from values: a null nullable leaves that field's has-flag false and its
        /// value at 0. A null list becomes the cached empty read-only collection.
        /// </summary>
        public InvasionResponse(int? _invasionId, int? _completedCount, int? _startTime, int? _extraTimerCompleteTime,
                int? _throneGrade, int? _completedZonesCount,
                global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo _previousInvasionInfo,
                System.Collections.Generic.IList<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>
                        _bonusRewards,
                System.Collections.Generic.IList<global::Sh.Settings.Reward> _completeRewards, int? _lastGenerationTime,
                int? _settingProfileId) {
            // For example, passing 0 here gives HasInvasionId true and InvasionId 0, which
            // serializes and compares differently from passing null.
            if (_invasionId != null) {
                invasionId_ = _invasionId.Value;
                hasInvasionId = true;
            }

            if (_completedCount != null) {
                completedCount_ = _completedCount.Value;
                hasCompletedCount = true;
            }

            if (_startTime != null) {
                startTime_ = _startTime.Value;
                hasStartTime = true;
            }

            if (_extraTimerCompleteTime != null) {
                extraTimerCompleteTime_ = _extraTimerCompleteTime.Value;
                hasExtraTimerCompleteTime = true;
            }

            if (_throneGrade != null) {
                throneGrade_ = _throneGrade.Value;
                hasThroneGrade = true;
            }

            if (_completedZonesCount != null) {
                completedZonesCount_ = _completedZonesCount.Value;
                hasCompletedZonesCount = true;
            }


            // Stored by reference; null means the field is absent and it will not be written.
            previousInvasionInfo_ = _previousInvasionInfo;
            // ReadOnlyCollection wraps the caller's list instead of copying it, so later changes
            // to that list show through this message.
            bonusRewards_ = _bonusRewards == null
                    ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.InvasionResponse.Types
                            .BonusReward>()
                    : new pbc::ReadOnlyCollection<
                            global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>(_bonusRewards);
            completeRewards_ = _completeRewards == null
                    ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
                    : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_completeRewards);
            if (_lastGenerationTime != null) {
                lastGenerationTime_ = _lastGenerationTime.Value;
                hasLastGenerationTime = true;
            }

            if (_settingProfileId != null) {
                settingProfileId_ = _settingProfileId.Value;
                hasSettingProfileId = true;
            }
        }

        /// <summary>
        /// Parses fields until the stream reports no more tags. Scalars set their value and
        /// has-flag, nested messages are read with their default instance as prototype, and
        /// unrecognised tags go to ParseUnknownField.
        /// </summary>
        public InvasionResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            // Each tag is the field number shifted left three bits, OR'd with the wire type, so
            // the cases below match exact field and wire-type pairs.
            while (input.ReadTag(out tag)) {
                switch (tag) {
                // Tag 0 is not a legal protocol-buffer tag, so parsing stops with an exception
                // instead of looping on it.
                case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                // Placed before the known cases but only reached for tags no case matches. An
                // end-group tag ends this message early, returning before the empty-list fill
                // below.
                default: {
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                        input.CheckLastTagZero();
                        return;
                    }

                    ParseUnknownField(input, extensionRegistry, tag);
                    break;
                }
                // 8 is field 1 with wire type 0 (varint), i.e. 1 << 3 | 0. The has-flag takes
                // ReadInt32's boolean result.
                case 8: {
                    hasInvasionId = input.ReadInt32(out invasionId_);
                    break;
                }
                case 16: {
                    hasCompletedCount = input.ReadInt32(out completedCount_);
                    break;
                }
                case 24: {
                    hasStartTime = input.ReadInt32(out startTime_);
                    break;
                }
                case 32: {
                    hasExtraTimerCompleteTime = input.ReadInt32(out extraTimerCompleteTime_);
                    break;
                }
                case 40: {
                    hasThroneGrade = input.ReadInt32(out throneGrade_);
                    break;
                }
                case 48: {
                    hasCompletedZonesCount = input.ReadInt32(out completedZonesCount_);
                    break;
                }
                // 58 is field 7 with wire type 2 (length-delimited), i.e. 7 << 3 | 2. A later
                // occurrence replaces the earlier value.
                case 58: {
                    previousInvasionInfo_ = input
                            .ReadMessage<global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo>(
                                    global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo
                                            .DefaultInstance, extensionRegistry);
                    break;
                }
                // 66 is field 8, length-delimited; the tag is passed in so the reader knows which
                // field's elements it is collecting.
                case 66: {
                    bonusRewards_ = input
                            .ReadMessageArray<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>(tag,
                                    global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward.DefaultInstance,
                                    extensionRegistry);
                    break;
                }
                // 74 is field 9, length-delimited, holding Reward messages.
                case 74: {
                    completeRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag,
                            global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                    break;
                }
                // 80 is field 10 as a varint and 88 below is field 11, continuing the 1 through 6
                // varint run after the three message fields.
                case 80: {
                    hasLastGenerationTime = input.ReadInt32(out lastGenerationTime_);
                    break;
                }
                case 88: {
                    hasSettingProfileId = input.ReadInt32(out settingProfileId_);
                    break;
                }
                }
            }

            // When no element of a repeated field appeared in the input, the field is still null
            // here. Replacing it with the shared empty collection lets Count and Equals be used
            // without null checks.
            if (bonusRewards_ == null) {
                bonusRewards_ = pb::ReadOnlyCollectionsCache
                        .Get<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>();
            }

            if (completeRewards_ == null) {
                completeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
            }

            // Verifies the last tag read once the loop ends, mirroring the end-group path above.
            input.CheckLastTagZero();
        }

        static InvasionResponse() {
            // Passing null leaves every optional has-flag false, so the default instance writes
            // no fields and equals a message parsed from empty input.
            defaultInstance = new InvasionResponse(null, null, null, null, null, null, null, null, null, null, null);
            // Reading this static property runs LocationResponses' type initializer before this
            // type is used; the comparison result is discarded.
            object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }

        /// <summary>
        /// Factory hook used through the default instance: the library calls it on the prototype to
        /// parse a new message of this type from a stream.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new InvasionResponse(input, extensionRegistry);
        }

        public static InvasionResponse DefaultInstance => defaultInstance;

        /// <summary>
        /// Instance-level access to the same shared default, as the generic base type requires.
        /// </summary>
        public override InvasionResponse DefaultInstanceForType => DefaultInstance;

        /// <summary>
        /// Presence flags and value getters come in pairs; a getter returns 0 when its flag is
        /// false, so callers should check the flag first.
        /// </summary>
        public bool HasInvasionId => hasInvasionId;

        public int InvasionId => invasionId_;

        public bool HasCompletedCount => hasCompletedCount;

        public int CompletedCount => completedCount_;

        public bool HasStartTime => hasStartTime;

        public int StartTime => startTime_;

        public bool HasExtraTimerCompleteTime => hasExtraTimerCompleteTime;

        public int ExtraTimerCompleteTime => extraTimerCompleteTime_;

        public bool HasThroneGrade => hasThroneGrade;

        public int ThroneGrade => throneGrade_;

        public bool HasCompletedZonesCount => hasCompletedZonesCount;

        public int CompletedZonesCount => completedZonesCount_;

        /// <summary>
        /// Presence is derived from the reference instead of a stored flag, matching how the
        /// constructors record absence.
        /// </summary>
        public bool HasPreviousInvasionInfo => previousInvasionInfo_ != null;

        public global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo PreviousInvasionInfo =>
                previousInvasionInfo_;

        /// <summary>
        /// Despite the name, this only tests Count, so it relies on the list having been filled
        /// with the empty collection instead of left null.
        /// </summary>
        public bool BonusRewardsNullOrEmpty => bonusRewards_.Count == 0;

        public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward> BonusRewardsList =>
                bonusRewards_;

        public bool CompleteRewardsNullOrEmpty => completeRewards_.Count == 0;

        public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> CompleteRewardsList => completeRewards_;

        public bool HasLastGenerationTime => hasLastGenerationTime;

        public int LastGenerationTime => lastGenerationTime_;

        public bool HasSettingProfileId => hasSettingProfileId;

        public int SettingProfileId => settingProfileId_;

        /// <summary>
        /// Emits each present field in ascending field-number order: scalars only when their
        /// has-flag is set, the nested message only when non-null, and repeated fields only when
        /// they hold at least one element.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            if (hasInvasionId) {
                output.WriteInt32(1, invasionId_);
            }

            if (hasCompletedCount) {
                output.WriteInt32(2, completedCount_);
            }

            if (hasStartTime) {
                output.WriteInt32(3, startTime_);
            }

            if (hasExtraTimerCompleteTime) {
                output.WriteInt32(4, extraTimerCompleteTime_);
            }

            if (hasThroneGrade) {
                output.WriteInt32(5, throneGrade_);
            }

            if (hasCompletedZonesCount) {
                output.WriteInt32(6, completedZonesCount_);
            }

            // Written as a length-prefixed submessage under field 7; the nested type's own WriteTo
            // supplies the body.
            if (previousInvasionInfo_ != null) {
                output.WriteMessage(7, previousInvasionInfo_);
            }

            // An empty list writes nothing, which parses back to the shared empty collection, so a
            // round trip keeps Equals true.
            if (bonusRewards_ != null && bonusRewards_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward>(8,
                        bonusRewards_);
            }

            if (completeRewards_ != null && completeRewards_.Count > 0) {
                output.WriteMessageArray<global::Sh.Settings.Reward>(9, completeRewards_);
            }

            if (hasLastGenerationTime) {
                output.WriteInt32(10, lastGenerationTime_);
            }

            if (hasSettingProfileId) {
                output.WriteInt32(11, settingProfileId_);
            }
        }

        /// <summary>
        /// Not cached: each read walks all fields again, including every element of both reward
        /// lists.
        /// </summary>
        public override int SerializedSize => CalcSerializedSize();

        /// <summary>
        /// Sums the encoded byte count of the same fields WriteTo emits, under the same presence
        /// rules. For example, InvasionId 300 alone costs 1 tag byte plus 2 varint bytes, giving 3.
        /// A negative int32 is sign-extended to a 10-byte varint, giving 11.
        /// </summary>
        private int CalcSerializedSize() {
            var size = 0;
            if (hasInvasionId) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, invasionId_);
            }

            if (hasCompletedCount) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, completedCount_);
            }

            if (hasStartTime) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, startTime_);
            }

            if (hasExtraTimerCompleteTime) {
                size += pb::CodedOutputStream.ComputeInt32Size(4, extraTimerCompleteTime_);
            }

            if (hasThroneGrade) {
                size += pb::CodedOutputStream.ComputeInt32Size(5, throneGrade_);
            }

            if (hasCompletedZonesCount) {
                size += pb::CodedOutputStream.ComputeInt32Size(6, completedZonesCount_);
            }

            if (previousInvasionInfo_ != null) {
                size += pb::CodedOutputStream.ComputeMessageSize(7, previousInvasionInfo_);
            }

            // An empty list adds nothing, which matches WriteTo skipping empty lists. Each element
            // is sized separately because each one is written with its own tag and length prefix.
            if (bonusRewards_ != null) {
                foreach (global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward element in bonusRewards_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(8, element);
                }
            }

            if (completeRewards_ != null) {
                foreach (global::Sh.Settings.Reward element in completeRewards_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(9, element);
                }
            }

            if (hasLastGenerationTime) {
                size += pb::CodedOutputStream.ComputeInt32Size(10, lastGenerationTime_);
            }

            if (hasSettingProfileId) {
                size += pb::CodedOutputStream.ComputeInt32Size(11, settingProfileId_);
            }

            return size;
        }

        /// <summary>
        /// A constant hash agrees with any result of Equals, since equal messages always share it;
        /// it carries no information about the fields.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Field-by-field comparison that treats presence as part of the value, walking the fields
        /// in the same order as serialization.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as global::Sh.ServerInteraction.InvasionResponse;
            if (other == null) {
                return false;
            }

            // A flag mismatch alone decides the result. The value is compared only when both flags
            // are set, so two messages both lacking the field are equal whatever their stored
            // values.
            if (hasInvasionId != other.hasInvasionId || hasInvasionId && !invasionId_.Equals(other.invasionId_)) {
                return false;
            }

            if (hasCompletedCount != other.hasCompletedCount ||
                    hasCompletedCount && !completedCount_.Equals(other.completedCount_)) {
                return false;
            }

            if (hasStartTime != other.hasStartTime ||
                    hasStartTime && !startTime_.Equals(other.startTime_)) {
                return false;
            }

            if (hasExtraTimerCompleteTime !=
                    other.hasExtraTimerCompleteTime ||
                    hasExtraTimerCompleteTime && !extraTimerCompleteTime_.Equals(other.extraTimerCompleteTime_)) {
                return false;
            }

            if (hasThroneGrade != other.hasThroneGrade ||
                    hasThroneGrade && !throneGrade_.Equals(other.throneGrade_)) {
                return false;
            }

            if (hasCompletedZonesCount != other.hasCompletedZonesCount ||
                    hasCompletedZonesCount &&
                    !completedZonesCount_.Equals(other.completedZonesCount_)) {
                return false;
            }

            // If this side is non-null and the other is null, the nested Equals receives null,
            // fails its type check and returns false.
            if (previousInvasionInfo_ == null && other.previousInvasionInfo_ != null ||
                    previousInvasionInfo_ != null &&
                    !previousInvasionInfo_.Equals(other.previousInvasionInfo_)) {
                return false;
            }

            // Same instance, including the shared empty collection, counts as equal without a
            // scan. Otherwise the counts must match and every element must be equal at the same
            // index, so order matters.
            if (!ReferenceEquals(bonusRewards_, other.bonusRewards_)) {
                if (bonusRewards_.Count != other.bonusRewards_.Count) {
                    return false;
                }

                for (var i = 0; i < bonusRewards_.Count; i++) {
                    if (!bonusRewards_[i].Equals(other.bonusRewards_[i])) {
                        return false;
                    }
                }
            }

            // Same ordered comparison for the Reward list; two distinct empty collections pass
            // because the count check succeeds and the loop runs zero times.
            if (!ReferenceEquals(completeRewards_, other.completeRewards_)) {
                if (completeRewards_.Count != other.completeRewards_.Count) {
                    return false;
                }

                for (var i = 0; i < completeRewards_.Count; i++) {
                    if (!completeRewards_[i].Equals(other.completeRewards_[i])) {
                        return false;
                    }
                }
            }

            // Presence and value comparison for the last two scalars, matching the pattern used
            // for fields 1 through 6.
            if (hasLastGenerationTime != other.hasLastGenerationTime ||
                    hasLastGenerationTime &&
                    !lastGenerationTime_.Equals(other.lastGenerationTime_)) {
                return false;
            }

            if (hasSettingProfileId != other.hasSettingProfileId ||
                    hasSettingProfileId &&
                    !settingProfileId_.Equals(other.settingProfileId_)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Renders a text form through the base class's PrintField helpers: scalars are passed with
        /// their presence flag, and the nested message uses non-null as its presence.
        /// </summary>
        public override void PrintTo(System.Text.StringBuilder writer) {
            PrintField("invasionId", hasInvasionId, invasionId_, writer);
            PrintField("completedCount", hasCompletedCount, completedCount_, writer);
            PrintField("startTime", hasStartTime, startTime_, writer);
            PrintField("extraTimerCompleteTime", hasExtraTimerCompleteTime,
                    extraTimerCompleteTime_, writer);
            PrintField("throneGrade", hasThroneGrade, throneGrade_, writer);
            PrintField("completedZonesCount", hasCompletedZonesCount, completedZonesCount_, writer);
            PrintField("previousInvasionInfo", previousInvasionInfo_ != null, previousInvasionInfo_,
                    writer);
            // The repeated fields go through the collection overload, which takes no presence
            // flag.
            PrintField("bonusRewards", bonusRewards_, writer);
            PrintField("completeRewards", completeRewards_, writer);
            PrintField("lastGenerationTime", hasLastGenerationTime, lastGenerationTime_, writer);
            PrintField("settingProfileId", hasSettingProfileId, settingProfileId_, writer);
        }

        #region Nested types

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class BonusReward : pb::GeneratedMessageLite<BonusReward> {
                private static readonly BonusReward defaultInstance;

                /// <summary>
                /// No has-flag: 0 and absent are indistinguishable, and the value is always
                /// serialized.
                /// </summary>
                private readonly int completedCount_;
                private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;

                /// <summary>
                /// Starts with the shared empty reward list so that an instance built this way
                /// still has a non-null collection.
                /// </summary>
                private BonusReward() {
                    rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
                }

                /// <summary>
                /// The count is stored as given; a null reward list becomes the shared empty
                /// collection, and any other list is wrapped, not copied.
                /// </summary>
                public BonusReward(int _completedCount,
                        System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards) {
                    completedCount_ = _completedCount;

                    rewards_ = _rewards == null
                            ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
                            : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
                }

                /// <summary>
                /// Same tag loop as the outer parser, restricted to tag 8 (field 1, varint) and tag
                /// 18 (field 2, length-delimited).
                /// </summary>
                public BonusReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                            // ReadInt32's boolean result is discarded because this type keeps no
                            // presence flag for the field.
                            input.ReadInt32(out completedCount_);
                            break;
                        }
                        case 18: {
                            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag,
                                    global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                            break;
                        }
                        }
                    }

                    // Fills the list with the shared empty collection when no field-2 element was
                    // read, so later Count calls succeed.
                    if (rewards_ == null) {
                        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
                    }

                    input.CheckLastTagZero();
                }

                /// <summary>
                /// The default is count 0 with an empty list; it also serves as the parsing
                /// prototype for the outer message's field 8.
                /// </summary>
                static BonusReward() {
                    defaultInstance = new BonusReward(0, null);
                    object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor,
                            null);
                }

                public override pb::IMessageLite Create(pb::ICodedInputStream input,
                        pb::ExtensionRegistry extensionRegistry) {
                    return new BonusReward(input, extensionRegistry);
                }

                public static BonusReward DefaultInstance => defaultInstance;

                public override BonusReward DefaultInstanceForType => DefaultInstance;

                public int CompletedCount => completedCount_;

                public bool RewardsNullOrEmpty => rewards_.Count == 0;

                public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList => rewards_;

                /// <summary>
                /// Field 1 is written unconditionally, even when it is 0. For example, the default
                /// instance still encodes 2 bytes: tag 8 and a zero varint.
                /// </summary>
                public override void WriteTo(pb::ICodedOutputStream output) {
                    CalcSerializedSize();

                    output.WriteInt32(1, completedCount_);

                    // Rewards are written only when present, matching the empty fill done by the
                    // constructors.
                    if (rewards_ != null && rewards_.Count > 0) {
                        output.WriteMessageArray<global::Sh.Settings.Reward>(2, rewards_);
                    }
                }

                public override int SerializedSize => CalcSerializedSize();

                /// <summary>
                /// The unconditional field-1 term keeps this total in step with WriteTo;
                /// CompletedCount 5 with two rewards gives 2 plus the two element sizes.
                /// </summary>
                private int CalcSerializedSize() {
                    var size = 0;
                    size += pb::CodedOutputStream.ComputeInt32Size(1, completedCount_);
                    if (rewards_ != null) {
                        foreach (global::Sh.Settings.Reward element in rewards_) {
                            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
                        }
                    }

                    return size;
                }

                public override int GetHashCode() {
                    return 0;
                }

                public override bool Equals(object obj) {
                    var other =
                            obj as global::Sh.ServerInteraction.InvasionResponse.Types.BonusReward;
                    if (other == null) {
                        return false;
                    }

                    // Plain value comparison, since there is no presence state to check first.
                    if (completedCount_ != other.completedCount_) {
                        return false;
                    }

                    // Same ordered element-by-element rule as the outer message's lists, with the
                    // reference check as a shortcut.
                    if (!ReferenceEquals(rewards_, other.rewards_)) {
                        if (rewards_.Count != other.rewards_.Count) {
                            return false;
                        }

                        for (var i = 0; i < rewards_.Count; i++) {
                            if (!rewards_[i].Equals(other.rewards_[i])) {
                                return false;
                            }
                        }
                    }

                    return true;
                }

                /// <summary>
                /// Passes true as presence so the count is always printed, even when it is 0.
                /// </summary>
                public override void PrintTo(System.Text.StringBuilder writer) {
                    PrintField("completedCount", true, completedCount_, writer);
                    PrintField("rewards", rewards_, writer);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class PreviousInvasionInfo : pb::GeneratedMessageLite<PreviousInvasionInfo> {
                private static readonly PreviousInvasionInfo defaultInstance;

                /// <summary>
                /// Both integers lack has-flags, so they are always written and compared by value
                /// alone.
                /// </summary>
                private readonly int invasionId_;
                private readonly int completedCount_;

                private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Reward> completeRewards_;

                /// <summary>
                /// Leaves the reward list as the shared empty collection and both integers at 0.
                /// </summary>
                private PreviousInvasionInfo() {
                    completeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
                }

                /// <summary>
                /// Stores both integers as given; a null list becomes the shared empty collection,
                /// and any other list is wrapped.
                /// </summary>
                public PreviousInvasionInfo(int _invasionId, int _completedCount,
                        System.Collections.Generic.IList<global::Sh.Settings.Reward> _completeRewards) {
                    invasionId_ = _invasionId;
                    completedCount_ = _completedCount;

                    completeRewards_ = _completeRewards == null
                            ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>()
                            : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_completeRewards);
                }

                /// <summary>
                /// Accepts tags 8 and 16 (fields 1 and 2 as varints) and 26 (field 3,
                /// length-delimited); anything else goes to unknown-field handling.
                /// </summary>
                public PreviousInvasionInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                            // The presence result is ignored, matching the flagless fields.
                            input.ReadInt32(out invasionId_);
                            break;
                        }
                        case 16: {
                            input.ReadInt32(out completedCount_);
                            break;
                        }
                        case 26: {
                            completeRewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag,
                                    global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                            break;
                        }
                        }
                    }

                    // Same empty-list fill as the other parsers, covering input with no field-3
                    // element.
                    if (completeRewards_ == null) {
                        completeRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
                    }

                    input.CheckLastTagZero();
                }

                /// <summary>
                /// Default is id 0, count 0 and no rewards; the outer parser uses it as the
                /// prototype for field 7.
                /// </summary>
                static PreviousInvasionInfo() {
                    defaultInstance = new PreviousInvasionInfo(0, 0, null);
                    object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor,
                            null);
                }

                public override pb::IMessageLite Create(pb::ICodedInputStream input,
                        pb::ExtensionRegistry extensionRegistry) {
                    return new PreviousInvasionInfo(input, extensionRegistry);
                }

                public static PreviousInvasionInfo DefaultInstance => defaultInstance;

                public override PreviousInvasionInfo DefaultInstanceForType => DefaultInstance;

                public int InvasionId => invasionId_;

                public int CompletedCount => completedCount_;

                public bool CompleteRewardsNullOrEmpty => completeRewards_.Count == 0;

                public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> CompleteRewardsList => completeRewards_;

                public override void WriteTo(pb::ICodedOutputStream output) {
                    CalcSerializedSize();

                    // Both integers are written even when 0, so a default instance still encodes 4
                    // bytes: two one-byte tags and two one-byte zero varints.
                    output.WriteInt32(1, invasionId_);
                    output.WriteInt32(2, completedCount_);

                    // The reward list is skipped when empty, in step with the size calculation
                    // below adding nothing for an empty list.
                    if (completeRewards_ != null && completeRewards_.Count > 0) {
                        output.WriteMessageArray<global::Sh.Settings.Reward>(3, completeRewards_);
                    }
                }

                public override int SerializedSize => CalcSerializedSize();

                /// <summary>
                /// Always counts fields 1 and 2. For example, id 1 and count 0 give 2 + 2 = 4 bytes
                /// before any rewards are added.
                /// </summary>
                private int CalcSerializedSize() {
                    var size = 0;
                    size += pb::CodedOutputStream.ComputeInt32Size(1, invasionId_);
                    size += pb::CodedOutputStream.ComputeInt32Size(2, completedCount_);
                    if (completeRewards_ != null) {
                        foreach (global::Sh.Settings.Reward element in completeRewards_) {
                            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
                        }
                    }

                    return size;
                }

                public override int GetHashCode() {
                    return 0;
                }

                /// <summary>
                /// Requires the same id, the same count and an equal reward list in the same order.
                /// </summary>
                public override bool Equals(object obj) {
                    var other =
                            obj as global::Sh.ServerInteraction.InvasionResponse.Types.PreviousInvasionInfo;
                    if (other == null) {
                        return false;
                    }

                    if (invasionId_ != other.invasionId_) {
                        return false;
                    }

                    if (completedCount_ != other.completedCount_) {
                        return false;
                    }

                    if (!ReferenceEquals(completeRewards_, other.completeRewards_)) {
                        if (completeRewards_.Count != other.completeRewards_.Count) {
                            return false;
                        }

                        for (var i = 0; i < completeRewards_.Count; i++) {
                            if (!completeRewards_[i].Equals(other.completeRewards_[i])) {
                                return false;
                            }
                        }
                    }

                    return true;
                }

                /// <summary>
                /// Both integers are printed unconditionally because they carry no presence flag.
                /// </summary>
                public override void PrintTo(System.Text.StringBuilder writer) {
                    PrintField("invasionId", true, invasionId_, writer);
                    PrintField("completedCount", true, completedCount_, writer);
                    PrintField("completeRewards", completeRewards_, writer);
                }
            }
        }

        #endregion
    }
}
