/*
 * Defines three immutable protocol-buffer request messages that travel as extensions of
 * BaseRequest under command numbers 408, 409 and 410. Each one is built either from constructor
 * arguments or by a stream-reading constructor that loops over tags, stores the fields it knows
 * and passes the rest to ParseUnknownField. Serialization writes fields in field-number order,
 * using the same numbers and wire types the parser matches on, and CalcSerializedSize gives the
 * byte count for those same fields. Each static constructor reads BattleRequests.Descriptor so
 * that class is initialized before a message of that kind is used.
 */
namespace Sh { namespace ServerInteraction {
    /// <summary>
    /// Asks for the battle statistics of one replay and carries only the replay id, as varint field
    /// 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GetBattleStatisticFromReplay : Google.ProtocolBuffers.GeneratedMessageLite<GetBattleStatisticFromReplay> {
        /// <summary>
        /// Shared message with replayId 0, returned by DefaultInstance and DefaultInstanceForType;
        /// instances are immutable, so one shared object is enough.
        /// </summary>
        private static readonly GetBattleStatisticFromReplay defaultInstance = new GetBattleStatisticFromReplay(0L);

        /// <summary>
        /// Extension field number of this request inside BaseRequest; it has to match the number
        /// used when Cmd is built.
        /// </summary>
        public const int CmdFieldNumber = 408;
        /// <summary>
        /// Not assigned in this class, so it reads null until other code stores the extension in
        /// it.
        /// </summary>
        public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetBattleStatisticFromReplay> Cmd;

        private readonly long replayId_;

        private GetBattleStatisticFromReplay() {}

        /// <summary>
        /// No setters exist, so a message for a different replay needs a new instance.
        /// </summary>
        public GetBattleStatisticFromReplay(long _replayId) {
            replayId_ = _replayId;
        }

        /// <summary>
        /// Each tag packs field number and wire type as (number &lt;&lt; 3) | type, so tag 8 is
        /// field 1 as a varint. If field 1 is absent, replayId_ stays 0; if it appears twice, the
        /// last value wins.
        /// </summary>
        public GetBattleStatisticFromReplay(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    // Tag 0 never encodes a real field, so it is rejected instead of being
                    // skipped.
                    case 0: {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // An end-group tag (wire type 4) means this message was read as a nested
                        // group and its data ends at this point.
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        // Any other field number or wire type, including field 1 sent with a
                        // non-varint wire type, goes to the inherited ParseUnknownField and does
                        // not raise an error here.
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        // Example: the bytes 08 AC 02 give tag 8 and the varint 300, so replayId_
                        // becomes 300; a negative id is encoded as ten varint bytes.
                        input.ReadInt64(out replayId_);
                        break;
                    }
                }
            }
            

