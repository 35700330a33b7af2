/*
 * Defines two immutable protocol-buffer lite messages that each pair an enum with a number.
 * IncreaseSettings holds an IncreaseEventType and an int, and BonusCoefficient holds a
 * BonusEffectType and a float. Each message can be built from values, or by its streaming
 * constructor, which reads tags until the stream ends or an end-group tag appears. Create sends
 * parsing to that constructor. WriteTo and CalcSerializedSize emit and measure both fields every
 * time, so values equal to the defaults are still written.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
    /// <summary>
    /// The fields are readonly, so an instance does not change after construction. The streaming
    /// constructor fills them through out and ref arguments, which C# allows for readonly fields
    /// only inside a constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class IncreaseSettings : pb::GeneratedMessageLite<IncreaseSettings> {
        static readonly IncreaseSettings defaultInstance;

        readonly int value_;
        /// <summary>
        /// This initializer runs before every constructor body, so a parsed message that lacks
        /// field 1 keeps BABY_BIRTH.
        /// </summary>
        readonly global::Sh.Settings.IncreaseEventType type_ = global::Sh.Settings.IncreaseEventType.BABY_BIRTH;

        private IncreaseSettings() {}

        public IncreaseSettings(IncreaseEventType _type, int _value) {
          type_ = _type;
          value_ = _value;
        }
        /// <summary>
        /// A tag is the field number times eight plus the wire type. Tag 8 is field 1 as a varint
        /// and tag 16 is field 2 as a varint. If a field appears twice, the later value overwrites
        /// the earlier one, and unrecognised tags go to ParseUnknownField.
        /// </summary>
        public IncreaseSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                switch (tag)
                {
                    // Tag 0 is never a valid field key, so parsing stops with an exception.
                    case 0: {
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // An end-group tag ends this message when it is embedded as a group.
                        // CheckLastTagZero still runs before the early return.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        input.ReadEnum(ref type_);
                        break;
                    }
                    case 16: {
                        input.ReadInt32(out value_);
                        break;
                    }
                }
            }

            input.CheckLastTagZero();
        }

        /// <summary>
        /// Builds the shared default with BABY_BIRTH and 0. Then it reads the Happiness descriptor
        /// only to trigger that class's static setup, and discards the comparison result.
        /// </summary>
        static IncreaseSettings() {
            defaultInstance = new IncreaseSettings(global::Sh.Settings.IncreaseEventType.BABY_BIRTH, 0);
            object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new IncreaseSettings(input, extensionRegistry); }

        public static IncreaseSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override IncreaseSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.IncreaseEventType Type {
          get { return type_; }
        }

        public int Value {
          get { return value_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) type_, type_);
          output.WriteInt32(2, value_);
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Each field costs a tag byte plus its payload. An enum number below 128 costs 2 bytes,
        /// and a value_ of 5 also costs 2, giving 4 in total. A negative int is sign-extended to a
        /// 10-byte varint, so that field costs 11.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
            size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Equality is by field values, not identity. Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            IncreaseSettings other = obj as IncreaseSettings;
            if (other == null) return false;
            if (type_ != other.type_) return false;
            if (value_ != other.value_) return false;
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("type", true, type_, writer);
            PrintField("value", true, value_, writer);
        }
    }

    /// <summary>
    /// Same shape as IncreaseSettings, except that field 2 is a float sent as a fixed 32-bit value
    /// rather than a varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class BonusCoefficient : pb::GeneratedMessageLite<BonusCoefficient> {
        static readonly BonusCoefficient defaultInstance;

        readonly float coefficient_;
        readonly global::Sh.Settings.BonusEffectType type_ = global::Sh.Settings.BonusEffectType.COLLECT_GOLD;
        private BonusCoefficient() {}

        public BonusCoefficient(BonusEffectType _type, float _coefficient) {
          type_ = _type;
          coefficient_ = _coefficient;
        }
        public BonusCoefficient(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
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
                        input.ReadEnum(ref type_);
                        break;
                    }
                    // Tag 21 is field 2 with wire type 5 (2*8+5), the fixed 32-bit form used for
                    // floats.
                    case 21: {
                        input.ReadFloat(out coefficient_);
                        break;
                    }
                }
            }

            input.CheckLastTagZero();
        }

        static BonusCoefficient() {
            defaultInstance = new BonusCoefficient(global::Sh.Settings.BonusEffectType.COLLECT_GOLD, 0F);
            object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new BonusCoefficient(input, extensionRegistry); }

        public static BonusCoefficient DefaultInstance {
          get { return defaultInstance; }
        }

        public override BonusCoefficient DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.BonusEffectType Type {
          get { return type_; }
        }

        public float Coefficient {
          get { return coefficient_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) type_, type_);
          output.WriteFloat(2, coefficient_);
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// The float always costs 5 bytes (1 tag byte and 4 data bytes), whatever its value. With
        /// an enum number below 128 the whole message is 7 bytes.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
            size += pb::CodedOutputStream.ComputeFloatSize(2, coefficient_);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            BonusCoefficient other = obj as BonusCoefficient;
            if (other == null) return false;
            if (type_ != other.type_) return false;
            // The float comparison uses !=, so a NaN coefficient makes this return false even when
            // obj is this same instance.
            if (coefficient_ != other.coefficient_) return false;
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("type", true, type_, writer);
            PrintField("coefficient", true, coefficient_, writer);
        }
    }
}
