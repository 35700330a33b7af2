/*
 * Holds an immutable pair of integer bounds, Min and Max, serialized as protocol buffer fields 1
 * and 2. Helpers combine ranges (Expand, the + operator, Modify) by building new instances rather
 * than changing this one, while Delta and ToDisplayString only read the bounds. No constructor
 * checks that Min is at most Max, so callers building ranges directly, through Modify or through +
 * must keep that order themselves when they rely on it.
 */
using Sh;
using UnityEngine;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class IntRange : pb::GeneratedMessageLite<IntRange> {
        private IntRange() { }
        static IntRange() {
            object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
        }
      
        private static readonly IntRange defaultInstance = new IntRange(0, 0);

        private readonly int min_ = 0;
        private readonly int max_ = 0;
      
        /// <summary>
        /// Builds a single-value range: IntRange(5) gives Min = Max = 5, which IsSingleValue
        /// reports and ToDisplayString shows without a dash.
        /// </summary>
        public IntRange(int value) : this(value, value) { }

        public IntRange(int _min, int _max) {
            min_ = _min;
            max_ = _max;
        }
      
        public IntRange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            // Tag 8 is field 1 (min) and tag 16 is field 2 (max), both varints; a field missing
            // from the stream leaves its bound at 0.
            while (input.ReadTag(out tag)) {
                {
                    switch(tag) {
                        case 0:

                            throw pb::InvalidProtocolBufferException.InvalidTag();
                        default: {
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                input.CheckLastTagZero();
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                        case 8: {
                            input.ReadInt32(out min_);
                            break;
                        }
                        case 16: {
                            input.ReadInt32(out max_);
                            break;
                        }
                    }
                }
            }
            input.CheckLastTagZero();
        }

        /// <summary>
        /// Widens the range just enough to contain value: [3,7] expanded by 10 gives [3,10], while
        /// expanding by 5 gives [3,7] again.
        /// </summary>
        private IntRange Expand(int value) {
            return new IntRange(Mathf.Min(value, Min), Mathf.Max(value, Max));
        }
        
        public bool IsSingleValue() {
            return Min == Max;
        }

        /// <summary>
        /// Applies modifier to each bound on its own; a decreasing function such as x =&gt; -x
        /// turns [2,5] into [-2,-5], leaving Min above Max.
        /// </summary>
        public IntRange Modify(System.Func<int, int> modifier) {
            return new IntRange(modifier(Min), modifier(Max));
        }
        
        /// <summary>
        /// Chains the private single-value Expand over both bounds of other, so [3,7] expanded by
        /// [1,4] gives [1,7].
        /// </summary>
        public IntRange Expand(IntRange other) {
            return Expand(other.Min).Expand(other.Max);
        }

        /// <summary>
        /// Width between the bounds, e.g. 7 for [3,10]; it is negative if Min exceeds Max.
        /// </summary>
        public int Delta() {
            return Max - Min;
        }

        /// <summary>
        /// Adds the bounds pairwise: [1,3] + [2,5] = [3,8].
        /// </summary>
        public static IntRange operator +(IntRange a, IntRange b) {
            return new IntRange(a.Min + b.Min, a.Max + b.Max);
        }

        /// <summary>
        /// A single value shows one number; otherwise min and max are joined by a dash, each
        /// formatted by StringUtils.FormatInt.
        /// </summary>
        public string ToDisplayString() {
            return IsSingleValue() ? StringUtils.FormatInt(Min) : (StringUtils.FormatInt(Min) + "-" + StringUtils.FormatInt(Max));
        }
      
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new IntRange(input, extensionRegistry);
        }

        public static IntRange DefaultInstance {
            get { return defaultInstance; }
        }
      
        public override IntRange DefaultInstanceForType {
            get { return DefaultInstance; }
        }
      
        #region Accessors
      
        public int Min {
            get { return min_; }
        }

        public int Max {
            get { return max_; }
        }
      
        #endregion

        #region Serialization
      
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // Both bounds are written on every call, zero included.
            output.WriteInt32(1, min_);
            output.WriteInt32(2, max_);
        }
      
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized_size = 0;
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(1, min_);
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(2, max_);
          return serialized_size;
        }
      
        #endregion
      
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            IntRange obj_ = obj as IntRange;
            if (obj_ == null) {
                return false;
            }
            if(min_ != obj_.min_) {
                return false;
            }
            if(max_ != obj_.max_) {
                return false;
            }

            return true;   
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("min", true, min_, writer);
            PrintField("max", true, max_, writer);
        }
    }
    
}
