using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Rewarded videos: the main reward of a watched video, and the server's ads state, announced
    /// through OnAdsState.
    /// </summary>
    public static class AdVideoCommands
    {
        public static event Action<AdsState> OnAdsState;

        public static void SendApplyMainRewards(int adsId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<ApplyAdsMainRewardRequest>(BaseRequest.Types.Type.APPLY_ADS_MAIN_REWARD,
                ApplyAdsMainRewardRequest.Cmd, new ApplyAdsMainRewardRequest(adsId)));
        }

        public static void ProcessAdsState(BaseResponse response)
        {
            AdsStateResponse state = response.GetExtension(AdsStateResponse.Cmd);
            if (OnAdsState != null)
            {
                OnAdsState(state.State);
            }
        }
    }
}
