/*
 * Holds the single int setting MinLevelThroneRoomToshowPremium in an immutable protocol-buffer
 * lite message. The value comes either from the public constructor or from the streaming
 * constructor, which reads field 1 as a varint and skips other fields. If the field is absent, it
 * stays at the initializer's 3, matching the default instance built in the static constructor.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PremiumSettings : pb::GeneratedMessageLite<PremiumSettings> {
        static readonly PremiumSettings defaultInstance;
        /// <summary>
        /// The initializer runs before every constructor body. So the private constructor, and a
        /// parse that never sees tag 8, both leave 3 here.
        /// </summary>
        readonly int minLevelThroneRoomToshowPremium_ = 3;
        private PremiumSettings() {}

        public PremiumSettings(int _minLevelThroneRoomToshowPremium) {
            minLevelThroneRoomToshowPremium_ = _minLevelThroneRoomToshowPremium;
        }
        public PremiumSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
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
                    // Tag 8 is field 1 with the varint wire type. A repeated occurrence overwrites
                    // the earlier value.
                    case 8: {
                        input.ReadInt32(out minLevelThroneRoomToshowPremium_);
                        break;
                    }
                }
            }

            input.CheckLastTagZero();
        }

        static PremiumSettings() {
            defaultInstance = new PremiumSettings(3);
            // Reads the GlobalSettings descriptor only to run its static setup; the comparison
            // result is unused.
            object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new PremiumSettings(input, extensionRegistry); }

        public static PremiumSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override PremiumSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int MinLevelThroneRoomToshowPremium {
          get { return minLevelThroneRoomToshowPremium_; }
        }

        /// <summary>
        /// Field 1 is written even when it equals 3, so the default message still occupies 2 bytes
        /// on the wire.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, minLevelThroneRoomToshowPremium_);
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// The default of 3 encodes as 1 tag byte plus 1 varint byte, so 2 bytes. Values from 128
        /// to 16383 take 3 bytes, and any negative value takes 11.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, minLevelThroneRoomToshowPremium_);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            PremiumSettings other = obj as PremiumSettings;
            if (other == null) return false;
            if (minLevelThroneRoomToshowPremium_ != other.minLevelThroneRoomToshowPremium_) return false;
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("minLevelThroneRoomToshowPremium", true, minLevelThroneRoomToshowPremium_, writer);
        }
    }
}
