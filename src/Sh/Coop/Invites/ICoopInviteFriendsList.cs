/*
 * Declares the friends list for co-op invites: the friends, connection and login-wait state, a
 * connect call, a lock flag, and events for refresh and lock.
 */
using Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite;
using System;
using System.Collections.Generic;

namespace Sh.Coop.Invites
{
    public interface ICoopInviteFriendsList
    {
        event Action OnFriendsRefresh;

        event Action OnFriendsLocked;

        List<IFriendCoopInvite> GetFriends();

        bool IsConnected();

        bool IsWaitingForLogin();

        void TryConnect();

        bool IsLocked { get; }
    }
}
