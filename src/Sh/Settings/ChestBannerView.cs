/*
 * Holds one immutable chest banner record and converts it to and from the protocol buffer wire
 * format. An instance comes from one of three places: the value constructor, the stream
 * constructor, or the shared DefaultInstance, which has every field null or empty. The stream
 * constructor reads tags until the input ends or an end-group tag appears. WriteTo and
 * CalcSerializedSize walk the same seven fields in field-number order, skipping empty collections
 * and a null oldPrice_ in the same way, so the reported size matches what is written. Equals and
 * PrintTo read the same fields.
 */
namespace Sh.Settings {
    using pb = global::Google.ProtocolBuffers;
    using pbc = global::Google.ProtocolBuffers.Collections;
    using pbd = global::Google.ProtocolBuffers.Descriptors;
    using sco = global::System.Collections.ObjectModel;
    using scg = global::System.Collections.Generic;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ChestBannerView : pb::GeneratedMessageLite<ChestBannerView> {
        /// <summary>
        /// Built through the value constructor with all nulls. Its two collections become the
        /// cached empty read-only collections rather than null, while its strings and oldPrice_
        /// stay null.
        /// </summary>
        private static readonly ChestBannerView defaultInstance = new ChestBannerView(null, null, null, null, null, null, null);
        
        /// <summary>
        /// Reading FestivalShop.Descriptor forces that class's static initialization to run before
        /// ChestBannerView is used; the comparison result is discarded.
        /// </summary>
        static ChestBannerView() {
            object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
        }
        
        /// <summary>
        /// Only fills the two collections with the cached empty instances and leaves the other
        /// fields at their defaults.
        /// </summary>
        private ChestBannerView() {
            rewardsForDisplay_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
            restrictedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>();
        }
        
        /// <summary>
        /// Wire field numbers are categoryName_ 1, background_ 2, description_ 3,
        /// rewardsForDisplay_ 4, discountLid_ 5, oldPrice_ 6 and restrictedRewards_ 7. The stream
        /// constructor, WriteTo and CalcSerializedSize must all agree on these numbers.
        /// </summary>
        private readonly string categoryName_;
        private readonly string background_;
        private readonly string description_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewardsForDisplay_ ;
        private readonly string discountLid_;
        private readonly global::Sh.Settings.Resources oldPrice_;
        private readonly sco::ReadOnlyCollection<global::Sh.Settings.VisualReward> restrictedRewards_ ;
        
        public ChestBannerView (
            string _categoryName,
            string _background,
            string _description,
            string _discountLid,
            global::Sh.Settings.Resources _oldPrice,
            scg::IList<global::Sh.Settings.Reward> _rewardsForDisplay,
            scg::IList<global::Sh.Settings.VisualReward> _restrictedRewards
        ) {
            this.categoryName_ = _categoryName;
            this.background_ = _background;
            this.description_ = _description;
            // A null list becomes the shared cached empty collection. A non-null list is wrapped
            // rather than copied, so later changes the caller makes to that list show through
            // RewardsForDisplayList.
            this.rewardsForDisplay_ = ((_rewardsForDisplay == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewardsForDisplay));
            this.discountLid_ = _discountLid;
            this.oldPrice_ = _oldPrice;
            this.restrictedRewards_ = ((_restrictedRewards == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>() : new sco::ReadOnlyCollection<global::Sh.Settings.VisualReward>(_restrictedRewards));
        }
        
        /// <summary>
        /// Each case value is a wire tag: the field number shifted left three bits, plus the wire
        /// type. For example, 34 is (4 &lt;&lt; 3) | 2, a length-delimited field 4. A key whose
        /// number or wire type matches no case, such as field 4 sent as varint tag 32, falls to
        /// default and goes to ParseUnknownField, so it never reaches the typed field.
        /// </summary>
        public ChestBannerView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch (tag) {
                    // Tag 0 is not a valid field key, so parsing stops with an exception instead
                    // of treating it as a field.
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // An end-group tag ends this message when it was embedded as a group.
                        // Returning here skips the empty-collection substitution after the loop,
                        // so on this path the collections can still be null.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    // If a string field occurs more than once, each later read overwrites the
                    // earlier value, so the last occurrence wins.
                    case 10: {
                        input.ReadString(out categoryName_);
                        break;
                    }
                    case 18: {
                        input.ReadString(out background_);
                        break;
                    }
                    case 26: {
                        input.ReadString(out description_);
                        break;
                    }
                    case 34: {
                        // The collection returned by ReadMessageArray becomes the field value,
                        // with Reward.DefaultInstance passed in for building its elements.
                        rewardsForDisplay_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                        break;
                    }
                    case 42: {
                        input.ReadString(out discountLid_);
                        break;
                    }
                    case 50: {
                        // Nested message at field 6; a later occurrence replaces any earlier
                        // parsed Resources.
                        oldPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                        break;
                    }
                    case 58: {
                        restrictedRewards_ = input.ReadMessageArray<global::Sh.Settings.VisualReward>(tag, global::Sh.Settings.VisualReward.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            // Substitutes the cached empty collection when the field never appeared, so a parse
            // that ends normally does not leave RewardsForDisplayList or RestrictedRewardsList
            // null.
            if (rewardsForDisplay_ == null) {
                rewardsForDisplay_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
            }
            if (restrictedRewards_ == null) {
                restrictedRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VisualReward>();
            }
            // Runs the same end check as the end-group path, after the input has run out.
            input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ChestBannerView(input, extensionRegistry);
        }
        
        public static ChestBannerView DefaultInstance {
            get { return defaultInstance; }
        }
        
        public override ChestBannerView DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        
        public string CategoryName {
            get { return categoryName_; }
        }
        
        public string Background {
            get { return background_; }
        }
        
        public string Description {
            get { return description_; }
        }
        
        /// <summary>
        /// Tests for null as well as empty because the end-group return in the stream constructor
        /// can leave the field unset.
        /// </summary>
        public bool RewardsForDisplayNullOrEmpty {
            get { return (rewardsForDisplay_ == null || rewardsForDisplay_.Count == 0); }
        }
        
        public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsForDisplayList {
            get { return rewardsForDisplay_; }
        }
        
        public string DiscountLid {
            get { return discountLid_; }
        }
        
        public global::Sh.Settings.Resources OldPrice {
            get { return oldPrice_; }
        }
        
        public bool RestrictedRewardsNullOrEmpty {
            get { return (restrictedRewards_ == null || restrictedRewards_.Count == 0); }
        }
        
        public sco::ReadOnlyCollection<global::Sh.Settings.VisualReward> RestrictedRewardsList {
            get { return restrictedRewards_; }
        }
        
        /// <summary>
        /// Writes fields in number order. The four string fields go to WriteString on every call.
        /// The collections are written only when they have elements, and oldPrice_ only when
        /// non-null; CalcSerializedSize follows the same rules.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output)
        {
            int size = SerializedSize;
            output.WriteString(1, categoryName_);
            output.WriteString(2, background_);
            output.WriteString(3, description_);
            if (rewardsForDisplay_ != null && rewardsForDisplay_.Count > 0) {
                output.WriteMessageArray(4, rewardsForDisplay_);
            }
            output.WriteString(5, discountLid_);
            if (oldPrice_ != null) {
                output.WriteMessage(6, oldPrice_ );
            }
            if (restrictedRewards_ != null && restrictedRewards_.Count > 0) {
                output.WriteMessageArray(7, restrictedRewards_);
            }
        }
        
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }
        
        /// <summary>
        /// Recomputed on every SerializedSize read; nothing is cached. Each repeated element adds
        /// its own tag, length prefix and body through ComputeMessageSize, so an empty collection
        /// adds nothing, matching WriteTo skipping it.
        /// </summary>
        private int CalcSerializedSize()
        {
            int size = 0;
            size += pb::CodedOutputStream.ComputeStringSize(1, categoryName_);
            size += pb::CodedOutputStream.ComputeStringSize(2, background_);
            size += pb::CodedOutputStream.ComputeStringSize(3, description_);
            if (rewardsForDisplay_ != null) {
                foreach (global::Sh.Settings.Reward element in rewardsForDisplay_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(4, element);
                }
            }
            size += pb::CodedOutputStream.ComputeStringSize(5, discountLid_);
            if (oldPrice_ != null) {
                size += pb::CodedOutputStream.ComputeMessageSize(6, oldPrice_ );
            }
            if (restrictedRewards_ != null) {
                foreach (global::Sh.Settings.VisualReward element in restrictedRewards_) {
                    size += pb::CodedOutputStream.ComputeMessageSize(7, element);
                }
            }
            return size;
        }
        
        /// <summary>
        /// Gives every instance the same hash, so instances that are Equal always hash alike
        /// whatever their fields.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        /// <summary>
        /// Strings compare by value through the string equality operator. Each collection is first
        /// compared by reference, so two instances sharing the cached empty collection match at
        /// once. Otherwise the counts must match and the elements must be Equal in the same order,
        /// so the same rewards in another order make the messages unequal.
        /// </summary>
        public override bool Equals(object obj) {
            ChestBannerView other = obj as ChestBannerView;
            if (other == null) 
                return false;
            if (categoryName_ != other.categoryName_) return false;
            if (background_ != other.background_) return false;
            if (description_ != other.description_) return false;
            if (rewardsForDisplay_ != other.rewardsForDisplay_) {
                if (rewardsForDisplay_.Count != other.rewardsForDisplay_.Count) return false;
                for (int ix=0; ix<rewardsForDisplay_.Count; ix++) {
                    if (!rewardsForDisplay_[ix].Equals(other.rewardsForDisplay_[ix])) return false;
                }
            }
            if (discountLid_ != other.discountLid_) return false;
            // A null oldPrice_ matches only a null other.oldPrice_; a non-null one defers to
            // Resources.Equals.
            if ((oldPrice_ == null && other.oldPrice_ != null) || (oldPrice_ != null && !oldPrice_.Equals(other.oldPrice_)) ) return false;
            if (restrictedRewards_ != other.restrictedRewards_) {
                if (restrictedRewards_.Count != other.restrictedRewards_.Count) return false;
                for (int ix=0; ix<restrictedRewards_.Count; ix++) {
                    if (!restrictedRewards_[ix].Equals(other.restrictedRewards_[ix])) return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Emits each field under its camelCase name in field-number order, using the collection
        /// overload of PrintField for the two lists.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("categoryName", true, categoryName_, writer);
            PrintField("background", true, background_, writer);
            PrintField("description", true, description_, writer);            PrintField("rewardsForDisplay", rewardsForDisplay_, writer);
            PrintField("discountLid", true, discountLid_, writer);
            PrintField("oldPrice", true, oldPrice_ , writer);            PrintField("restrictedRewards", restrictedRewards_, writer);
        }
        
    }
}
