// Builder of the immutable IntRange message, for the callers that set bounds one at a time.
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {

    public sealed partial class IntRange {
        /// <summary>
        /// Returns a builder whose bounds start at 0, the default of its int fields, until SetMin,
        /// SetMax or MergeFrom change them.
        /// </summary>
        public static new Builder CreateBuilder() {
            return new Builder();
        }

        /// <summary>
        /// Copies both bounds from prototype. A null prototype leaves both at 0, because MergeFrom
        /// ignores null.
        /// </summary>
        public static new Builder CreateBuilder(IntRange prototype) {
            return new Builder().MergeFrom(prototype);
        }

        /// <summary>
        /// The builder's state is separate from this instance. Changing a bound on the result and
        /// building gives a new range, and this one keeps its values.
        /// </summary>
        public Builder ToBuilder() {
            return CreateBuilder(this);
        }

        /// <summary>
        /// Holds both bounds until Build; merging a range takes both of its bounds.
        /// </summary>
        public new sealed class Builder : pb::IBuilderLite {
            private int min_;
            private int max_;

            public int Min {
                get { return min_; }
                set { min_ = value; }
            }

            public int Max {
                get { return max_; }
                set { max_ = value; }
            }

            /// <summary>
            /// Returns the same builder so calls chain: CreateBuilder().SetMin(1).SetMax(5).Build()
            /// yields Min 1 and Max 5.
            /// </summary>
            public Builder SetMin(int value) {
                min_ = value;
                return this;
            }

            public Builder SetMax(int value) {
                max_ = value;
                return this;
            }

            public Builder MergeFrom(IntRange other) {
                if (other != null) {
                    min_ = other.Min;
                    max_ = other.Max;
                }
                return this;
            }

            /// <summary>
            /// No field is required, so this is always true and Build never refuses.
            /// </summary>
            public bool IsInitialized {
                get { return true; }
            }

            public IntRange BuildPartial() {
                return new IntRange(min_, max_);
            }

            public IntRange Build() {
                return BuildPartial();
            }

            /// <summary>
            /// Parses one whole IntRange from the stream first, then overwrites both held bounds
            /// with its values.
            /// </summary>
            pb::IBuilderLite pb::IBuilderLite.WeakMergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return MergeFrom(new IntRange(input, extensionRegistry));
            }

            pb::IMessageLite pb::IBuilderLite.WeakBuildPartial() {
                return BuildPartial();
            }
        }
    }
}
