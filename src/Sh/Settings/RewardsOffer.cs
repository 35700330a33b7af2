/*
 * Holds a protocol-buffers lite message made of two lists of int32 ids, and declares it as
 * extension field 100 of Offer. An instance is built either from two lists or by parsing a coded
 * stream. Once construction finishes, both fields hold read-only collections, which are empty when
 * no ids were given. WriteTo emits the lists as fields 3 and 4, and SerializedSize recomputes the
 * byte count on every call. Equality compares the lists element by element, in order.
 */
namespace Sh.Settings {
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class RewardsOffer : Google.ProtocolBuffers.GeneratedMessageLite<RewardsOffer> {
        private static readonly RewardsOffer defaultInstance;
        /// <summary>
        /// The number under which RewardsOffer is carried inside an Offer through the Ext
        /// extension.
        /// </summary>
        public const int ExtFieldNumber = 100;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Offer, RewardsOffer> Ext;
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<int> selectableRewardPackIds_;
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<int> rewardPackIdsGeneratedAfterPurchase_;
        public RewardsOffer(System.Collections.Generic.IList<int> _selectableRewardPackIds, System.Collections.Generic.IList<int> _rewardPackIdsGeneratedAfterPurchase) {
            // A null argument maps to the shared cached empty collection. A non-null list is
            // wrapped rather than copied, so later changes to the caller's list show through this
            // message.
            selectableRewardPackIds_ = _selectableRewardPackIds == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_selectableRewardPackIds);
            rewardPackIdsGeneratedAfterPurchase_ = _rewardPackIdsGeneratedAfterPurchase == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_rewardPackIdsGeneratedAfterPurchase);
        }
        public RewardsOffer(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            // ReadTag returns false at the end of input, which ends the loop.
            while (input.ReadTag(out tag)) {
                // A tag is the field number shifted left three bits plus the wire type. For
                // example, 24 is 3<<3|0, a single varint for field 3, and 26 is 3<<3|2, a
                // length-delimited packed run for field 3.
                switch (tag) {
                case 0u:
                    throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                default:
                    // An end-group tag ends parsing of this message. Any other unrecognised tag is
                    // handed to ParseUnknownField.
                    if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                        input.CheckLastTagZero();
                        return;
                    }
                    ParseUnknownField(input, extensionRegistry, tag);
                    break;
                case 24u:
                case 26u:
                    // Each occurrence assigns the field anew, so whatever the last field-3 entry
                    // read returns is what the message keeps.
                    selectableRewardPackIds_ = input.ReadInt32Array(tag);
                    break;
                case 32u:
                case 34u:
                    rewardPackIdsGeneratedAfterPurchase_ = input.ReadInt32Array(tag);
                    break;
                }
            }
            // Lists that never appeared in the input become the shared empty collection. This lets
            // the getters and Count work without null checks.
            if (selectableRewardPackIds_ == null) {
                selectableRewardPackIds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
            }
            if (rewardPackIdsGeneratedAfterPurchase_ == null) {
                rewardPackIdsGeneratedAfterPurchase_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
            }
            input.CheckLastTagZero();
        }
        static RewardsOffer() {
            defaultInstance = new RewardsOffer((System.Collections.Generic.IList<int>)null, (System.Collections.Generic.IList<int>)null);
            // The comparison result is discarded; the statement only evaluates Offer.Descriptor.
            object.ReferenceEquals(Sh.Settings.Proto.Offer.Descriptor, (object)null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            // Parsing always yields a new instance, because the fields are readonly and are set
            // only in constructors.
            return new RewardsOffer(input, extensionRegistry);
        }
        public static RewardsOffer DefaultInstance {
            get {
                return defaultInstance;
            }
        }
        public override RewardsOffer DefaultInstanceForType {
            get {
                return DefaultInstance;
            }
        }
        /// <summary>
        /// Checking Count alone is enough, because the constructors never leave the field null.
        /// </summary>
        public bool SelectableRewardPackIdsNullOrEmpty {
            get {
                return selectableRewardPackIds_.Count == 0;
            }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<int> SelectableRewardPackIdsList {
            get {
                return selectableRewardPackIds_;
            }
        }
        public bool RewardPackIdsGeneratedAfterPurchaseNullOrEmpty {
            get {
                return rewardPackIdsGeneratedAfterPurchase_.Count == 0;
            }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<int> RewardPackIdsGeneratedAfterPurchaseList {
            get {
                return rewardPackIdsGeneratedAfterPurchase_;
            }
        }
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (selectableRewardPackIds_ != null) {
                int selectableCount = selectableRewardPackIds_.Count;
                if (selectableCount > 0) {
                    // An empty list writes no bytes. This matches parsing, which turns an absent
                    // field back into an empty list.
                    output.WriteInt32Array(3, selectableRewardPackIds_);
                }
            }
            if (rewardPackIdsGeneratedAfterPurchase_ != null) {
                int generatedCount = rewardPackIdsGeneratedAfterPurchase_.Count;
                if (generatedCount > 0) {
                    output.WriteInt32Array(4, rewardPackIdsGeneratedAfterPurchase_);
                }
            }
        }
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        /// <summary>
        /// Sums the varint size of each id plus one byte per element for its one-byte tag. For
        /// example, ids {1, 300} give 1 + 2 payload bytes and 2 tag bytes, a total of 5. A negative
        /// id costs 10 payload bytes.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            int selectableSize = 0;
            foreach (int id in SelectableRewardPackIdsList) {
                selectableSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(id);
            }
            size += selectableSize;
            size += selectableRewardPackIds_.Count;
            int generatedSize = 0;
            foreach (int id in RewardPackIdsGeneratedAfterPurchaseList) {
                generatedSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(id);
            }
            size += generatedSize;
            size += rewardPackIdsGeneratedAfterPurchase_.Count;
            return size;
        }
        /// <summary>
        /// Returns 0 for every instance, which keeps it consistent with Equals whatever the list
        /// contents.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            RewardsOffer rewardsOffer = obj as RewardsOffer;
            if (rewardsOffer == null) {
                return false;
            }
            // The element loop is skipped when both messages share the same collection, for
            // example the cached empty one.
            if (selectableRewardPackIds_ != rewardsOffer.selectableRewardPackIds_) {
                if (selectableRewardPackIds_.Count != rewardsOffer.selectableRewardPackIds_.Count) {
                    return false;
                }
                // The comparison is order-sensitive, so {1, 2} and {2, 1} are unequal.
                for (int i = 0; i < selectableRewardPackIds_.Count; i++) {
                    if (selectableRewardPackIds_[i] != rewardsOffer.selectableRewardPackIds_[i]) {
                        return false;
                    }
                }
            }
            if (rewardPackIdsGeneratedAfterPurchase_ != rewardsOffer.rewardPackIdsGeneratedAfterPurchase_) {
                if (rewardPackIdsGeneratedAfterPurchase_.Count != rewardsOffer.rewardPackIdsGeneratedAfterPurchase_.Count) {
                    return false;
                }
                for (int i = 0; i < rewardPackIdsGeneratedAfterPurchase_.Count; i++) {
                    if (rewardPackIdsGeneratedAfterPurchase_[i] != rewardsOffer.rewardPackIdsGeneratedAfterPurchase_[i]) {
                        return false;
                    }
                }
            }
            return true;
        }
        public override void PrintTo(System.Text.StringBuilder writer) {
            // Each list is printed under its field name.
            PrintField<int>("selectableRewardPackIds", selectableRewardPackIds_, writer);
            PrintField<int>("rewardPackIdsGeneratedAfterPurchase", rewardPackIdsGeneratedAfterPurchase_, writer);
        }
    }
}
