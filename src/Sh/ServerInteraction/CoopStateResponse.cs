/*
 * Holds a read-only co-op state reply with two optional nested messages: a CoopState in field 1
 * and an EtherModifierView in field 2. Values arrive either through the public constructor or by
 * parsing a stream, which Create does; nothing changes them after construction. WriteTo and
 * CalcSerializedSize both skip null fields, so a message with neither field set serializes to zero
 * bytes. The message travels inside a BaseResponse as extension 1000, through the Cmd handle that
 * CoopResponses fills in.
 */
namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopStateResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopStateResponse>
    {
        #region Constructors
        /// <summary>
        /// Shared instance with both fields null. The extension handle in CoopResponses parses
        /// field 1000 against it, and HasEtherModifier is false on it.
        /// </summary>
        private static readonly CoopStateResponse defaultInstance = new CoopStateResponse((global::Sh.ServerInteraction.CoopState)null, (global::Sh.ServerInteraction.EtherModifierView)null);
        private CoopStateResponse() {
        }
        public CoopStateResponse(global::Sh.ServerInteraction.CoopState _state, global::Sh.ServerInteraction.EtherModifierView _etherModifier)
        {
            state_ = _state;
            etherModifier_ = _etherModifier;
        }
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears. If a field tag repeats,
        /// the later value overwrites the earlier one, so the last occurrence wins. Tags not
        /// handled here go to ParseUnknownField.
        /// </summary>
        public CoopStateResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
            uint tag;
            while (input.ReadTag(out tag)) {
            switch(tag) {
                // Tag 0 is never valid on the wire, so it is rejected.
                case 0: {
                    throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                    // An end-group tag closes this message when it is nested as a group, so
                    // parsing stops here.
                    if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                        input.CheckLastTagZero();
                        return;
                    }
                    ParseUnknownField(input, extensionRegistry, tag);
                    break;
                }
                // Tag 10 is field 1 with wire type 2 (1 << 3 | 2 = 10), a length-prefixed nested
                // message.
                case 10: {
                    state_ = input.ReadMessage(global::Sh.ServerInteraction.CoopState.DefaultInstance, extensionRegistry);
                    break;
                }
                // Tag 18 is field 2 with wire type 2 (2 << 3 | 2 = 18).
                case 18: {
                    etherModifier_ = input.ReadMessage(global::Sh.ServerInteraction.EtherModifierView.DefaultInstance, extensionRegistry);
                    break;
                }
            }
            }
            input.CheckLastTagZero();
        }
        #endregion

        #region Static variables
        static CoopStateResponse () {
            // Reading CoopResponses.Descriptor forces that class's static constructor to run, so
            // Cmd is assigned before this type is used. The comparison's result is thrown away.
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        #endregion
        public const int CmdFieldNumber = 1000;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, CoopStateResponse> Cmd;


        #region Lite runtime methods
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
            return new CoopStateResponse(input, extensionRegistry);
        }

        /// <summary>
        /// A constant keeps equal messages hashing alike, but every instance falls into the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            CoopStateResponse other = obj as CoopStateResponse;
            if (other == null) return false;
            // A null field equals only another null field; otherwise the nested message's Equals
            // decides.
            if ((state_ == null && other.state_ != null) || (state_ != null && !state_.Equals(other.state_))) return false;
            if ((etherModifier_ == null && other.etherModifier_ != null) || (etherModifier_ != null && !etherModifier_.Equals(other.etherModifier_))) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("state", true, state_, writer);
            PrintField("etherModifier", etherModifier_ != null, etherModifier_, writer);
        }
        #endregion

        #region Methods
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output)  {
            CalcSerializedSize();
            if (state_ != null) {
                output.WriteMessage(1, state_);
            }
            if (etherModifier_ != null) {
                output.WriteMessage(2, etherModifier_);
            }
        }
        #endregion

        #region Sizes
        public override int SerializedSize {
            get {
                return CalcSerializedSize();
            }
        }

        /// <summary>
        /// Each field that is set adds its tag, length prefix and body size, and a null field adds
        /// nothing. An empty message is therefore 0 bytes. The value is recomputed on every call.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (state_ != null) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, state_);
            }
            if (etherModifier_ != null) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, etherModifier_);
            }
            return size;
        }
        #endregion

        #region Fields
        private readonly global::Sh.ServerInteraction.CoopState state_;

        private readonly global::Sh.ServerInteraction.EtherModifierView etherModifier_;

        #endregion

        #region Properties
        public static CoopStateResponse DefaultInstance {
            get { return defaultInstance; }
        }

        public override CoopStateResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// No HasState property exists, so callers must check State for null themselves.
        /// </summary>
        public global::Sh.ServerInteraction.CoopState State {
            get { return state_; }
        }
        public bool HasEtherModifier {
            get { return etherModifier_ != null; }
        }
        public global::Sh.ServerInteraction.EtherModifierView EtherModifier {
            get { return etherModifier_; }
        }

        #endregion
    }
}
