/*
 * Wraps a read-only list of RewardElement messages, serialized as repeated protocol buffer field
 * 2, and answers whether any element carries a premium restriction. Both constructors fall back to
 * a shared empty collection from ReadOnlyCollectionsCache instead of leaving the list null. That
 * lets ElementsNullOrEmpty and HasPremiumContent use the list without null checks.
 */
using Sh.Settings;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
namespace Sh.Settings {

    [DebuggerNonUserCodeAttribute()]
    public sealed partial class RewardPack : GeneratedMessageLite<RewardPack> {
        static RewardPack() {
            object.ReferenceEquals(Proto.Reward.Descriptor, null);
        }
      
        /// <summary>
        /// The default has no elements; building it from null makes it use the cached empty
        /// collection.
        /// </summary>
        private static readonly RewardPack defaultInstance = new RewardPack(null);

        private readonly ReadOnlyCollection<global::Sh.Settings.RewardElement> elements_;
      
        public RewardPack(IList<global::Sh.Settings.RewardElement> _elements) {
            // A non-null list is wrapped, not copied, so later changes to the caller's list show
            // through this pack.
            elements_ = _elements == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.RewardElement>() : new ReadOnlyCollection<global::Sh.Settings.RewardElement>(_elements);
        }
      
        public RewardPack(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                {
                    switch(tag) {
                        case 0:

                            throw InvalidProtocolBufferException.InvalidTag();
                        default: {
                            if (WireFormat.IsEndGroupTag(tag)) {
                                input.CheckLastTagZero();
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                        // Tag 18 is field 2, length-delimited; each time this tag is handled, the
                        // result is assigned to elements_ rather than appended.
                        case 18: {
                            elements_ = input.ReadMessageArray(tag, global::Sh.Settings.RewardElement.DefaultInstance, extensionRegistry);
                            break;
                        }
                    }
                }
            }
            // Without any field 2 the loop leaves elements_ null; the cached empty collection
            // keeps the list non-null.
            if (elements_ == null) {
                elements_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.RewardElement>();
            }
            input.CheckLastTagZero();
        }

        public bool HasPremiumContent() {
            // Flattens every element's RestrictionsList and stops at the first restriction of type
            // PREMIUM; an empty pack gives false.
            return elements_.SelectMany(element => element.RestrictionsList).Any(restriction => restriction.Type == Restriction.Types.Type.PREMIUM);
        }

        public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
            return new RewardPack(input, extensionRegistry);
        }

        public static RewardPack DefaultInstance {
            get { return defaultInstance; }
        }
      
        public override RewardPack DefaultInstanceForType {
            get { return DefaultInstance; }
        }
      
        #region Accessors
      
        public bool ElementsNullOrEmpty {
            // Checks only emptiness, since both constructors leave the list non-null.
            get { return elements_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.Settings.RewardElement> ElementsList {
            get { return elements_; }
        }
      
        #endregion

        #region Serialization
      
        public override void WriteTo(ICodedOutputStream output) {
            CalcSerializedSize();
            // Nothing is written for an empty pack, which matches its computed size of zero.
            if (elements_ != null && elements_.Count > 0) {
                output.WriteMessageArray(2, elements_);
            }
        }
      
      
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized_size = 0;
          if (elements_ != null) {
            foreach (RewardElement element in elements_) {
              serialized_size += CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return serialized_size;
        }
      
        #endregion
      
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            RewardPack obj_ = obj as RewardPack;
            if (obj_ == null) {
                return false;
            }
            // The same list instance counts as equal; otherwise elements are compared pairwise in
            // order, so the same rewards in a different order are unequal.
            if (!ReferenceEquals(elements_, obj_.elements_)) {
                if(elements_.Count != obj_.elements_.Count) {
                    return false;
                }

                for (int i = 0; i < elements_.Count; i++) {
                    if(!elements_[i].Equals(obj_.elements_[i])) {
                        return false;
                    }
                }
            }

            return true;   
        }
        
        public override void PrintTo(StringBuilder writer) {
            PrintField("elements", elements_, writer);
        }
    }
    
}
