/*
 * Builds present requests, sends them through ServerConnector, and applies a presents-state push
 * using the session owner. SendPresent reports to its callback on every path: with the server's
 * result, or with a failed result built locally on error or on any other response. Removal sends
 * the present's entry id, not its present id, and registers no answer handler.
 */
using System;
using Sh.UnityUI;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Presents: sending one to a player, removing a received one, and the player's own presents
    /// state (received, purchased), which goes to the session's presents like a profile's.
    /// </summary>
    public static class PresentCommands
    {
        public static void SendPresent(IPresentData present, int recipientId, string description,
            ReceievedPresentEntry.Types.VisibilityState visibilityState, Action<SendPresentResultResponse> onResult)
        {
            var request = new ExtendedGameRequest<SendPresentRequest>(BaseRequest.Types.Type.SEND_PRESENT, SendPresentRequest.Cmd,
                new SendPresentRequest(present.GetId(), recipientId, visibilityState, description));
            // Both fallbacks call onResult directly with a false result and null fields, so
            // onResult must not be null.
            request.SetCustomCompleteDelegate(SendPresentResultResponse.Cmd, onResult,
                error => onResult(new SendPresentResultResponse(false, null, null)),
                response => onResult(new SendPresentResultResponse(false, null, null)));
            ServerConnector.Instance.Send(request);
        }

        public static void SendRemovePresent(IPresentData present)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<RemovePresentRequest>(BaseRequest.Types.Type.REMOVE_PRESENT,
                RemovePresentRequest.Cmd, new RemovePresentRequest(present.GetEntryId())));
        }

        public static void ProcessPresentsState(BaseResponse response)
        {
            PresentsStateResponse state = response.GetExtension(PresentsStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                // The created object is not stored here; only its construction is used.
                new CharacterProfilePresentsData(state.Presents, Main.Instance.Session.Owner.AsCharacterWithClanProto(), true);
            }
        }
    }
}
