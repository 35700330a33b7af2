/*
 * Holds three int periods and an optional int level in an immutable protocol-buffer lite message.
 * The periods are varint fields 1 to 3: always written, and 0 when absent from the stream. The
 * level, field 4, has an explicit presence flag. The value constructor sets the flag only for a
 * non-null int?, and the streaming constructor sets it from ReadInt32's result when tag 32
 * appears. WriteTo, CalcSerializedSize, Equals and PrintTo all consult that flag.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ShopButtonAnimalIcon : pb::GeneratedMessageLite<ShopButtonAnimalIcon> {
        static readonly ShopButtonAnimalIcon defaultInstance;

        readonly int fullDisplayPeriod_;
        readonly int showIconPeriod_;
        readonly int doNotShowIconPeriod_;
        /// <summary>
        /// Presence flag for field 4. When it is false, showAnimalOnButtonLevel_ stays 0 and is
        /// neither written nor compared.
        /// </summary>
        readonly bool hasShowAnimalOnButtonLevel;
        readonly int showAnimalOnButtonLevel_;

        private ShopButtonAnimalIcon() {}

        /// <summary>
        /// Passing null for the level leaves the flag false. Passing 0 sets the flag, so 0 is then
        /// written as a real value.
        /// </summary>
        public ShopButtonAnimalIcon(int _fullDisplayPeriod, int _showIconPeriod, int _doNotShowIconPeriod, int? _showAnimalOnButtonLevel) {
            fullDisplayPeriod_ = _fullDisplayPeriod;
            showIconPeriod_ = _showIconPeriod;
            doNotShowIconPeriod_ = _doNotShowIconPeriod;
            if (_showAnimalOnButtonLevel != null) {
                showAnimalOnButtonLevel_ = _showAnimalOnButtonLevel.Value;
                hasShowAnimalOnButtonLevel = true;
            }
        }
        /// <summary>
        /// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints (field*8+0). A repeated tag
        /// overwrites the earlier value.
        /// </summary>
        public ShopButtonAnimalIcon(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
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
                        input.ReadInt32(out fullDisplayPeriod_);
                        break;
                    }
                    case 16: {
                        input.ReadInt32(out showIconPeriod_);
                        break;
                    }
                    case 24: {
                        input.ReadInt32(out doNotShowIconPeriod_);
                        break;
                    }
                    case 32: {
                        // The flag takes the bool that ReadInt32 returns, so presence follows the
                        // read of this field.
                        hasShowAnimalOnButtonLevel = input.ReadInt32(out showAnimalOnButtonLevel_);
                        break;
                    }
                }
            }

            input.CheckLastTagZero();
        }

        static ShopButtonAnimalIcon() {
            // Passing null leaves the presence flag false. So the default instance reports no
            // level, like a parsed message without field 4.
            defaultInstance = new ShopButtonAnimalIcon(0, 0, 0, null);
            object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ShopButtonAnimalIcon(input, extensionRegistry); }

        public static ShopButtonAnimalIcon DefaultInstance {
          get { return defaultInstance; }
        }

        public override ShopButtonAnimalIcon DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int FullDisplayPeriod {
          get { return fullDisplayPeriod_; }
        }

        public int ShowIconPeriod {
          get { return showIconPeriod_; }
        }

        public int DoNotShowIconPeriod {
          get { return doNotShowIconPeriod_; }
        }

        public bool HasShowAnimalOnButtonLevel {
            get { return hasShowAnimalOnButtonLevel; }
        }
        /// <summary>
        /// Returns 0 when the flag is false. Check HasShowAnimalOnButtonLevel first to tell an
        /// absent level from a stored 0.
        /// </summary>
        public int ShowAnimalOnButtonLevel {
          get { return showAnimalOnButtonLevel_; }
        }

        /// <summary>
        /// Fields 1 to 3 are emitted even at 0, and field 4 only when the flag is set. This matches
        /// what CalcSerializedSize counts.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, fullDisplayPeriod_);
          output.WriteInt32(2, showIconPeriod_);
          output.WriteInt32(3, doNotShowIconPeriod_);
          if (hasShowAnimalOnButtonLevel) {
            output.WriteInt32(4, showAnimalOnButtonLevel_);
          }
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Example: periods 10, 5 and 5 with level 3 cost 2 bytes each, 8 in total. Without the
        /// level the message is 6 bytes. A negative period adds 9 bytes to its own field.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, fullDisplayPeriod_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, showIconPeriod_);
            size += pb::CodedOutputStream.ComputeInt32Size(3, doNotShowIconPeriod_);
            if (hasShowAnimalOnButtonLevel) {
              size += pb::CodedOutputStream.ComputeInt32Size(4, showAnimalOnButtonLevel_);
            }
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            ShopButtonAnimalIcon other = obj as ShopButtonAnimalIcon;
            if (other == null) return false;
            if (fullDisplayPeriod_ != other.fullDisplayPeriod_) return false;
            if (showIconPeriod_ != other.showIconPeriod_) return false;
            if (doNotShowIconPeriod_ != other.doNotShowIconPeriod_) return false;
            // Two instances that both lack a level are equal whatever level value is stored. If
            // both have a level, the values must match.
            if (hasShowAnimalOnButtonLevel != other.hasShowAnimalOnButtonLevel ||
                (hasShowAnimalOnButtonLevel && !showAnimalOnButtonLevel_.Equals(other.showAnimalOnButtonLevel_))) return false;
            return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            PrintField("fullDisplayPeriod", true, fullDisplayPeriod_, writer);
            PrintField("showIconPeriod", true, showIconPeriod_, writer);
            PrintField("doNotShowIconPeriod", true, doNotShowIconPeriod_, writer);
            // Unlike the other calls, presence here follows the flag, so an absent level is
            // reported as not present.
            PrintField("showAnimalOnButtonLevel", hasShowAnimalOnButtonLevel, showAnimalOnButtonLevel_, writer);
        }
    }
}
