using System;
using System.Collections.Generic;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Finds which of the player's friends of a social network play the game.
    /// </summary>
    public static class FindFriendsCommand
    {
        public static void Send(AccountType accountType, IList<string> friendIds, Action<IList<FindFriendsResponse.Types.SocialFriend>> onResult)
        {
            var friends = new List<FindFriendsRequest.Types.FriendsBySocial> { new FindFriendsRequest.Types.FriendsBySocial(accountType, friendIds) };
            var request = new ExtendedGameRequest<FindFriendsRequest>(BaseRequest.Types.Type.FIND_FRIENDS, FindFriendsRequest.Cmd, new FindFriendsRequest(friends));
            request.SetCustomCompleteDelegate(FindFriendsResponse.Cmd, response => onResult(response.FriendsList), error => onResult(new List<FindFriendsResponse.Types.SocialFriend>()),
                response => onResult(new List<FindFriendsResponse.Types.SocialFriend>()));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// The friends are read by the request's own callback.
        /// </summary>
        public static void Process(BaseResponse response)
        {
        }
    }
}
