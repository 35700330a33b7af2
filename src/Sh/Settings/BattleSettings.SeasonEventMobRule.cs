/*
 * Defines immutable protocol buffer messages for season event mob rules: a rule that holds two
 * repeated WeightedValue lists and a repeated list of nested weighted tag entries, plus a
 * standalone WeightedTags message. Each message is built either from values through a public
 * constructor or by reading fields from an ICodedInputStream, and then exposes read-only getters.
 * WriteTo writes with field numbers that match the tags each stream constructor reads.
 * SerializedSize recomputes the byte count on every call. Equality compares fields element by
 * element, and the rule's Equals calls each nested entry's Equals.
 */
namespace Sh.Settings
{

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class WeightedTags : Google.ProtocolBuffers.GeneratedMessageLite<Sh.Settings.WeightedTags> {
        /// <summary>
        /// Only the shared default instance is built this way, so it has weight 0 and tags pointing
        /// to the cached empty collection, which keeps the Count-based getters usable on it.
        /// </summary>
        private WeightedTags() {
            tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
        }

        private static readonly Sh.Settings.WeightedTags defaultInstance = new Sh.Settings.WeightedTags();

        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new Sh.Settings.WeightedTags(input, extensionRegistry);
        }

        /// <summary>
        /// Reads the BattleSettings Descriptor and discards the comparison result, so that type's
        /// static initialization runs before this class is first used.
        /// </summary>
        static WeightedTags() {
            object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }

        private readonly int weight_;

        private readonly System.Collections.ObjectModel.ReadOnlyCollection<string> tags_;

        /// <summary>
        /// The caller's list is wrapped in a ReadOnlyCollection rather than copied, so later
        /// changes to that list show through TagsList. A null list yields the shared empty
        /// collection.
        /// </summary>
        public WeightedTags(
          int _weight,
          System.Collections.Generic.IList<string> _tags = null) {
            weight_ = _weight;
            tags_ = _tags != null ? new System.Collections.ObjectModel.ReadOnlyCollection<string>(_tags) : Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
        }

