/*
 * Adapts the Facebook login and the session's friends manager to the social network friends
 * interface. Login either runs its callback at once or stores it, subscribes to the Facebook login
 * event and starts a login. The event handler then unsubscribes and runs the stored callback once.
 * Friends, availability and refresh all go through the session's friends manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.ClientCore.Scripts.Platform
{
    // ReSharper disable once UnusedMember.Global
    public class FacebookFriendsWrapper : ISocialNetworkFriendsWrapper
    {
        public bool Available
        {
            get { return Main.Instance.Session.FriendsManager.IsInitialized(); }
        }

        private Action _onFacebookLoggedInCallback;

        /// <summary>
        /// True from a login started while logged out until the login event has run the stored
        /// callback; passing a null callback to Login leaves it false.
        /// </summary>
        bool ISocialNetworkFriendsWrapper.IsWaitingForLogin()
        {
            return _onFacebookLoggedInCallback != null;
        }

        private bool IsLoggedIn
        {
            get { return FacebookManager.IsLoggedIn(); }
        }

        public FacebookFriendsWrapper()
        {
        }

        public void Login(Action onLoggedIn)
        {
            if (IsLoggedIn)
            {
                if (onLoggedIn != null)
                    onLoggedIn();
            }
            else
            {
                _onFacebookLoggedInCallback = onLoggedIn;
                FacebookManager.LoggedInEvent += OnFacebookLoggedIn;
                FacebookManager.Login();
            }
        }

        /// <summary>
        /// Runs the stored callback whatever the event's bool argument is, then drops it so it
        /// fires only once.
        /// </summary>
        private void OnFacebookLoggedIn(bool value)
        {
            FacebookManager.LoggedInEvent -= OnFacebookLoggedIn;

            if (_onFacebookLoggedInCallback != null)
            {
                _onFacebookLoggedInCallback();
                _onFacebookLoggedInCallback = null;
            }
        }

        public List<FindFriendsResponse.Types.SocialFriend> Friends
        {
            get { return Main.Instance.Session.FriendsManager.Friends; }
        }

        public void RefreshFriends(Action onRefresh)
        {
            Main.Instance.Session.FriendsManager.RequestFriends(onRefresh);
        }

        public void Logout(Action afterLogout)
        {
            FacebookManager.Logout(afterLogout);
        }

        /// <summary>
        /// Linear search of the current friends list; returns null when no friend's character has
        /// that id.
        /// </summary>
        public FindFriendsResponse.Types.SocialFriend FindFriend(int characterId)
        {
            return Friends.FirstOrDefault(item => item.FriendInfo.Character.Id == characterId);
        }

        public void SetOnAvailableCallback(Action onLogin)
        {
            FacebookManager.LoggedInEvent += a => onLogin();
        }
    }
}