            input.CheckLastTagZero();
        }
        /// <summary>
        /// The value of Descriptor is not used; reading it forces BattleRequests' type
        /// initialization to run before this class's static members are used.
        /// </summary>
        static GetBattleStatisticFromReplay() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
        /// <summary>
        /// Lets code that only holds a prototype, such as the default instance, parse a fresh
        /// message; it defers to the stream constructor.
        /// </summary>
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new GetBattleStatisticFromReplay(input, extensionRegistry); }
        public static GetBattleStatisticFromReplay DefaultInstance {
            get {
                return defaultInstance;
            }
        }

        public override GetBattleStatisticFromReplay DefaultInstanceForType {
            get {
                return DefaultInstance;
            }
        }
        
        public long ReplayId {
            get {
                return replayId_;
            }
        }

        /// <summary>
        /// Field 1 is written even when replayId_ is 0, so the default message still produces
        /// bytes.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt64(1, replayId_);
        }
        
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        
        /// <summary>
        /// Size is the tag byte plus the varint: id 300 gives 1 + 2 = 3 bytes, and id -1 gives 1 +
        /// 10 = 11 bytes. The size is recomputed on every call.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, replayId_);
            return size;
        }
        /// <summary>
        /// A constant hash stays consistent with Equals for any field values, because equal
        /// messages must hash alike.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Equal only to another GetBattleStatisticFromReplay with the same replayId; null or any
        /// other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.GetBattleStatisticFromReplay other = obj as global::Sh.ServerInteraction.GetBattleStatisticFromReplay;
            if (other == null) {
                return false;
            }
            if (replayId_ != other.replayId_) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("replayId", true, replayId_, writer);
        }
    }
    
    /// <summary>
    /// Same layout as the statistics request: one replayId in varint field 1, parsed, sized,
    /// printed and compared the same way, but registered under command number 409.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GetInitialStateFromReplayRequest : Google.ProtocolBuffers.GeneratedMessageLite<GetInitialStateFromReplayRequest> {
        private static readonly GetInitialStateFromReplayRequest defaultInstance = new GetInitialStateFromReplayRequest(0L);

        /// <summary>
        /// This number and the type are the only differences from the statistics request. Both send
        /// a replay id as field 1 and give identical payload bytes, so only the extension number in
        /// BaseRequest tells them apart.
        /// </summary>
        public const int CmdFieldNumber = 409;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetInitialStateFromReplayRequest> Cmd;

        private readonly long replayId_;

        private GetInitialStateFromReplayRequest() {}

        public GetInitialStateFromReplayRequest(long _replayId) {
            replayId_ = _replayId;
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint. Tag 0 throws, an end-group tag stops reading, and every
        /// other tag goes to ParseUnknownField.
        /// </summary>
        public GetInitialStateFromReplayRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    case 0: {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        input.ReadInt64(out replayId_);
                        break;
                    }
                }
            }
            

            input.CheckLastTagZero();
        }
        static GetInitialStateFromReplayRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new GetInitialStateFromReplayRequest(input, extensionRegistry); }
        public static GetInitialStateFromReplayRequest DefaultInstance {
            get {
                return defaultInstance;
            }
        }

        public override GetInitialStateFromReplayRequest DefaultInstanceForType {
            get {
                return DefaultInstance;
            }
        }
        
        public long ReplayId {
            get {
                return replayId_;
            }
        }

        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            // The size result is discarded here; only the single unconditional write of field 1
            // reaches the output.
            CalcSerializedSize();
            output.WriteInt64(1, replayId_);
        }
        
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        
        /// <summary>
        /// Example: replayId 70000 needs a 3-byte varint, so the total is 1 + 3 = 4 bytes.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, replayId_);
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.GetInitialStateFromReplayRequest other = obj as global::Sh.ServerInteraction.GetInitialStateFromReplayRequest;
            if (other == null) {
                return false;
            }
            if (replayId_ != other.replayId_) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("replayId", true, replayId_, writer);
        }
    }
    
    /// <summary>
    /// Sends a replay id together with the battle result reported by the client, the result nested
    /// as a length-prefixed message in field 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ValidateBattleResultRequest : Google.ProtocolBuffers.GeneratedMessageLite<ValidateBattleResultRequest> {
        /// <summary>
        /// The default has id 0 and no client result; a null result leaves field 2 out of both the
        /// size and the output.
        /// </summary>
        private static readonly ValidateBattleResultRequest defaultInstance = new ValidateBattleResultRequest(0L, null);

        public const int CmdFieldNumber = 410;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ValidateBattleResultRequest> Cmd;

        private readonly long replayId_;
        /// <summary>
        /// Can be null, both from the default instance and when the stream has no field 2. WriteTo,
        /// CalcSerializedSize and Equals each check for null before they use it.
        /// </summary>
        private readonly global::Sh.ServerInteraction.ClientBattleResult clientResult_;

        private ValidateBattleResultRequest() {}

        public ValidateBattleResultRequest(long _replayId, global::Sh.ServerInteraction.ClientBattleResult _clientResult) {
            replayId_ = _replayId;
            clientResult_ = _clientResult;
        }

        public ValidateBattleResultRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    case 0: {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        input.ReadInt64(out replayId_);
                        break;
                    }
                    // Tag 18 is field 2 with wire type 2, an embedded length-prefixed message. It
                    // is parsed through ClientBattleResult's default instance with the same
                    // extension registry, and a second field 2 replaces the first.
                    case 18: {
                        clientResult_ = input.ReadMessage(global::Sh.ServerInteraction.ClientBattleResult.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            

            input.CheckLastTagZero();
        }
        static ValidateBattleResultRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new ValidateBattleResultRequest(input, extensionRegistry); }
        public static ValidateBattleResultRequest DefaultInstance {
            get {
                return defaultInstance;
            }
        }

        public override ValidateBattleResultRequest DefaultInstanceForType {
            get {
                return DefaultInstance;
            }
        }
        
        public long ReplayId {
            get {
                return replayId_;
            }
        }
        
        public global::Sh.ServerInteraction.ClientBattleResult ClientResult {
            get {
                return clientResult_;
            }
        }

        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt64(1, replayId_);
            // If the result is null, field 2 is omitted, and a reader of these bytes then leaves
            // clientResult_ null.
            if (clientResult_ != null) {
                output.WriteMessage(2, clientResult_);
            }
        }
        
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        
        private int CalcSerializedSize() {
            int size = 0;
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, replayId_);
            if (clientResult_ != null) {
                // An embedded message costs its tag, its length varint and its body: a 5-byte
                // result takes 1 + 1 + 5 = 7 bytes, added to the replayId bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, clientResult_);
            }
            return size;
        }
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.ValidateBattleResultRequest other = obj as global::Sh.ServerInteraction.ValidateBattleResultRequest;
            if (other == null) {
                return false;
            }
            if (replayId_ != other.replayId_) return false;
            // Two null results count as equal, and a null result here against a non-null one is
            // unequal; otherwise ClientBattleResult.Equals decides.
            if ((clientResult_ == null && other.clientResult_ != null) || (clientResult_ != null && !clientResult_.Equals(other.clientResult_))) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("replayId", true, replayId_, writer);
            PrintField("clientResult", true, clientResult_, writer);
        }
    }
    
}}
