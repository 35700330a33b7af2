/*
 * Pairs a UnitStat with an ordered, read-only list of nested ModifyCoefficient messages. Each
 * entry holds an int statValue and a float coefficient. Parsing reads field 1 as an enum and field
 * 2 as embedded messages through ReadMessageArray, passing ModifyCoefficient.DefaultInstance as
 * the element prototype. The list constructor and the normal end of parsing replace a missing list
 * with the shared empty collection from ReadOnlyCollectionsCache. Serialization always writes the
 * stat, but writes the list only when it has entries.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;

namespace Sh.Settings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class RoomTimeByStatModify : pb::GeneratedMessageLite<RoomTimeByStatModify> {
        static readonly RoomTimeByStatModify defaultInstance;

        readonly global::Sh.Settings.UnitStat statType_;
        /// <summary>
        /// Entries keep the order they were given in or read in. Equals compares them by position.
        /// </summary>
        readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient> coefficients_;

        /// <summary>
        /// Starts from the cached empty collection, so an instance made this way has an empty list
        /// rather than null.
        /// </summary>
        private RoomTimeByStatModify() { coefficients_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient>(); }

        /// <summary>
        /// A nested static class that only scopes ModifyCoefficient under this message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            /// <summary>
            /// One list entry. statValue is sent as varint field 1 and coefficient as fixed 32-bit
            /// field 2. Both are written even at zero, so an entry with a statValue below 128 is 7
            /// bytes: 2 for the int and 5 for the float.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class ModifyCoefficient : pb::GeneratedMessageLite<ModifyCoefficient> {
                static readonly ModifyCoefficient defaultInstance;

                readonly int statValue_;
                readonly float coefficient_;

                private ModifyCoefficient() {}

                public ModifyCoefficient(int _statValue, float _coefficient) {
                  statValue_ = _statValue;
                  coefficient_ = _coefficient;
                }
                public ModifyCoefficient(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
                {
                    uint tag;
                    while (input.ReadTag(out tag))
                    {
                        switch (tag)
                        {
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
                            // Tag 8 is field 1 as a varint. Tag 21 below is field 2 with wire type
                            // 5 (2*8+5), the float encoding.
                            case 8: {
                                input.ReadInt32(out statValue_);
                                break;
                            }
                            case 21: {
                                input.ReadFloat(out coefficient_);
                                break;
                            }
                        }
                    }

                    input.CheckLastTagZero();
                }

                static ModifyCoefficient() {
                    // This default entry is also the prototype that the outer message passes to
                    // ReadMessageArray.
                    defaultInstance = new ModifyCoefficient(0, 0F);
                    object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
                }
                public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ModifyCoefficient(input, extensionRegistry); }

                public static ModifyCoefficient DefaultInstance {
                  get { return defaultInstance; }
                }

                public override ModifyCoefficient DefaultInstanceForType {
                  get { return DefaultInstance; }
                }

                public int StatValue {
                  get { return statValue_; }
                }

                public float Coefficient {
                  get { return coefficient_; }
                }

                public override void WriteTo(pb::ICodedOutputStream output) {
                  CalcSerializedSize();
                  output.WriteInt32(1, statValue_);
                  output.WriteFloat(2, coefficient_);
                }

                public override int SerializedSize {
                    get { return CalcSerializedSize(); }
                }

                private int CalcSerializedSize() {
                    int size = 0;
                    size += pb::CodedOutputStream.ComputeInt32Size(1, statValue_);
                    size += pb::CodedOutputStream.ComputeFloatSize(2, coefficient_);
                    return size;
                }
                public override int GetHashCode() {
                    return 0;
                }
                public override bool Equals(object obj) {
                    ModifyCoefficient other = obj as ModifyCoefficient;
                    if (other == null) return false;
                    if (statValue_ != other.statValue_) return false;
                    // Float != treats 0.0 and -0.0 as equal, although their serialized bytes
                    // differ.
                    if (coefficient_ != other.coefficient_) return false;
                    return true;
                }
                public override void PrintTo(global::System.Text.StringBuilder writer)
                {
                    PrintField("statValue", true, statValue_, writer);
                    PrintField("coefficient", true, coefficient_, writer);
                }
            }
        }
        /// <summary>
        /// ReadOnlyCollection wraps the caller's list instead of copying it, so later changes to
        /// that list show through this message. A null argument becomes the shared empty
        /// collection.
        /// </summary>
        public RoomTimeByStatModify(UnitStat _statType, global::System.Collections.Generic.IList<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient> _coefficients) {
            statType_ = _statType;
            coefficients_ = _coefficients == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient>(_coefficients);
        }
        /// <summary>
        /// Tag 18 is field 2 with wire type 2 (2*8+2), the length-delimited form each embedded
        /// ModifyCoefficient uses.
        /// </summary>
        public RoomTimeByStatModify(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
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
                        input.ReadEnum(ref statType_);
                        break;
                    }
                    case 18: {
                        // The collection returned by ReadMessageArray replaces whatever
                        // coefficients_ held before.
                        coefficients_ = input.ReadMessageArray(tag, global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }

            // If no tag 18 appeared, the field is still null at this point. It gets the shared
            // empty collection, so CoefficientsNullOrEmpty and Equals can read Count.
            if (coefficients_ == null) {
              coefficients_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient>();
            }
            input.CheckLastTagZero();
        }

        static RoomTimeByStatModify() {
            // Passing null gives the default instance the shared empty list, with
            // UNKNOWN_UNIT_STAT as its stat.
            defaultInstance = new RoomTimeByStatModify(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, null);
            object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RoomTimeByStatModify(input, extensionRegistry); }

        public static RoomTimeByStatModify DefaultInstance {
          get { return defaultInstance; }
        }

        public override RoomTimeByStatModify DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.UnitStat StatType {
          get { return statType_; }
        }

        /// <summary>
        /// Tests only Count == 0, so it depends on coefficients_ holding a collection.
        /// </summary>
        public bool CoefficientsNullOrEmpty {
            get { return coefficients_.Count == 0; }
        }
        public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient> CoefficientsList {
          get { return coefficients_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) statType_, statType_);
          // An empty list writes nothing for field 2, and a reader then sees zero entries.
          if (coefficients_ != null && coefficients_.Count > 0) {
            output.WriteMessageArray(2, coefficients_);
          }
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// For each entry, ComputeMessageSize adds a tag byte and a length varint to the entry's
        /// own size. An entry of 7 bytes therefore costs 9. A stat with an enum number below 128
        /// plus two such entries gives 2 + 9 + 9 = 20 bytes.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) StatType);
            if (coefficients_ != null) {
              foreach (global::Sh.Settings.RoomTimeByStatModify.Types.ModifyCoefficient element in coefficients_) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
            }
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            RoomTimeByStatModify other = obj as RoomTimeByStatModify;
            if (other == null) return false;
            if (statType_ != other.statType_) return false;
            // If both sides hold the same collection instance, the loop is skipped. Otherwise the
            // counts must match and entries are compared pairwise in order, so the same entries in
            // a different order are unequal.
            if (coefficients_ != other.coefficients_) {
              if (coefficients_.Count != other.coefficients_.Count) return false;
              for (int ix=0; ix < coefficients_.Count; ix++) {
                if (!coefficients_[ix].Equals(other.coefficients_[ix])) return false;
              }
            }
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("statType", true, statType_, writer);
            // This PrintField overload takes the whole collection and has no presence flag.
            PrintField("coefficients", coefficients_, writer);
        }
    }
}
