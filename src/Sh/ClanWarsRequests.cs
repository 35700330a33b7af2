/*
 * Builds the thirteen clan-war command extensions on BaseRequest and defines the first of those
 * requests, the one asking for clan war state changes. The ClanWarsRequests static constructor
 * creates each extension from its name, BaseRequest as the container, the message's default
 * instance and its command number, and stores it in that message's Cmd field.
 * RegisterAllExtensions adds all of them to a registry, so that BaseRequest data parsed with that
 * registry can recognize these fields. Each message's static constructor reads
 * ClanWarsRequests.Descriptor, so the first use of a message type runs this setup.
 */
namespace Sh { namespace ServerInteraction {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class ClanWarsRequests {
        /// <summary>
        /// Always null. Its only role is as a static field whose access forces the static
        /// constructor below to run.
        /// </summary>
        internal static readonly object Descriptor;
        /// <summary>
        /// Runs once, before the first access to any static member of this class, so every Cmd
        /// below is assigned together.
        /// </summary>
        static ClanWarsRequests() {
            Descriptor = null;
            // Arguments are the extension name, the container's default instance, the request's
            // default instance, field number 601 and the Message field type. Reading the request's
            // DefaultInstance starts that type's initializer; its own read of Descriptor during
            // this constructor on the same thread does not run this constructor again.
            global::Sh.ServerInteraction.GetClanWarStateChangesRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarStateChangesRequest>("Sh.ServerInteraction.GetClanWarStateChangesRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.GetClanWarStateChangesRequest.DefaultInstance, null, 601, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            // Each command number passed here must equal the matching type's CmdFieldNumber; the
            // numbers run from 601 to 614 without 602.
            global::Sh.ServerInteraction.MoveClanWarSquadRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.MoveClanWarSquadRequest>("Sh.ServerInteraction.MoveClanWarSquadRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.MoveClanWarSquadRequest.DefaultInstance, null, 603, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.PlaceClanWarSquadRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PlaceClanWarSquadRequest>("Sh.ServerInteraction.PlaceClanWarSquadRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.PlaceClanWarSquadRequest.DefaultInstance, null, 604, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest>("Sh.ServerInteraction.CompleteEditingClanWarMapRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.DefaultInstance, null, 605, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.LockClanWarMapRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.LockClanWarMapRequest>("Sh.ServerInteraction.LockClanWarMapRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.LockClanWarMapRequest.DefaultInstance, null, 606, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.RemoveClanWarSquadRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RemoveClanWarSquadRequest>("Sh.ServerInteraction.RemoveClanWarSquadRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.RemoveClanWarSquadRequest.DefaultInstance, null, 607, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.GiveOutClanWarRewardRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GiveOutClanWarRewardRequest>("Sh.ServerInteraction.GiveOutClanWarRewardRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.GiveOutClanWarRewardRequest.DefaultInstance, null, 608, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.ChangeClanWarPointMessageRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ChangeClanWarPointMessageRequest>("Sh.ServerInteraction.ChangeClanWarPointMessageRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.ChangeClanWarPointMessageRequest.DefaultInstance, null, 609, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.ClanWarTopRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClanWarTopRequest>("Sh.ServerInteraction.ClanWarTopRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.ClanWarTopRequest.DefaultInstance, null, 610, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest>("Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest.DefaultInstance, null, 611, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.GetClanWarResultRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarResultRequest>("Sh.ServerInteraction.GetClanWarResultRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.GetClanWarResultRequest.DefaultInstance, null, 612, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.GetClanWarStateRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarStateRequest>("Sh.ServerInteraction.GetClanWarStateRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.GetClanWarStateRequest.DefaultInstance, null, 613, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            global::Sh.ServerInteraction.ReplaceClanWarSquadRequest.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ReplaceClanWarSquadRequest>("Sh.ServerInteraction.ReplaceClanWarSquadRequest.cmd", global::Sh.ServerInteraction.BaseRequest.DefaultInstance, null, global::Sh.ServerInteraction.ReplaceClanWarSquadRequest.DefaultInstance, null, 614, Google.ProtocolBuffers.Descriptors.FieldType.Message);
        }
        /// <summary>
        /// Being a static method, a call to it first runs the static constructor, so every Cmd
        /// added here is already non-null. A registry needs these entries before parsing
        /// BaseRequest data if these commands are to come out as typed messages.
        /// </summary>
        public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
            registry.Add(global::Sh.ServerInteraction.GetClanWarStateChangesRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.MoveClanWarSquadRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.PlaceClanWarSquadRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.LockClanWarMapRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.RemoveClanWarSquadRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.GiveOutClanWarRewardRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.ChangeClanWarPointMessageRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.ClanWarTopRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.GetClanWarSquadUnitsInPointRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.GetClanWarResultRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.GetClanWarStateRequest.Cmd);
            registry.Add(global::Sh.ServerInteraction.ReplaceClanWarSquadRequest.Cmd);
        }
    }

    #region Messages
    /// <summary>
    /// Asks for changes to one clan war, carrying the clan war id as varint field 1 and a version
    /// number as varint field 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GetClanWarStateChangesRequest : Google.ProtocolBuffers.GeneratedMessageLite<GetClanWarStateChangesRequest> {
        /// <summary>
        /// The default has id 0 and version 0. Both fields are still written, because neither write
        /// is conditional.
        /// </summary>
        private static readonly GetClanWarStateChangesRequest defaultInstance = new GetClanWarStateChangesRequest(0L, 0);

        /// <summary>
        /// Matches the 601 passed when ClanWarsRequests creates Cmd; changing one without the other
        /// breaks the mapping.
        /// </summary>
        public const int CmdFieldNumber = 601;
        /// <summary>
        /// Reading this field first runs this type's static constructor, which triggers the
        /// ClanWarsRequests constructor that assigns it.
        /// </summary>
        public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GetClanWarStateChangesRequest> Cmd;

        private readonly long clanWarId_;
        private readonly int version_;

        private GetClanWarStateChangesRequest() {}

        public GetClanWarStateChangesRequest(long _clanWarId, int _version) {
            clanWarId_ = _clanWarId;
            version_ = _version;
        }

        /// <summary>
        /// Tag 8 is field 1 (clanWarId) and tag 16 is field 2 (version), both wire type 0. They can
        /// arrive in either order, a missing one stays 0, and a repeated one keeps its last value.
        /// </summary>
        public GetClanWarStateChangesRequest(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                switch(tag) {
                    // Tag 0 is rejected, because no valid field encodes to zero.
                    case 0: {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    default: {
                        // An end-group tag ends this message when it is nested as a group.
                        if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                            input.CheckLastTagZero();
                            return;
                        }
                        ParseUnknownField(input, extensionRegistry, tag);
                        break;
                    }
                    case 8: {
                        input.ReadInt64(out clanWarId_);
                        break;
                    }
                    case 16: {
                        // Example: the bytes 10 05 give tag 16 and the value 5, so version_
                        // becomes 5.
                        input.ReadInt32(out version_);
                        break;
                    }
                }
            }
            

            input.CheckLastTagZero();
        }
        /// <summary>
        /// Reads Descriptor only to force the ClanWarsRequests static constructor, which assigns
        /// Cmd for every clan-war request.
        /// </summary>
        static GetClanWarStateChangesRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null); }
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new GetClanWarStateChangesRequest(input, extensionRegistry); }
        public static GetClanWarStateChangesRequest DefaultInstance {
            get {
                return defaultInstance;
            }
        }

        public override GetClanWarStateChangesRequest DefaultInstanceForType {
            get {
                return DefaultInstance;
            }
        }
        
        public long ClanWarId {
            get {
                return clanWarId_;
            }
        }
        
        public int Version {
            get {
                return version_;
            }
        }

        /// <summary>
        /// Writes field 1 and then field 2 unconditionally, so even the default message produces
        /// output.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            output.WriteInt64(1, clanWarId_);
            output.WriteInt32(2, version_);
        }
        
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        
        /// <summary>
        /// Each field is one tag byte plus its varint. The default message takes 2 + 2 = 4 bytes,
        /// while clanWarId 1000 and version 3 take 3 + 2 = 5 bytes. A negative version is
        /// sign-extended to ten varint bytes, so that field alone takes 11.
        /// </summary>
        private int CalcSerializedSize() {
            int size = 0;
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, clanWarId_);
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, version_);
            return size;
        }
        /// <summary>
        /// Returns the same constant for every instance, which keeps hashing consistent with Equals
        /// whatever the field values are.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        /// <summary>
        /// Equal only to another GetClanWarStateChangesRequest with both the same clanWarId and the
        /// same version; null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.GetClanWarStateChangesRequest other = obj as global::Sh.ServerInteraction.GetClanWarStateChangesRequest;
            if (other == null) {
                return false;
            }
            if (clanWarId_ != other.clanWarId_) return false;
            if (version_ != other.version_) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("clanWarId", true, clanWarId_, writer);
            PrintField("version", true, version_, writer);
        }
    }
    #endregion
    
}}
