/*
 * Declares three immutable protocol-buffer lite response messages: a gift-state snapshot with a
 * nested inbound-gift type, a one-gift notice that reuses that nested type, and a list of
 * living-room pairs. Each message is built either from plain values through its public constructor
 * or by reading tagged fields from a coded input stream, and it writes the same fields back out in
 * ascending field-number order. The static Cmd handles and their field numbers 224 to 226 attach
 * each message to BaseResponse as an extension. All state sits in readonly fields set once in a
 * constructor, and repeated fields are exposed as read-only collections, with a shared cached
 * empty collection standing in for an absent list.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.ServerInteraction {

    /// <summary>
    /// Snapshot of gift state: ids in field 1, an optional throne level in field 2, a bonus value
    /// in field 3, received gifts in field 4 and three plain integers in fields 5 to 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GiftsStateResponse : pb::GeneratedMessageLite<GiftsStateResponse> {
        /// <summary>
        /// Sets only the two lists, to shared empty collections, so the list properties never see
        /// null; every scalar keeps its zero value and the throne level stays marked absent.
        /// </summary>
        private GiftsStateResponse() {
            sentGiftsGameIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
            inbound_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>();
        }
        
        /// <summary>
        /// Built through the public constructor with all zeros, null lists and no throne level, so
        /// DefaultInstance has empty lists and HasSentRewardThroneLevel is false.
        /// </summary>
        private static readonly GiftsStateResponse defaultInstance = new GiftsStateResponse(0, 0, 0, 0, null, 0, null);
        /// <summary>
        /// Reading LocationResponses.Descriptor makes that class run its static initialization
        /// before this type is used; the comparison result itself is thrown away.
        /// </summary>
        static GiftsStateResponse() {
            object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        /// <summary>
        /// Field number under which this message is carried as an extension of BaseResponse; the
        /// two sibling messages below use 225 and 226.
        /// </summary>
        public const int CmdFieldNumber = 224;
        /// <summary>
        /// Extension handle that links BaseResponse to this message type; it is static and not
        /// assigned in this class.
        /// </summary>
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,GiftsStateResponse> Cmd;
        private readonly ReadOnlyCollection<int> sentGiftsGameIds_;
        /// <summary>
        /// Presence flag for field 2, kept apart from the value so an absent level can be told from
        /// a level of 0.
        /// </summary>
        private readonly bool hasSentRewardThroneLevel;
        private readonly int sentRewardThroneLevel_;
        private readonly int sentRewardBonusValue_;
        private readonly ReadOnlyCollection<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift> inbound_;
        private readonly int leastTakeAmount_;
        private readonly int intervalStartTime_;
        private readonly int intervalFinishTime_;

        /// <summary>
        /// Builds a message from values. A null list becomes the shared empty collection, and a
        /// null throne level leaves the presence flag false and the level at 0.
        /// </summary>
        public GiftsStateResponse(
            int _sentRewardBonusValue,
            int _leastTakeAmount,
            int _intervalStartTime,
            int _intervalFinishTime,
            scg::IList<int> _sentGiftsGameIds,
            int? _sentRewardThroneLevel,
            scg::IList<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift> _inbound)
        {
            // ReadOnlyCollection wraps the list it is given rather than copying it, so later
            // changes to the caller's list show through this message.
            sentGiftsGameIds_ = _sentGiftsGameIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_sentGiftsGameIds);
            if (_sentRewardThroneLevel != null) { 
                sentRewardThroneLevel_ = _sentRewardThroneLevel.Value;
                hasSentRewardThroneLevel = true;
            }
            sentRewardBonusValue_ = _sentRewardBonusValue;
            inbound_ = _inbound == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>() : new ReadOnlyCollection<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>(_inbound);
            leastTakeAmount_ = _leastTakeAmount;
            intervalStartTime_ = _intervalStartTime;
            intervalFinishTime_ = _intervalFinishTime;
        }
        /// <summary>
        /// Reads fields from the stream until ReadTag reports no further tag; each tag encodes the
        /// field number shifted left by three bits plus a wire type in the low three bits.
        /// </summary>
        public GiftsStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    // Tag 0 is never a valid field key, so the stream is rejected rather than read
                    // as field 0.
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // An end-group tag closes this message's fields, so reading stops here and
                        // the method returns at once.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            
                            return;
                        }
                        // Fields this type does not know are handed to the base class, which
                        // either records or skips them so that reading stays in step with the
                        // stream.
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    // Field 1 can arrive either one varint per tag (8) or packed into one
                    // length-delimited block (10); both go through the same array reader, and each
                    // occurrence reassigns the field.
                    case 8:
                    case 10: {
                        sentGiftsGameIds_ = input.ReadInt32Array(tag);
                        break;
                    }
                    // ReadInt32 returns whether a value was read, and that result becomes the
                    // presence flag for field 2.
                    case 16: {
                        hasSentRewardThroneLevel = input.ReadInt32(out sentRewardThroneLevel_);
                        break;
                    }
                    // Fields 3, 5, 6 and 7 carry no presence flag, so a field missing from the
                    // stream simply stays 0.
                    case 24: {
                        input.ReadInt32(out sentRewardBonusValue_);
                        break;
                    }
                    // Field 4, wire type 2: the gift list, with each element read by using the
                    // nested default instance as its prototype.
                    case 34: {
                        inbound_ = input.ReadMessageArray<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>(tag, global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift.DefaultInstance, extensionRegistry);
                        break;
                    }
                    case 40: {
                        input.ReadInt32(out leastTakeAmount_);
                        break;
                    }
                    case 48: {
                        input.ReadInt32(out intervalStartTime_);
                        break;
                    }
                    case 56: {
                        input.ReadInt32(out intervalFinishTime_);
                        break;
                    }
                }
            }
            
            // A stream with no field 1 or field 4 leaves these lists null; swapping in the shared
            // empty collections keeps the Count-based properties below from failing.
            if (sentGiftsGameIds_ == null) {
                sentGiftsGameIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
            }
            if (inbound_ == null) {
                inbound_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>();
            }
            // Checks that the last tag read was 0, meaning the message ended at the end of the
            // stream and not partway through a group.
            input.CheckLastTagZero();
        }
        /// <summary>
        /// Factory hook that lets the library build a fresh instance from a stream through the
        /// default instance.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new GiftsStateResponse(input, extensionRegistry);
        }
        public static GiftsStateResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override GiftsStateResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// Reads Count directly, so it depends on the list never being null; both constructors set
        /// it to a collection on their normal path.
        /// </summary>
        public bool SentGiftsGameIdsNullOrEmpty {
            get { return sentGiftsGameIds_.Count == 0; }
        }
        public ReadOnlyCollection<int> SentGiftsGameIdsList {
            get { return sentGiftsGameIds_; }
        }
        
        public bool HasSentRewardThroneLevel {
            get { return hasSentRewardThroneLevel; }
        }
        /// <summary>
        /// Returns 0 when the level is absent; check HasSentRewardThroneLevel to tell that case
        /// apart from a real 0.
        /// </summary>
        public int SentRewardThroneLevel {
            get { return sentRewardThroneLevel_; }
        }
        
        public int SentRewardBonusValue {
            get { return sentRewardBonusValue_; }
        }
        
        public bool InboundNullOrEmpty {
            get { return inbound_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift> InboundList {
            get { return inbound_; }
        }
        
        public int LeastTakeAmount {
            get { return leastTakeAmount_; }
        }
        
        public int IntervalStartTime {
            get { return intervalStartTime_; }
        }
        
        public int IntervalFinishTime {
            get { return intervalFinishTime_; }
        }
        /// <summary>
        /// Writes fields in ascending number order: lists only when non-empty, field 2 only when
        /// present, and fields 3, 5, 6 and 7 always, even when they are 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            if (sentGiftsGameIds_ != null && sentGiftsGameIds_.Count > 0) {
                output.WriteInt32Array(1, sentGiftsGameIds_);
            }
            if (hasSentRewardThroneLevel) {
                output.WriteInt32(2, sentRewardThroneLevel_);
            }
            // With no presence flag, a bonus value of 0 is still written; this keeps the output in
            // step with the size sum below.
            output.WriteInt32(3, sentRewardBonusValue_);
            if (inbound_ != null && inbound_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>(4, inbound_);
            }
            output.WriteInt32(5, leastTakeAmount_);
            output.WriteInt32(6, intervalStartTime_);
            output.WriteInt32(7, intervalFinishTime_);
        }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Adds up the encoded byte count of every field in the same way WriteTo emits them.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            {
                // Each id costs its varint bytes plus a one-byte tag, since tag 8 fits in one
                // byte; for ids 5 and 300 the varints take 1 and 2 bytes, so dataSize is 3 and the
                // block adds 3 + 2 = 5.
                int dataSize = 0;
                foreach (int element in SentGiftsGameIdsList) {
                    dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
                }
                size += dataSize;
                size += sentGiftsGameIds_.Count;
            }
            if (hasSentRewardThroneLevel) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, sentRewardThroneLevel_);
            }
            size += pb::CodedOutputStream.ComputeInt32Size(3, sentRewardBonusValue_);
            // ComputeMessageSize counts the tag, the length prefix and the body of each gift, so a
            // list of N gifts adds N separate entries.
            if (inbound_ != null) {
                foreach (global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift element in inbound_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(4, element);
                }
            }
            size += pb::CodedOutputStream.ComputeInt32Size(5, leastTakeAmount_);
            size += pb::CodedOutputStream.ComputeInt32Size(6, intervalStartTime_);
            size += pb::CodedOutputStream.ComputeInt32Size(7, intervalFinishTime_);
            return size;
        }
        
        /// <summary>
        /// Returns the same value for every instance, so it can never disagree with Equals.
        /// </summary>
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Compares field by field; two lists that are the same object skip the element loop, and
        /// lists of different length fail at once.
        /// </summary>
        public override bool Equals(object obj) {
            GiftsStateResponse other = obj as GiftsStateResponse;
            if (other == null) return false;
            if (sentGiftsGameIds_ != other.sentGiftsGameIds_) {
                if (sentGiftsGameIds_.Count != other.sentGiftsGameIds_.Count) return false;
                for (int ix=0; ix < sentGiftsGameIds_.Count; ix++) {
                    if (sentGiftsGameIds_[ix] != other.sentGiftsGameIds_[ix]) return false;
                }
            }
            // Throne levels are compared only when both sides have one, and a difference in the
            // presence flag alone makes the messages unequal.
            if (hasSentRewardThroneLevel != other.hasSentRewardThroneLevel || (hasSentRewardThroneLevel && !sentRewardThroneLevel_.Equals(other.sentRewardThroneLevel_))) return false;
            if (sentRewardBonusValue_ != other.sentRewardBonusValue_) return false;
            if (inbound_ != other.inbound_) {
                if (inbound_.Count != other.inbound_.Count) return false;
                for (int ix=0; ix < inbound_.Count; ix++) {
                    // Gifts are compared in order with InboundGift.Equals, so the same gifts in a
                    // different order are unequal.
                    if (!inbound_[ix].Equals(other.inbound_[ix])) return false;
                }
            }
            if (leastTakeAmount_ != other.leastTakeAmount_) return false;
            if (intervalStartTime_ != other.intervalStartTime_) return false;
            if (intervalFinishTime_ != other.intervalFinishTime_) return false;
            return true;
        }
        /// <summary>
        /// Passing true for fields 3 and 5 to 7 prints them every time, while field 2 is printed
        /// only when its flag is set.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("sentGiftsGameIds", sentGiftsGameIds_, writer);
            PrintField("sentRewardThroneLevel", hasSentRewardThroneLevel, sentRewardThroneLevel_, writer);
            PrintField("sentRewardBonusValue", true, sentRewardBonusValue_, writer);
            PrintField("inbound", inbound_, writer);
            PrintField("leastTakeAmount", true, leastTakeAmount_, writer);
            PrintField("intervalStartTime", true, intervalStartTime_, writer);
            PrintField("intervalFinishTime", true, intervalFinishTime_, writer);
        }
        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            /// <summary>
            /// One received gift: a donor character in field 3, an optional throne level in field
            /// 4, a string in field 5 and donor account data in field 6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class InboundGift : pb::GeneratedMessageLite<InboundGift> {
                /// <summary>
                /// Default instance has no donor, no throne level, a null string and no donor
                /// account.
                /// </summary>
                private static readonly InboundGift defaultInstance = new InboundGift(null, 0, null, null);
                static InboundGift() {
                    object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
                }
                
                /// <summary>
                /// Fields 3 and 6 are nested messages whose presence is shown by being non-null,
                /// not by a separate flag.
                /// </summary>
                private readonly global::Sh.ServerInteraction.CharacterWithClanInfo donor_;
                private readonly bool hasThroneLevel;
                private readonly int throneLevel_;
                private readonly string facebookAccount_;
                private readonly global::Sh.ServerInteraction.AccountData donorAccount_;

                /// <summary>
                /// Builds a gift from values; a null throne level leaves hasThroneLevel false and
                /// throneLevel_ at 0.
                /// </summary>
                public InboundGift(
                    global::Sh.ServerInteraction.CharacterWithClanInfo _donor,
                    int? _throneLevel,
                    string _facebookAccount,
                    global::Sh.ServerInteraction.AccountData _donorAccount)
                {
                    donor_ = _donor;
                    if (_throneLevel != null) { 
                        throneLevel_ = _throneLevel.Value;
                        hasThroneLevel = true;
                    }
                    facebookAccount_ = _facebookAccount;
                    donorAccount_ = _donorAccount;
                }
                /// <summary>
                /// Parses like the outer message; tags 26, 32, 42 and 50 decode to fields 3, 4, 5
                /// and 6, each with the wire type the field needs.
                /// </summary>
                public InboundGift(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                                break;
                            }
                            case 26: {
                                // Each nested message is read with its type's default instance as
                                // a prototype; a repeated field 3 replaces the earlier donor.
                                donor_= input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
                                break;
                            }
                            case 32: {
                                // The result of the read becomes the presence flag, just as it
                                // does for the outer message's field 2.
                                hasThroneLevel = input.ReadInt32(out throneLevel_);
                                break;
                            }
                            case 42: {
                                // No flag is kept for field 5, so a stream without it leaves the
                                // string null.
                                input.ReadString(out facebookAccount_);
                                break;
                            }
                            case 50: {
                                donorAccount_= input.ReadMessage<global::Sh.ServerInteraction.AccountData>(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
                                break;
                            }
                        }
                    }
                    
                    input.CheckLastTagZero();
                }
                public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    return new InboundGift(input, extensionRegistry);
                }
                public static InboundGift DefaultInstance {
                    get { return defaultInstance; }
                }
                public override InboundGift DefaultInstanceForType {
                    get { return DefaultInstance; }
                }
                
                /// <summary>
                /// Presence for nested messages is simply a null check on the stored reference.
                /// </summary>
                public bool HasDonor {
                    get { return donor_ != null; }
                }
                public global::Sh.ServerInteraction.CharacterWithClanInfo Donor {
                    get { return donor_; }
                }
                
                public bool HasThroneLevel {
                    get { return hasThroneLevel; }
                }
                public int ThroneLevel {
                    get { return throneLevel_; }
                }
                
                public string FacebookAccount {
                    get { return facebookAccount_; }
                }
                
                public bool HasDonorAccount {
                    get { return donorAccount_ != null; }
                }
                public global::Sh.ServerInteraction.AccountData DonorAccount {
                    get { return donorAccount_; }
                }
                /// <summary>
                /// Writes the donor and account only when non-null and the throne level only when
                /// flagged, but always calls WriteString for field 5.
                /// </summary>
                public override void WriteTo(pb::ICodedOutputStream output) {
                    CalcSerializedSize();
                    if (donor_ != null) {
                        output.WriteMessage(3, donor_);
                    }
                    if (hasThroneLevel) {
                        output.WriteInt32(4, throneLevel_);
                    }
                    output.WriteString(5, facebookAccount_);
                    if (donorAccount_ != null) {
                        output.WriteMessage(6, donorAccount_);
                    }
                }
                
                public override int SerializedSize {
                    get { return CalcSerializedSize(); }
                }
                /// <summary>
                /// Mirrors WriteTo's choices so that the size matches the bytes written.
                /// </summary>
                private int CalcSerializedSize() {
                    int size = 0;
                    if (donor_ != null) {
                        size += pb::CodedOutputStream.ComputeMessageSize(3, donor_);
                    }
                    if (hasThroneLevel) {
                        size += pb::CodedOutputStream.ComputeInt32Size(4, throneLevel_);
                    }
                    size += pb::CodedOutputStream.ComputeStringSize(5, facebookAccount_);
                    if (donorAccount_ != null) {
                        size += pb::CodedOutputStream.ComputeMessageSize(6, donorAccount_);
                    }
                    return size;
                }
                
                public override int GetHashCode() {
                    int hash = 0;
                    return hash;
                }
                /// <summary>
                /// Compares the donor, throne level, string and account in turn; two nulls count as
                /// equal for either nested message.
                /// </summary>
                public override bool Equals(object obj) {
                    InboundGift other = obj as InboundGift;
                    if (other == null) return false;
                    // Fails when only one side is null; otherwise it defers to the donor's own
                    // Equals.
                    if ((donor_ == null && other.donor_ != null) || (donor_ != null && !donor_.Equals(other.donor_))) return false;
                    if (hasThroneLevel != other.hasThroneLevel || (hasThroneLevel && !throneLevel_.Equals(other.throneLevel_))) return false;
                    // Both operands are typed string, so != compares text values rather than
                    // references.
                    if (facebookAccount_ != other.facebookAccount_) return false;
                    if ((donorAccount_ == null && other.donorAccount_ != null) || (donorAccount_ != null && !donorAccount_.Equals(other.donorAccount_))) return false;
                    return true;
                }
                public override void PrintTo(global::System.Text.StringBuilder writer) {
                    PrintField("donor", donor_ != null, donor_, writer);
                    PrintField("throneLevel", hasThroneLevel, throneLevel_, writer);
                    PrintField("facebookAccount", true, facebookAccount_, writer);
                    PrintField("donorAccount", donorAccount_ != null, donorAccount_, writer);
                }
                
            }
            
        }
        #endregion
        
    }

    /// <summary>
    /// Notice carrying a single gift, using the inbound-gift type nested in GiftsStateResponse, as
    /// field 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NewGiftWasDeliveredResponse : pb::GeneratedMessageLite<NewGiftWasDeliveredResponse> {
        private static readonly NewGiftWasDeliveredResponse defaultInstance = new NewGiftWasDeliveredResponse(null);
        static NewGiftWasDeliveredResponse() {
            object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        /// <summary>
        /// Extension number of this notice on BaseResponse, one above GiftsStateResponse's 224.
        /// </summary>
        public const int CmdFieldNumber = 225;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,NewGiftWasDeliveredResponse> Cmd;
        private readonly global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift inboundGift_;

        public NewGiftWasDeliveredResponse(
            global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift _inboundGift)
        {
            // Stores the reference as given; a null gift gives a message with HasInboundGift
            // false.
            inboundGift_ = _inboundGift;
        }
        /// <summary>
        /// Only tag 26 (field 3, length-delimited) is recognised; a later occurrence replaces an
        /// earlier one.
        /// </summary>
        public NewGiftWasDeliveredResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                        break;
                    }
                    case 26: {
                        inboundGift_= input.ReadMessage<global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift>(global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            
            input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new NewGiftWasDeliveredResponse(input, extensionRegistry);
        }
        public static NewGiftWasDeliveredResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override NewGiftWasDeliveredResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        /// <summary>
        /// Null-based presence: true only when a gift was set or read.
        /// </summary>
        public bool HasInboundGift {
            get { return inboundGift_ != null; }
        }
        public global::Sh.ServerInteraction.GiftsStateResponse.Types.InboundGift InboundGift {
            get { return inboundGift_; }
        }
        /// <summary>
        /// Writes nothing when there is no gift, so an empty notice serializes to zero bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            if (inboundGift_ != null) {
                output.WriteMessage(3, inboundGift_);
            }
        }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
            int size = 0;
            if (inboundGift_ != null) {
                size += pb::CodedOutputStream.ComputeMessageSize(3, inboundGift_);
            }
            return size;
        }
        
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Equal when both gifts are null or when the stored gift's Equals accepts the other's.
        /// </summary>
        public override bool Equals(object obj) {
            NewGiftWasDeliveredResponse other = obj as NewGiftWasDeliveredResponse;
            if (other == null) return false;
            if ((inboundGift_ == null && other.inboundGift_ != null) || (inboundGift_ != null && !inboundGift_.Equals(other.inboundGift_))) return false;
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("inboundGift", inboundGift_ != null, inboundGift_, writer);
        }
    }

    /// <summary>
    /// Message holding a list of living-room pairs in field 1, each an instance of the Pair type
    /// nested in LivingRoomEntry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class LivingRoomPairsResponse : pb::GeneratedMessageLite<LivingRoomPairsResponse> {
        private static readonly LivingRoomPairsResponse defaultInstance = new LivingRoomPairsResponse(null);
        static LivingRoomPairsResponse() {
            object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public const int CmdFieldNumber = 226;
        public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,LivingRoomPairsResponse> Cmd;
        private readonly ReadOnlyCollection<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair> pairs_;

        public LivingRoomPairsResponse(
            scg::IList<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair> _pairs)
        {
            // A null argument becomes the shared empty collection, and a non-null list is wrapped
            // rather than copied.
            pairs_ = _pairs == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>() : new ReadOnlyCollection<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>(_pairs);
        }
        public LivingRoomPairsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                        break;
                    }
                    // Messages cannot be packed, so field 1 only arrives as tag 10, one
                    // length-delimited entry per pair.
                    case 10: {
                        pairs_ = input.ReadMessageArray<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>(tag, global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            
            // No field 1 in the stream leaves pairs_ null until it is swapped here for the shared
            // empty collection.
            if (pairs_ == null) {
                pairs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>();
            }
            input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new LivingRoomPairsResponse(input, extensionRegistry);
        }
        public static LivingRoomPairsResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override LivingRoomPairsResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// Depends on pairs_ being non-null, which both constructors arrange on their normal path.
        /// </summary>
        public bool PairsNullOrEmpty {
            get { return pairs_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair> PairsList {
            get { return pairs_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // An empty list writes nothing, which matches the size sum adding nothing for zero
            // elements.
            if (pairs_ != null && pairs_.Count > 0) {
                output.WriteMessageArray<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>(1, pairs_);
            }
        }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each pair adds its tag, length prefix and body; for example, two pairs whose bodies are
        /// 4 and 6 bytes give (1+1+4) + (1+1+6) = 14.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (pairs_ != null) {
                foreach (global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair element in pairs_) {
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
            LivingRoomPairsResponse other = obj as LivingRoomPairsResponse;
            if (other == null) return false;
            // The same list object skips the loop; otherwise the lengths must match and each
            // pair's Equals must accept its counterpart at the same index.
            if (pairs_ != other.pairs_) {
                if (pairs_.Count != other.pairs_.Count) return false;
                for (int ix=0; ix < pairs_.Count; ix++) {
                    if (!pairs_[ix].Equals(other.pairs_[ix])) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Prints the whole pairs list under the name "pairs" using the base class's list overload.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("pairs", pairs_, writer);
        }
    }

}