        /// <summary>
        /// Reads tags until the stream reports none are left. A protobuf tag is (field number
        /// &lt;&lt; 3) | wire type, so 8 is field 1 as a varint and 18 is field 2 as
        /// length-delimited. Tag 0 is never valid and throws. An end-group tag stops parsing and
        /// returns from inside the loop.
        /// </summary>
        public WeightedTags(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    case 0U:
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    default:
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        // Tags without a case go to ParseUnknownField, and parsing then carries on
                        // with the next tag.
                        this.ParseUnknownField(input, extensionRegistry, tag);
                        continue;
                    case 8U:
                        input.ReadInt32(out this.weight_);
                        continue;
                    case 18U:
                        // This is an assignment, not an append: the collection returned for this
                        // tag becomes the whole tags list.
                        this.tags_ = input.ReadStringArray(tag);
                        continue;
                }
            }

            // If the loop ended without any field-2 data, tags_ is still null here. It is set to
            // the shared empty collection that TagsNullOrEmpty, CalcSerializedSize and Equals read
            // Count from.
            if (this.tags_ == null) {
                this.tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
            }

            input.CheckLastTagZero();
        }

        public static Sh.Settings.WeightedTags DefaultInstance {
            get { return defaultInstance; }
        }

        public override Sh.Settings.WeightedTags DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        public int Weight {
            get { return this.weight_; }
        }

        /// <summary>
        /// Only tests Count, so it depends on tags_ holding a collection rather than null.
        /// </summary>
        public bool TagsNullOrEmpty {
            get { return this.tags_.Count == 0; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> TagsList {
            get { return this.tags_; }
        }


        /// <summary>
        /// Weight is written even when it is 0, while tags are written only when the list is
        /// non-empty. Field numbers 1 and 2 match tags 8 and 18 in the stream constructor.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            this.CalcSerializedSize();
            output.WriteInt32(1, this.weight_);
            if (this.tags_ != null && this.tags_.Count > 0) {
                output.WriteStringArray(2, this.tags_);
            }
        }

        public override int SerializedSize {
            get { return this.CalcSerializedSize(); }
        }

        /// <summary>
        /// Sums the bytes WriteTo emits. Each string costs its length prefix plus its content
        /// through ComputeStringSizeNoTag. Adding tags_.Count adds one tag byte per string, because
        /// tag 18 fits in one byte. Example: weight 5 and tags ["ab"] give 2 (tag plus varint 5) +
        /// 3 (length 2 plus two bytes) + 1 = 6.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.weight_);
            var dataSize = 0;
            foreach (var element in this.TagsList) {
                dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            size += this.tags_.Count;
            return size;
        }

        /// <summary>
        /// A constant hash stays consistent with the value-based Equals, since any two equal
        /// messages share it.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Compares weight, then the tags by Count and by ordinal string equality in order. The
        /// reference check skips the loop when both messages share one collection, such as the
        /// cached empty one.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as Sh.Settings.WeightedTags;
            if (other == null) {
                return false;
            }

            if (this.weight_ != other.weight_) {
                return false;
            }

            if (this.tags_ != other.tags_) {
                if (this.tags_.Count != other.tags_.Count) {
                    return false;
                }

                for (int i = 0; i < this.tags_.Count; i++) {
                    if (!string.Equals(this.tags_[i], other.tags_[i])) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Passes true as weight's presence flag, which matches WriteTo always writing weight.
        /// </summary>
        public override void PrintTo(System.Text.StringBuilder writer) {
            PrintField("weight", true, this.weight_, writer);
            PrintField<string>("tags", this.tags_, writer);
        }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class SeasonEventMobRule : Google.ProtocolBuffers.GeneratedMessageLite<Sh.Settings.SeasonEventMobRule> {
        /// <summary>
        /// Built with three null lists, so the default rule holds three empty cached collections.
        /// </summary>
        private static readonly Sh.Settings.SeasonEventMobRule defaultInstance = new Sh.Settings.SeasonEventMobRule(null, null, null);

        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new Sh.Settings.SeasonEventMobRule(input, extensionRegistry);
        }

        /// <summary>
        /// Touches the same Descriptor as WeightedTags, so that initialization runs before this
        /// type is first used.
        /// </summary>
        static SeasonEventMobRule() {
            object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static class Types {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public sealed class SeasonEventMobTags : Google.ProtocolBuffers.GeneratedMessageLite<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags> {
                /// <summary>
                /// Used only for the nested default instance: weight 0, empty tags and no minimum
                /// count.
                /// </summary>
                private SeasonEventMobTags() {
                    tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
                }

                private static readonly Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags defaultInstance = new Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags();

                public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                    return new Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags(input, extensionRegistry);
                }

                static SeasonEventMobTags() {
                    object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
                }

                private readonly int weight_;

                private readonly System.Collections.ObjectModel.ReadOnlyCollection<string> tags_;

                /// <summary>
                /// Records whether minRequiredCount_ was set, because the int alone cannot tell an
                /// explicit 0 from an absent value.
                /// </summary>
                private readonly bool hasMinRequiredCount;
                private readonly int minRequiredCount_;

                /// <summary>
                /// Leaving out _minRequiredCount keeps the has-flag false and the value 0. As in
                /// WeightedTags, _tags is wrapped, not copied.
                /// </summary>
                public SeasonEventMobTags(
                  int _weight,
                  System.Collections.Generic.IList<string> _tags = null,
                  int? _minRequiredCount = null) {
                    weight_ = _weight;
                    tags_ = _tags != null ? new System.Collections.ObjectModel.ReadOnlyCollection<string>(_tags) : Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
                    if (_minRequiredCount.HasValue) {
                        minRequiredCount_ = _minRequiredCount.Value;
                        hasMinRequiredCount = true;
                    }
                }

                /// <summary>
                /// Uses the same loop as WeightedTags with field 3 added: tag 24 is (3 &lt;&lt; 3)
                /// | 0, a varint.
                /// </summary>
                public SeasonEventMobTags(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                    uint tag;
                    while (input.ReadTag(out tag)) {
                        switch (tag) {
                            case 0U:
                                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                            default:
                                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                                    input.CheckLastTagZero();
                                    return;
                                }
                                this.ParseUnknownField(input, extensionRegistry, tag);
                                continue;
                            case 8U:
                                input.ReadInt32(out this.weight_);
                                continue;
                            case 18U:
                                this.tags_ = input.ReadStringArray(tag);
                                continue;
                            case 24U:
                                // The has-flag takes the bool that ReadInt32 returns for this
                                // field.
                                this.hasMinRequiredCount = input.ReadInt32(out this.minRequiredCount_);
                                continue;
                        }
                    }

                    // Gives a stream without field-2 data the shared empty collection, as in
                    // WeightedTags.
                    if (this.tags_ == null) {
                        this.tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<string>();
                    }

                    input.CheckLastTagZero();
                }

                public static Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags DefaultInstance {
                    get { return defaultInstance; }
                }

                public override Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags DefaultInstanceForType {
                    get { return DefaultInstance; }
                }

                public int Weight {
                    get { return this.weight_; }
                }

                public bool TagsNullOrEmpty {
                    get { return this.tags_.Count == 0; }
                }

                public System.Collections.ObjectModel.ReadOnlyCollection<string> TagsList {
                    get { return this.tags_; }
                }


                public bool HasMinRequiredCount {
                    get { return this.hasMinRequiredCount; }
                }

                public int MinRequiredCount {
                    get { return this.minRequiredCount_; }
                }

                /// <summary>
                /// Field 3 is written only when its has-flag is set. A 0 passed explicitly to the
                /// constructor is therefore still written.
                /// </summary>
                public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
                    this.CalcSerializedSize();
                    output.WriteInt32(1, this.weight_);
                    if (this.tags_ != null && this.tags_.Count > 0) {
                        output.WriteStringArray(2, this.tags_);
                    }

                    if (this.hasMinRequiredCount) {
                        output.WriteInt32(3, this.minRequiredCount_);
                    }
                }

                public override int SerializedSize {
                    get { return this.CalcSerializedSize(); }
                }

                /// <summary>
                /// Counts field 3 under the same has-flag test that WriteTo uses, which keeps the
                /// size in step with the bytes written. Example: weight 1, no tags and
                /// minRequiredCount 2 give 2 + 0 + 0 + 2 = 4.
                /// </summary>
                private int CalcSerializedSize() {
                    int size = 0;
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.weight_);
                    var dataSize = 0;
                    foreach (var element in this.TagsList) {
                        dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSizeNoTag(element);
                    }

                    size += dataSize;
                    size += this.tags_.Count;
                    if (this.hasMinRequiredCount) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, this.minRequiredCount_);
                    }

                    return size;
                }

                public override int GetHashCode() {
                    return 0;
                }

                /// <summary>
                /// Weight and tags compare as in WeightedTags. Field 3 counts as equal when neither
                /// message has it, whatever ints are stored. When both have it, the values must
                /// match.
                /// </summary>
                public override bool Equals(object obj) {
                    var other = obj as Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags;
                    if (other == null) {
                        return false;
                    }

                    if (this.weight_ != other.weight_) {
                        return false;
                    }

                    if (this.tags_ != other.tags_) {
                        if (this.tags_.Count != other.tags_.Count) {
                            return false;
                        }

                        for (int i = 0; i < this.tags_.Count; i++) {
                            if (!string.Equals(this.tags_[i], other.tags_[i])) {
                                return false;
                            }
                        }
                    }

                    if (this.hasMinRequiredCount != other.hasMinRequiredCount || this.hasMinRequiredCount && !this.minRequiredCount_.Equals(other.minRequiredCount_)) {
                        return false;
                    }

                    return true;
                }

                /// <summary>
                /// minRequiredCount passes its has-flag, unlike weight's fixed true.
                /// </summary>
                public override void PrintTo(System.Text.StringBuilder writer) {
                    PrintField("weight", true, this.weight_, writer);
                    PrintField<string>("tags", this.tags_, writer);
                    PrintField("minRequiredCount", this.hasMinRequiredCount, this.minRequiredCount_, writer);
                }
            }
        }

        /// <summary>
        /// Field 1, read from tag 10 and holding WeightedValue messages.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue> troopSizeDiffs_;

        /// <summary>
        /// Field 2, read from tag 18 and holding WeightedValue messages.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue> mobLevelDiffs_;

        /// <summary>
        /// Field 3, read from tag 26 and holding the nested weighted tag entries.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags> mobTags_;

        /// <summary>
        /// Any null list becomes the shared empty collection. A non-null list is wrapped, so later
        /// changes to it show through the getters.
        /// </summary>
        public SeasonEventMobRule(
          System.Collections.Generic.IList<Sh.Settings.WeightedValue> _troopSizeDiffs = null,
          System.Collections.Generic.IList<Sh.Settings.WeightedValue> _mobLevelDiffs = null,
          System.Collections.Generic.IList<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags> _mobTags = null) {
            troopSizeDiffs_ = _troopSizeDiffs != null ? new System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue>(_troopSizeDiffs) : Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.WeightedValue>();
            mobLevelDiffs_ = _mobLevelDiffs != null ? new System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue>(_mobLevelDiffs) : Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.WeightedValue>();
            mobTags_ = _mobTags != null ? new System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>(_mobTags) : Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>();
        }

        /// <summary>
        /// Tags 10, 18 and 26 are fields 1 to 3 with wire type 2 (length-delimited). Each is read
        /// as an array of embedded messages, with the element type's DefaultInstance passed in.
        /// </summary>
        public SeasonEventMobRule(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    case 0U:
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    default:
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        this.ParseUnknownField(input, extensionRegistry, tag);
                        continue;
                    case 10U:
                        this.troopSizeDiffs_ = input.ReadMessageArray<Sh.Settings.WeightedValue>(tag, Sh.Settings.WeightedValue.DefaultInstance, extensionRegistry);
                        continue;
                    case 18U:
                        this.mobLevelDiffs_ = input.ReadMessageArray<Sh.Settings.WeightedValue>(tag, Sh.Settings.WeightedValue.DefaultInstance, extensionRegistry);
                        continue;
                    case 26U:
                        this.mobTags_ = input.ReadMessageArray<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>(tag, Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags.DefaultInstance, extensionRegistry);
                        continue;
                }
            }

            // Lists with no data in the stream get shared empty collections, so the Count-based
            // getters and Equals read Count from a collection rather than null.
            if (this.troopSizeDiffs_ == null) {
                this.troopSizeDiffs_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.WeightedValue>();
            }

            if (this.mobLevelDiffs_ == null) {
                this.mobLevelDiffs_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.WeightedValue>();
            }

            if (this.mobTags_ == null) {
                this.mobTags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>();
            }

            input.CheckLastTagZero();
        }

        public static Sh.Settings.SeasonEventMobRule DefaultInstance {
            get { return defaultInstance; }
        }

        public override Sh.Settings.SeasonEventMobRule DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        public bool TroopSizeDiffsNullOrEmpty {
            get { return this.troopSizeDiffs_.Count == 0; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue> TroopSizeDiffsList {
            get { return this.troopSizeDiffs_; }
        }

        public bool MobLevelDiffsNullOrEmpty {
            get { return this.mobLevelDiffs_.Count == 0; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.WeightedValue> MobLevelDiffsList {
            get { return this.mobLevelDiffs_; }
        }

        public bool MobTagsNullOrEmpty {
            get { return this.mobTags_.Count == 0; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags> MobTagsList {
            get { return this.mobTags_; }
        }

        /// <summary>
        /// Each list is written only when non-empty. Field numbers 1 to 3 match tags 10, 18 and 26
        /// read by the stream constructor.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            this.CalcSerializedSize();
            if (this.troopSizeDiffs_ != null && this.troopSizeDiffs_.Count > 0) {
                output.WriteMessageArray<Sh.Settings.WeightedValue>(1, this.troopSizeDiffs_);
            }

            if (this.mobLevelDiffs_ != null && this.mobLevelDiffs_.Count > 0) {
                output.WriteMessageArray<Sh.Settings.WeightedValue>(2, this.mobLevelDiffs_);
            }

            if (this.mobTags_ != null && this.mobTags_.Count > 0) {
                output.WriteMessageArray<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>(3, this.mobTags_);
            }
        }

        public override int SerializedSize {
            get { return this.CalcSerializedSize(); }
        }

        /// <summary>
        /// Each element's cost comes from ComputeMessageSize with its field number, which covers
        /// the tag, the length prefix and the element's own size. An empty list adds 0. Example:
        /// two 3-byte WeightedValue entries in field 1 give 2 × (1 + 1 + 3) = 10.
        /// </summary>
        private int CalcSerializedSize() {
            var size = 0;
            if (this.troopSizeDiffs_ != null) {
                foreach (var element in this.troopSizeDiffs_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
                }
            }

            if (this.mobLevelDiffs_ != null) {
                foreach (var element in this.mobLevelDiffs_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
                }
            }

            if (this.mobTags_ != null) {
                foreach (var element in this.mobTags_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, element);
                }
            }

            return size;
        }

        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Lists compare in order through each element's Equals, so the same entries in a different
        /// order make two rules unequal.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as Sh.Settings.SeasonEventMobRule;
            if (other == null) {
                return false;
            }

            if (this.troopSizeDiffs_ != other.troopSizeDiffs_) {
                if (this.troopSizeDiffs_.Count != other.troopSizeDiffs_.Count) {
                    return false;
                }

                for (int i = 0; i < this.troopSizeDiffs_.Count; i++) {
                    if (!this.troopSizeDiffs_[i].Equals(other.troopSizeDiffs_[i])) {
                        return false;
                    }
                }
            }

            if (this.mobLevelDiffs_ != other.mobLevelDiffs_) {
                if (this.mobLevelDiffs_.Count != other.mobLevelDiffs_.Count) {
                    return false;
                }

                for (int i = 0; i < this.mobLevelDiffs_.Count; i++) {
                    if (!this.mobLevelDiffs_[i].Equals(other.mobLevelDiffs_[i])) {
                        return false;
                    }
                }
            }

            if (this.mobTags_ != other.mobTags_) {
                if (this.mobTags_.Count != other.mobTags_.Count) {
                    return false;
                }

                for (int i = 0; i < this.mobTags_.Count; i++) {
                    if (!this.mobTags_[i].Equals(other.mobTags_[i])) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Prints the three lists in field-number order.
        /// </summary>
        public override void PrintTo(System.Text.StringBuilder writer) {
            PrintField<Sh.Settings.WeightedValue>("troopSizeDiffs", this.troopSizeDiffs_, writer);
            PrintField<Sh.Settings.WeightedValue>("mobLevelDiffs", this.mobLevelDiffs_, writer);
            PrintField<Sh.Settings.SeasonEventMobRule.Types.SeasonEventMobTags>("mobTags", this.mobTags_, writer);
        }
    }
}
