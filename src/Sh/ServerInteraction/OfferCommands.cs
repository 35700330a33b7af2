/*
 * Sends the player's chosen offer reward to the server and handles two server pushes: offer
 * changes, which go to the current session's offers, and a failed offer application, which is only
 * logged. The handlers expect a BaseResponse that carries the matching extension.
 */
using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Offers: the reward the player chose, and the server's changes of the active offers.
    /// </summary>
    public static class OfferCommands
    {
        public static void SelectReward(int offerId, int index, Action<BaseResponse> onResult)
        {
            var request = new ExtendedGameRequest<SelectOfferRewardRequest>(BaseRequest.Types.Type.SELECT_OFFER_REWARD,
                SelectOfferRewardRequest.Cmd, new SelectOfferRewardRequest(offerId, index));
            // Without a callback, the request is sent with no completion delegate and its answer
            // is not reported.
            if (onResult != null)
            {
                request.SetAnyResponseCompleteDelegate(onResult, null);
            }
            ServerConnector.Instance.Send(request);
        }

        public static void ProcessOfferChanges(BaseResponse response)
        {
            OfferChangesResponse changes = response.GetExtension(OfferChangesResponse.Cmd);
            // With no session, the offer changes are dropped, not kept for later.
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Offers.ProcessOfferChanges(changes.NewOffersList, changes.DisabledOfferIdsList);
            }
        }

        public static void ProcessApllyFailed(BaseResponse response)
        {
            OfferApplicationFailedResponse failed = response.GetExtension(OfferApplicationFailedResponse.Cmd);
            Utils.Log.Logger.Warning("OfferCommands: offer " + failed.OfferId + " was not applied");
        }
    }
}
