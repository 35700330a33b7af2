/*
 * Builds one extension handle per co-op response message and lets callers register them all, so
 * that a BaseResponse read with the registry can carry any of these messages in a numbered
 * extension field. The static constructor assigns every Cmd handle with field numbers from 1000 to
 * 1013, and RegisterAllExtensions adds the same thirteen handles to an ExtensionRegistry. Calling
 * RegisterAllExtensions first runs the static constructor, so no handle is null when it is added.
 * Each message type's own static constructor reads Descriptor to force that same initialization.
 */
namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class CoopResponses
    {
        #region Extension registration
        /// <summary>
        /// Adds each of the thirteen handles to the given registry. A BaseResponse parser given
        /// that registry can then decode these extension fields as the matching messages instead of
        /// keeping them as unknown bytes. The registry must not be null, or the first Add call
        /// throws.
        /// </summary>
        public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
            registry.Add(global::Sh.ServerInteraction.CoopStateResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopFriendsInvitationChangeResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopFriendInviteChangeResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopInvitationsFromFriendsResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopInviteOperationResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopPointStateResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopBattlePointDetailsResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.ActiveCoopDetailsResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopShopPointStateResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopInviteResultResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopPointModifiersResponse.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopInvitationsToFriends.Cmd);
            registry.Add(global::Sh.ServerInteraction.CoopBattleResultResponse.Cmd);
        }
        #endregion
        #region Static variables
        /// <summary>
        /// Always null. Its only job is to be read: an access from another type's static
        /// constructor runs this class's static constructor first, which fills in every Cmd handle.
        /// </summary>
        internal static readonly object Descriptor;
        /// <summary>
        /// Runs once per application domain, before the first access to any member of this class.
        /// The field numbers set here must match the ones the sender uses, and they must not
        /// collide with other extensions of BaseResponse.
        /// </summary>
        static CoopResponses() {
            Descriptor = null;
            // Each handle names the extension by its full name and binds it to BaseResponse as the
            // containing message. It passes a null default value and parses incoming bytes against
            // the message's DefaultInstance. For example, CoopStateResponse occupies field 1000
            // with wire type 2 for a nested message, so its tag on the wire is 1000 << 3 | 2 =
            // 8002.
            CoopStateResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopStateResponse>("Sh.ServerInteraction.CoopStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopStateResponse)null, global::Sh.ServerInteraction.CoopStateResponse.DefaultInstance, null, 1000, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopFriendsInvitationChangeResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopFriendsInvitationChangeResponse>("Sh.ServerInteraction.CoopFriendsInvitationChangeResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopFriendsInvitationChangeResponse)null, global::Sh.ServerInteraction.CoopFriendsInvitationChangeResponse.DefaultInstance, null, 1001, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopFriendInviteChangeResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopFriendInviteChangeResponse>("Sh.ServerInteraction.CoopFriendInviteChangeResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopFriendInviteChangeResponse)null, global::Sh.ServerInteraction.CoopFriendInviteChangeResponse.DefaultInstance, null, 1002, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopInvitationsFromFriendsResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInvitationsFromFriendsResponse>("Sh.ServerInteraction.CoopInvitationsFromFriendsResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopInvitationsFromFriendsResponse)null, global::Sh.ServerInteraction.CoopInvitationsFromFriendsResponse.DefaultInstance, null, 1003, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopInviteOperationResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInviteOperationResponse>("Sh.ServerInteraction.CoopInviteOperationResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopInviteOperationResponse)null, global::Sh.ServerInteraction.CoopInviteOperationResponse.DefaultInstance, null, 1004, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopPointStateResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopPointStateResponse>("Sh.ServerInteraction.CoopPointStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopPointStateResponse)null, global::Sh.ServerInteraction.CoopPointStateResponse.DefaultInstance, null, 1005, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopBattlePointDetailsResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopBattlePointDetailsResponse>("Sh.ServerInteraction.CoopBattlePointDetailsResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopBattlePointDetailsResponse)null, global::Sh.ServerInteraction.CoopBattlePointDetailsResponse.DefaultInstance, null, 1006, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            ActiveCoopDetailsResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ActiveCoopDetailsResponse>("Sh.ServerInteraction.ActiveCoopDetailsResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ActiveCoopDetailsResponse)null, global::Sh.ServerInteraction.ActiveCoopDetailsResponse.DefaultInstance, null, 1007, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            // Numbers run upward one by one from 1000, but 1008 is not assigned in this list.
            // CoopShopPointStateResponse therefore takes 1009, and the handles after it take 1010
            // to 1013.
            CoopShopPointStateResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopShopPointStateResponse>("Sh.ServerInteraction.CoopShopPointStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopShopPointStateResponse)null, global::Sh.ServerInteraction.CoopShopPointStateResponse.DefaultInstance, null, 1009, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopInviteResultResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInviteResultResponse>("Sh.ServerInteraction.CoopInviteResultResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopInviteResultResponse)null, global::Sh.ServerInteraction.CoopInviteResultResponse.DefaultInstance, null, 1010, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopPointModifiersResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopPointModifiersResponse>("Sh.ServerInteraction.CoopPointModifiersResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopPointModifiersResponse)null, global::Sh.ServerInteraction.CoopPointModifiersResponse.DefaultInstance, null, 1011, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            CoopInvitationsToFriends.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopInvitationsToFriends>("Sh.ServerInteraction.CoopInvitationsToFriends.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopInvitationsToFriends)null, global::Sh.ServerInteraction.CoopInvitationsToFriends.DefaultInstance, null, 1012, Google.ProtocolBuffers.Descriptors.FieldType.Message);
            // The last handle set here. Every handle assigned above must also be passed to
            // registry.Add in RegisterAllExtensions, or responses that carry it stay unknown
            // fields.
            CoopBattleResultResponse.Cmd = new Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CoopBattleResultResponse>("Sh.ServerInteraction.CoopBattleResultResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.CoopBattleResultResponse)null, global::Sh.ServerInteraction.CoopBattleResultResponse.DefaultInstance, null, 1013, Google.ProtocolBuffers.Descriptors.FieldType.Message);
        }
        #endregion

    }
}
