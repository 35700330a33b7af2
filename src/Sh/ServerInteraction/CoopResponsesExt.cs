/*
 * Defines six immutable, lite protocol-buffer response messages for co-op features. Each one can
 * be carried inside a BaseResponse as an extension under its own field number, 1001 to 1006. A
 * message is built either from plain values through its public constructor or by decoding a coded
 * input stream, where a tag loop fills the readonly fields. Encoding goes through WriteTo, which
 * emits fields in ascending field-number order. SerializedSize recomputes the byte count on every
 * read. Each class's static constructor builds a default instance and touches
 * CoopResponses.Descriptor, so that type's static initialization runs before the message type is
 * used.
 */
namespace Sh.ServerInteraction {
    /// <summary>
    /// Pairs one FriendInvite with an add-or-remove action. Instances have no setters, so a changed
    /// value means constructing a new object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopFriendsInvitationChangeResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopFriendsInvitationChangeResponse> {
        /// <summary>
        /// Built by the static constructor with no invite and the ADD action, so it encodes as just
        /// the action field.
        /// </summary>
        private static readonly CoopFriendsInvitationChangeResponse defaultInstance;
        /// <summary>
        /// Extension field number used with Cmd to carry this message inside a BaseResponse; each
        /// class in this file uses a different number.
        /// </summary>
        public const int CmdFieldNumber = 1001;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopFriendsInvitationChangeResponse> Cmd;
        /// <summary>
        /// Null stands for an absent invite: WriteTo and CalcSerializedSize both skip field 1 when
        /// it is null, and Equals treats two nulls as equal.
        /// </summary>
        private readonly Sh.ServerInteraction.FriendInvite invite_;
        /// <summary>
        /// The initializer runs before either constructor body, so a stream with no tag 16 leaves
        /// the action at ADD rather than at the enum's numeric zero.
        /// </summary>
        private readonly CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType type_ = CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.ADD;
        private CoopFriendsInvitationChangeResponse() { }
        public CoopFriendsInvitationChangeResponse(Sh.ServerInteraction.FriendInvite _invite, CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType _type) {
            invite_ = _invite;
            type_ = _type;
        }
        /// <summary>
        /// Reads tags until ReadTag reports the end of input. A tag packs the field number and wire
        /// type as number times eight plus type, so 10 is field 1 length-delimited and 16 is field
        /// 2 varint.
        /// </summary>
        public CoopFriendsInvitationChangeResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    // Field number zero is never valid in the protobuf wire format, so a zero tag
                    // aborts decoding with an exception.
                    case 0: {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    // Any tag not handled by a case lands here. An end-group tag ends this message
                    // early, while any other tag is handed to ParseUnknownField and the loop moves
                    // on to the next tag.
                    default: {
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    // The sub-message is decoded against FriendInvite's default instance. A
                    // repeated tag 10 replaces the earlier value through plain assignment.
                    case 10: {
                        invite_ = input.ReadMessage<Sh.ServerInteraction.FriendInvite>(Sh.ServerInteraction.FriendInvite.DefaultInstance, extensionRegistry);
                        break;
                    }
                    // The value is read straight into type_ by reference, which the language
                    // allows for a readonly field only inside a constructor.
                    case 16: {
                        input.ReadEnum<CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType>(ref type_);
                        break;
                    }
                }
            }
            // Both the normal end of input and the end-group return run this check before
            // construction finishes.
            input.CheckLastTagZero();
        }
        /// <summary>
        /// The default instance is created before anything reads DefaultInstance, since the static
        /// constructor runs on first use of the type.
        /// </summary>
        static CoopFriendsInvitationChangeResponse() {
            defaultInstance = new CoopFriendsInvitationChangeResponse(null, CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.ADD);
            // The comparison result is discarded; reading the Descriptor member only forces
            // CoopResponses' static initialization.
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopFriendsInvitationChangeResponse(input, extensionRegistry);
        }
        public static CoopFriendsInvitationChangeResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopFriendsInvitationChangeResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        public Sh.ServerInteraction.FriendInvite Invite {
            get { return invite_; }
        }
        public CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType Type {
            get { return type_; }
        }
        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class Types {
            /// <summary>
            /// Neither member has the value 0, so default(InviteFriendActionType) is not a named
            /// member; the field initializer picks ADD to avoid that.
            /// </summary>
            public enum InviteFriendActionType : int {
                ADD = 1,
                REMOVE = 2,
            }
        
        }
        #endregion
        /// <summary>
        /// Emits field 1 only when an invite is present, then always emits field 2. This matches
        /// the order and conditions CalcSerializedSize counts.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (invite_ != null) {
                output.WriteMessage(1, invite_);
            }
            // The action is written even when it equals ADD, so the default instance still
            // produces two bytes: tag 16 and the varint 1.
            output.WriteEnum(2, (int) Type, Type);
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Worked case: no invite and action REMOVE gives 1 tag byte plus 1 value byte, so 2.
        /// Adding an invite whose body is 5 bytes adds 1 tag, 1 length and 5 body bytes, so 9 in
        /// all.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (invite_ != null) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, Invite);
            }
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(2, (int) Type);
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Fields are compared in declaration order; a null invite matches only another null
        /// invite, and a non-null one delegates to FriendInvite.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            CoopFriendsInvitationChangeResponse other = obj as CoopFriendsInvitationChangeResponse;
            if (other == null) {
                return false;
            }
            if (invite_ == null) {
                if (other.invite_ != null) return false;
            } else if (!invite_.Equals(other.invite_)) return false;
            if (Type != other.Type) return false;
            return true;
        }
        
        /// <summary>
        /// Appends both fields under their wire names, in field-number order, to the caller's
        /// StringBuilder.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("invite", true, invite_, writer);
            PrintField("type", true, type_, writer);
        }
    }
    
    /// <summary>
    /// Wraps a single optional InviteToFriend message, decoded from field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopFriendInviteChangeResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopFriendInviteChangeResponse> {
        private static readonly CoopFriendInviteChangeResponse defaultInstance;
        /// <summary>
        /// Extension number for this message inside BaseResponse, next in sequence after the
        /// invitation-change response.
        /// </summary>
        public const int CmdFieldNumber = 1002;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopFriendInviteChangeResponse> Cmd;
        /// <summary>
        /// Null means the field is absent; in that case the message serializes to zero bytes.
        /// </summary>
        private readonly Sh.ServerInteraction.InviteToFriend inviteToFriend_;
        private CoopFriendInviteChangeResponse() { }
        public CoopFriendInviteChangeResponse(Sh.ServerInteraction.InviteToFriend _inviteToFriend) {
            inviteToFriend_ = _inviteToFriend;
        }
        /// <summary>
        /// Tag 10, field 1 length-delimited, is the only tag this loop decodes. Every other nonzero
        /// tag is handled by the default branch.
        /// </summary>
        public CoopFriendInviteChangeResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    case 10: {
                        inviteToFriend_ = input.ReadMessage<Sh.ServerInteraction.InviteToFriend>(Sh.ServerInteraction.InviteToFriend.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            input.CheckLastTagZero();
        }
        /// <summary>
        /// The default instance has no InviteToFriend, so its SerializedSize is 0 and Equals
        /// matches any other instance whose field is null.
        /// </summary>
        static CoopFriendInviteChangeResponse() {
            defaultInstance = new CoopFriendInviteChangeResponse(null);
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopFriendInviteChangeResponse(input, extensionRegistry);
        }
        public static CoopFriendInviteChangeResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopFriendInviteChangeResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        public Sh.ServerInteraction.InviteToFriend InviteToFriend {
            get { return inviteToFriend_; }
        }
        /// <summary>
        /// With a null field nothing is written, which is the encoding of an empty message.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (inviteToFriend_ != null) {
                output.WriteMessage(1, inviteToFriend_);
            }
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// The message size is whatever ComputeMessageSize returns for field 1. For example, a
        /// 3-byte sub-message costs 1 tag byte, 1 length byte and 3 body bytes, so 5.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (inviteToFriend_ != null) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, InviteToFriend);
            }
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Null-to-null counts as equal; otherwise equality rests entirely on
        /// InviteToFriend.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            CoopFriendInviteChangeResponse other = obj as CoopFriendInviteChangeResponse;
            if (other == null) {
                return false;
            }
            if (inviteToFriend_ == null) {
                if (other.inviteToFriend_ != null) return false;
            } else if (!inviteToFriend_.Equals(other.inviteToFriend_)) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("inviteToFriend", true, inviteToFriend_, writer);
        }
    }
    
    /// <summary>
    /// Carries a list of FriendInvite entries in repeated field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopInvitationsFromFriendsResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopInvitationsFromFriendsResponse> {
        private static readonly CoopInvitationsFromFriendsResponse defaultInstance;
        public const int CmdFieldNumber = 1003;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopInvitationsFromFriendsResponse> Cmd;
        /// <summary>
        /// Exposed as a read-only collection; both constructors end by storing a collection here
        /// rather than null when they run to completion.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.FriendInvite> invitationsFromFriends_;
        /// <summary>
        /// ReadOnlyCollection wraps the caller's list without copying it, so later changes the
        /// caller makes to that list show through this message. Null becomes the collection from
        /// ReadOnlyCollectionsCache.Get.
        /// </summary>
        public CoopInvitationsFromFriendsResponse(System.Collections.Generic.IList<Sh.ServerInteraction.FriendInvite> _invitationsFromFriends) {
            invitationsFromFriends_ = _invitationsFromFriends == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.FriendInvite>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.FriendInvite>(_invitationsFromFriends);
        }
        public CoopInvitationsFromFriendsResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    // ReadMessageArray receives the current tag and returns the collection that is
                    // stored. Each element is decoded against FriendInvite's default instance.
                    case 10: {
                        invitationsFromFriends_ = input.ReadMessageArray<Sh.ServerInteraction.FriendInvite>(tag, Sh.ServerInteraction.FriendInvite.DefaultInstance, extensionRegistry);
    
                        break;
                    }
                }
            }
            // Covers a stream that never held tag 10. After this step the Count-based properties
            // and loops can read the field without a null check.
            if (invitationsFromFriends_ == null) {
                invitationsFromFriends_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.FriendInvite>();
            }
            input.CheckLastTagZero();
        }
        static CoopInvitationsFromFriendsResponse() {
            defaultInstance = new CoopInvitationsFromFriendsResponse(null);
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopInvitationsFromFriendsResponse(input, extensionRegistry);
        }
        public static CoopInvitationsFromFriendsResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopInvitationsFromFriendsResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        /// <summary>
        /// Only tests Count, so it relies on the constructor having replaced a null list.
        /// </summary>
        public bool InvitationsFromFriendsNullOrEmpty {
            get { return invitationsFromFriends_.Count == 0; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.FriendInvite> InvitationsFromFriendsList {
            get { return invitationsFromFriends_; }
        }
        /// <summary>
        /// An empty list writes nothing, matching the zero that CalcSerializedSize adds for it.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (invitationsFromFriends_ != null && invitationsFromFriends_.Count > 0) {
                output.WriteMessageArray(1, invitationsFromFriends_);
            }
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Each element carries its own tag and length prefix. For example, two invites of 5 and 10
        /// bytes give (1+1+5) + (1+1+10) = 19.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (invitationsFromFriends_ != null) {
                foreach (Sh.ServerInteraction.FriendInvite element in invitationsFromFriends_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
                }
            }
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        public override bool Equals(object obj) {
            CoopInvitationsFromFriendsResponse other = obj as CoopInvitationsFromFriendsResponse;
            if (other == null) {
                return false;
            }
            // Lists differ when they are not the same reference and either one is null or their
            // counts differ; two null lists pass this check and skip the loop.
            if (invitationsFromFriends_ != other.invitationsFromFriends_
                && (invitationsFromFriends_ == null || other.invitationsFromFriends_ == null || invitationsFromFriends_.Count != other.invitationsFromFriends_.Count)) {
                return false;
            }
            // Elements are compared pairwise by position, so equal contents in a different order
            // count as unequal.
            for (int i = 0; invitationsFromFriends_ != null && i < invitationsFromFriends_.Count; i++) {
                if (!invitationsFromFriends_[i].Equals(other.invitationsFromFriends_[i])) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Uses the PrintField overload that takes the whole collection, with no extra flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("invitationsFromFriends", invitationsFromFriends_, writer);
        }
    }
    
    /// <summary>
    /// Holds just a CoopInviteOperationStatus, encoded as the varint in field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopInviteOperationResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopInviteOperationResponse> {
        private static readonly CoopInviteOperationResponse defaultInstance;
        public const int CmdFieldNumber = 1004;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopInviteOperationResponse> Cmd;
        /// <summary>
        /// The initializer value is what remains if a decoded stream never contains tag 8.
        /// </summary>
        private readonly CoopInviteOperationStatus status_ = CoopInviteOperationStatus.SUCCESS;
        private CoopInviteOperationResponse() { }
        public CoopInviteOperationResponse(CoopInviteOperationStatus _status) {
            status_ = _status;
        }
        public CoopInviteOperationResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    // Tag 8 is field 1 with varint wire type, the encoding used for enum values.
                    case 8: {
                        input.ReadEnum<CoopInviteOperationStatus>(ref status_);
                        break;
                    }
                }
            }
            input.CheckLastTagZero();
        }
        static CoopInviteOperationResponse() {
            // The default instance carries SUCCESS, the same value the field initializer sets.
            defaultInstance = new CoopInviteOperationResponse(CoopInviteOperationStatus.SUCCESS);
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopInviteOperationResponse(input, extensionRegistry);
        }
        public static CoopInviteOperationResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopInviteOperationResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        public CoopInviteOperationStatus Status {
            get { return status_; }
        }
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            // Status is written even when it equals the default, so every encoding of this message
            // contains field 1.
            output.WriteEnum(1, (int) Status, Status);
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
            int size = 0;
            // One tag byte plus the varint size of the status's integer value.
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Status);
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        public override bool Equals(object obj) {
            CoopInviteOperationResponse other = obj as CoopInviteOperationResponse;
            if (other == null) {
                return false;
            }
            // Equality depends only on Status, since this class has no other field.
            if (Status != other.Status) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("status", true, status_, writer);
        }
    }
    
    /// <summary>
    /// Wraps one optional CoopPointEntry sub-message in field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopPointStateResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopPointStateResponse> {
        private static readonly CoopPointStateResponse defaultInstance;
        public const int CmdFieldNumber = 1005;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopPointStateResponse> Cmd;
        /// <summary>
        /// Null is treated as absent by WriteTo, CalcSerializedSize and Equals.
        /// </summary>
        private readonly Sh.ServerInteraction.CoopPointEntry pointEntry_;
        private CoopPointStateResponse() { }
        public CoopPointStateResponse(Sh.ServerInteraction.CoopPointEntry _pointEntry) {
            pointEntry_ = _pointEntry;
        }
        public CoopPointStateResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    // Decodes the entry against CoopPointEntry's default instance; a second tag 10
                    // overwrites the first.
                    case 10: {
                        pointEntry_ = input.ReadMessage<Sh.ServerInteraction.CoopPointEntry>(Sh.ServerInteraction.CoopPointEntry.DefaultInstance, extensionRegistry);
                        break;
                    }
                }
            }
            input.CheckLastTagZero();
        }
        static CoopPointStateResponse() {
            defaultInstance = new CoopPointStateResponse(null);
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopPointStateResponse(input, extensionRegistry);
        }
        public static CoopPointStateResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopPointStateResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        public Sh.ServerInteraction.CoopPointEntry PointEntry {
            get { return pointEntry_; }
        }
        /// <summary>
        /// With no entry the output is empty; otherwise one length-delimited field 1 is written.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (pointEntry_ != null) {
                output.WriteMessage(1, pointEntry_);
            }
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
            int size = 0;
            if (pointEntry_ != null) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, PointEntry);
            }
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Two instances with null entries are equal; otherwise the comparison is
        /// CoopPointEntry.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            CoopPointStateResponse other = obj as CoopPointStateResponse;
            if (other == null) {
                return false;
            }
            if (pointEntry_ == null) {
                if (other.pointEntry_ != null) return false;
            } else if (!pointEntry_.Equals(other.pointEntry_)) return false;
            return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("pointEntry", true, pointEntry_, writer);
        }
    }
    
    /// <summary>
    /// Describes a battle point: a list of CoopEnemy in field 1, a list of BattleModifier in field
    /// 2, and an int power in field 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CoopBattlePointDetailsResponse : Google.ProtocolBuffers.GeneratedMessageLite<CoopBattlePointDetailsResponse> {
        private static readonly CoopBattlePointDetailsResponse defaultInstance;
        public const int CmdFieldNumber = 1006;
        public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, CoopBattlePointDetailsResponse> Cmd;
        /// <summary>
        /// Both lists are read-only views; the public constructor and the end of the decoding path
        /// replace null with the collection from ReadOnlyCollectionsCache.Get.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CoopEnemy> mobs_;
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.BattleModifier> battleModifiers_;
        private readonly int power_;
        /// <summary>
        /// Sets both lists from ReadOnlyCollectionsCache.Get and leaves power at 0.
        /// </summary>
        private CoopBattlePointDetailsResponse() {
            mobs_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CoopEnemy>();
            battleModifiers_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.BattleModifier>();
        }
        /// <summary>
        /// Like the other list-taking constructor, it wraps the given lists without copying them.
        /// </summary>
        public CoopBattlePointDetailsResponse(int _power, System.Collections.Generic.IList<Sh.ServerInteraction.CoopEnemy> _mobs, System.Collections.Generic.IList<Sh.Settings.BattleModifier> _battleModifiers) {
            mobs_ = _mobs == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CoopEnemy>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CoopEnemy>(_mobs);
            battleModifiers_ = _battleModifiers == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.BattleModifier>() : new System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.BattleModifier>(_battleModifiers);
            power_ = _power;
        }
        public CoopBattlePointDetailsResponse(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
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
                        } else {
                            if (ParseUnknownField(input, extensionRegistry, tag)) {
                                continue;
                            }
                        }
                        break;
                    }
                    // Repeated CoopEnemy elements arrive under tag 10, field 1 length-delimited;
                    // ReadMessageArray gets the tag and returns the collection.
                    case 10: {
                        mobs_ = input.ReadMessageArray<Sh.ServerInteraction.CoopEnemy>(tag, Sh.ServerInteraction.CoopEnemy.DefaultInstance, extensionRegistry);
                        break;
                    }
                    // Tag 18 is field 2 with wire type 2, holding the repeated BattleModifier
                    // entries.
                    case 18: {
                        battleModifiers_ = input.ReadMessageArray<Sh.Settings.BattleModifier>(tag, Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
    
                        break;
                    }
                    // Tag 24 is field 3 varint; the value goes straight into the readonly power_
                    // through an out parameter, which is allowed here because this is a
                    // constructor.
                    case 24: {
                        input.ReadInt32(out power_);
                        break;
                    }
                }
            }
            // Fills any list the stream never mentioned, so MobsNullOrEmpty and
            // BattleModifiersNullOrEmpty can test Count directly.
            if (mobs_ == null) {
                mobs_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.CoopEnemy>();
            }
            if (battleModifiers_ == null) {
                battleModifiers_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Sh.Settings.BattleModifier>();
            }
            input.CheckLastTagZero();
        }
        static CoopBattlePointDetailsResponse() {
            defaultInstance = new CoopBattlePointDetailsResponse(0, null, null);
            object.ReferenceEquals(global::Sh.ServerInteraction.CoopResponses.Descriptor, null);
        }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return new CoopBattlePointDetailsResponse(input, extensionRegistry);
        }
        public static CoopBattlePointDetailsResponse DefaultInstance {
            get { return defaultInstance; }
        }
        public override CoopBattlePointDetailsResponse DefaultInstanceForType {
            get { return DefaultInstance; }
        }
        /// <summary>
        /// True only when the list has no elements; null is not checked here.
        /// </summary>
        public bool MobsNullOrEmpty {
            get { return mobs_.Count == 0; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.ServerInteraction.CoopEnemy> MobsList {
            get { return mobs_; }
        }
        public bool BattleModifiersNullOrEmpty {
            get { return battleModifiers_.Count == 0; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<Sh.Settings.BattleModifier> BattleModifiersList {
            get { return battleModifiers_; }
        }
        public int Power {
            get { return power_; }
        }
        /// <summary>
        /// Field order on the wire is mobs, then modifiers, then power. Empty lists are skipped,
        /// but power is always written.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            if (mobs_ != null && mobs_.Count > 0) {
                output.WriteMessageArray(1, mobs_);
            }
            if (battleModifiers_ != null && battleModifiers_.Count > 0) {
                output.WriteMessageArray(2, battleModifiers_);
            }
            // Power is written even when it is zero, so even the default instance encodes to two
            // bytes.
            output.WriteInt32(3, Power);
            }
        
        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Worked cases: with empty lists and power 0 the size is 1 tag plus 1 value byte, so 2.
        /// Power -1 is sign-extended to a 10-byte varint, giving 11. Each list element adds its own
        /// tag, length and body.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            if (mobs_ != null) {
                foreach (Sh.ServerInteraction.CoopEnemy element in mobs_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
                }
            }
            if (battleModifiers_ != null) {
                foreach (Sh.Settings.BattleModifier element in battleModifiers_) {
                    size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
                }
            }
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Power);
            return size;
        }
        public override int GetHashCode() {
            int hash = 0;
            return hash;
        }
        /// <summary>
        /// Checks mobs, then modifiers, each by count and then position-by-position Equals, and
        /// finally power. The first difference returns false.
        /// </summary>
        public override bool Equals(object obj) {
            CoopBattlePointDetailsResponse other = obj as CoopBattlePointDetailsResponse;
            if (other == null) {
                return false;
            }
            if (mobs_ != other.mobs_
                && (mobs_ == null || other.mobs_ == null || mobs_.Count != other.mobs_.Count)) {
                return false;
            }
            for (int i = 0; mobs_ != null && i < mobs_.Count; i++) {
                if (!mobs_[i].Equals(other.mobs_[i])) return false;
            }
            if (battleModifiers_ != other.battleModifiers_
                && (battleModifiers_ == null || other.battleModifiers_ == null || battleModifiers_.Count != other.battleModifiers_.Count)) {
                return false;
            }
            for (int i = 0; battleModifiers_ != null && i < battleModifiers_.Count; i++) {
                if (!battleModifiers_[i].Equals(other.battleModifiers_[i])) return false;
            }
            if (Power != other.Power) return false;
            return true;
        }
        
        /// <summary>
        /// Prints both lists through the collection overload, then power through the flagged
        /// overload used for single fields.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("mobs", mobs_, writer);
            PrintField("battleModifiers", battleModifiers_, writer);
            PrintField("power", true, power_, writer);
        }
    }
    
}
