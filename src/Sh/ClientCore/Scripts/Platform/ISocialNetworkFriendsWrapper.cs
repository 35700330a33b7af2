/*
 * Declares a social network friends source with availability, login, logout and friend refresh
 * reported through callbacks, and lookup by character id.
 */
using JetBrains.Annotations;
using Sh.ServerInteraction;
using System.Collections.Generic;

namespace Sh.ClientCore.Scripts.Platform
{
    public interface ISocialNetworkFriendsWrapper
    {
        bool Available { get; }
        bool IsWaitingForLogin();

        void Login(System.Action onLoggedIn);
        List<FindFriendsResponse.Types.SocialFriend> Friends { get; }

        void RefreshFriends(System.Action onRefresh);
        void Logout(System.Action afterLogout = null);

        /// <summary>
        /// CanBeNull means the lookup may find no friend and return null.
        /// </summary>
        [CanBeNull]
        FindFriendsResponse.Types.SocialFriend FindFriend(int characterId);
        void SetOnAvailableCallback(System.Action onLogin);
    }
}
