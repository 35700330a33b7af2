using System;
using Sh.UnityUI;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// A player's profile, asked by the player's id (with the location changes of a replay when
    /// the profile is seen from one); the answer goes to the asker.
    /// </summary>
    public static class ProfileCommands
    {
        public static void GetProfile(int characterId, CopiedLocationChanges locationChanges, Action<ProfileData> onGetProfile)
        {
            var request = new ExtendedGameRequest<VisitPlayerRequest>(BaseRequest.Types.Type.GET_PLAYER_PROFILE,
                VisitPlayerRequest.Cmd, new VisitPlayerRequest(characterId, locationChanges));
            request.SetCustomCompleteDelegate(PlayerProfileResponse.Cmd,
                profile =>
                {
                    if (onGetProfile != null)
                    {
                        onGetProfile(new ProfileData(profile));
                    }
                },
                error => Utils.Log.Logger.Warning("ProfileCommands.GetProfile failed: " + error),
                response => Utils.Log.Logger.Warning("ProfileCommands.GetProfile answered " + response.Type));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// The profile is read by the request's own callback.
        /// </summary>
        public static void ProcessProfile(BaseResponse response)
        {
        }
    }
}
