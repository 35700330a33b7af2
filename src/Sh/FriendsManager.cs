/*
 * Builds a rating-sorted list of social friends. Once a Facebook account is logged in and linked,
 * it pages through the Facebook friends list and collects the ids of friends who have the game
 * installed. It then sends those ids to the game server and merges the server's reply into
 * Friends. RequestFriends hooks the account events and may start the fetch at once. A coroutine
 * repeats the fetch after 180 seconds if no Facebook page callback has arrived, and Dispose
 * unhooks the events and stops that coroutine. OnFriendsInfoUpdated fires after each rebuild, and
 * the callback given to RequestFriends fires once, after the next server result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Sh.ServerInteraction;

namespace Sh
{
    public class FriendsManager
    {
        /// <summary>
        /// The merged, deduplicated and sorted list that is exposed as Friends.
        /// </summary>
        private readonly List<FindFriendsResponse.Types.SocialFriend> _friends = new List<FindFriendsResponse.Types.SocialFriend>();
        /// <summary>
        /// Becomes true when the first server result is applied, even when that result is empty.
        /// </summary>
        private bool _facebookFriendsInitialized;
        /// <summary>
        /// Holds the most recent server reply; SetFriendsInfo rebuilds Friends from it.
        /// </summary>
        private readonly List<FindFriendsResponse.Types.SocialFriend> _friendsFacebook = new List<FindFriendsResponse.Types.SocialFriend>();
        /// <summary>
        /// Page size for each Facebook request, and also the step between page offsets.
        /// </summary>
        private const int FacebookFriendsPageLimit = 50;
        /// <summary>
        /// Installed-friend ids accumulated across pages; cleared when a new fetch begins.
        /// </summary>
        private readonly List<string> _friendsIds = new List<string>();
        private bool _disposed;
        private IEnumerator _repeatFacebookFriendsRequestCoroutine;
        /// <summary>
        /// One-shot callback; each RequestFriends call overwrites it, so only the latest one is
        /// invoked.
        /// </summary>
        private Action _onFriendsRequested;

        public List<FindFriendsResponse.Types.SocialFriend> Friends { get { return _friends; } }

        public event Action OnFriendsInfoUpdated;

        public bool IsInitialized()
        {
            return _facebookFriendsInitialized;
        }

        public void RequestFriends(Action onFriendsRequested)
        {
            // Each handler is removed before it is added, so calling RequestFriends repeatedly
            // never subscribes it twice.
            _onFriendsRequested = onFriendsRequested;
            FacebookManager.AccountInfoGot -= OnFacebookAccountInfoGot;
            FacebookManager.AccountInfoGot += OnFacebookAccountInfoGot;
            LinkGameCommand.OnAccountSuccessfullyLinked -= OnAccountSuccessfullyLinked;
            LinkGameCommand.OnAccountSuccessfullyLinked += OnAccountSuccessfullyLinked;
            // If the login and account id are already known, the fetch starts now instead of
            // waiting for AccountInfoGot.
            if (FacebookManager.IsLoggedIn() && !string.IsNullOrEmpty(FacebookManager.CurrentFacebookAccountId))
            {
                OnFacebookAccountInfoGot();
            }
        }

        private void OnAccountSuccessfullyLinked(AccountData accountData)
        {
            // Only a newly linked Facebook account triggers a fetch; other account types are
            // ignored.
            if (_disposed || accountData.Type != AccountType.FACEBOOK)
            {
                return;
            }
            RequestFriendsFromFacebook();
        }

        private void OnFacebookAccountInfoGot()
        {
            if (_disposed)
            {
                return;
            }
            // A fetch needs the current Facebook account to be linked to this game account.
            if (!AccountsManager.Instance.IsLinkedAccount(AccountType.FACEBOOK, FacebookManager.CurrentFacebookAccountId))
            {
                return;
            }
            RequestFriendsFromFacebook();
        }

        public void Dispose()
        {
            FacebookManager.AccountInfoGot -= OnFacebookAccountInfoGot;
            LinkGameCommand.OnAccountSuccessfullyLinked -= OnAccountSuccessfullyLinked;
            if (_repeatFacebookFriendsRequestCoroutine != null)
            {
                Main.Instance.StopCoroutine(_repeatFacebookFriendsRequestCoroutine);
                _repeatFacebookFriendsRequestCoroutine = null;
            }
            _disposed = true;
        }

        public int GetPlace(int friendGameId)
        {
            // Returns a 1-based rank in the rating-sorted list, or 0 when the id is absent,
            // because FindIndex returns -1. For example, the third entry gives 3.
            return Friends.FindIndex(friend => friend.FriendInfo.Character.Id == friendGameId) + 1;
        }
        private void SetFriendsInfoFacebook(IList<FindFriendsResponse.Types.SocialFriend> friends)
        {
            // Friends is cleared before the rebuild, so it ends up holding only this reply plus
            // the player's own entry.
            Friends.Clear();
            _friendsFacebook.Clear();
            _friendsFacebook.AddRange(friends);
            _facebookFriendsInitialized = true;
            SetFriendsInfo();
            if (_onFriendsRequested != null)
            {
                _onFriendsRequested();
                _onFriendsRequested = null;
            }
        }

        private void SetFriendsInfo()
        {
            // Deduplicates by character id, and the first occurrence in the reply is kept.
            foreach (var friend in _friendsFacebook)
            {
                if (Friends.Any(item => item.FriendInfo.Character.Id == friend.FriendInfo.Character.Id))
                {
                    continue;
                }
                Friends.Add(friend);
            }
            // Entries with an empty or null name are dropped after the merge.
            Friends.RemoveAll(friend => string.IsNullOrEmpty(friend.FriendInfo.Character.Name));
            // Adds the player's own entry when it is missing, a session exists, the owner has a
            // name and the Facebook id is known, so the player is ranked among friends.
            if (Friends.Find(friend => friend.FriendInfo.Character.Id == Game.Id) == null && Main.Instance.Session != null && !string.IsNullOrEmpty(Main.Instance.Session.Owner.Name) && !string.IsNullOrEmpty(FacebookManager.CurrentFacebookAccountId))
            {
                var proto = Main.Instance.Session.Owner.AsCharacterWithClanProto();
                Friends.Add(new FindFriendsResponse.Types.SocialFriend(AccountType.FACEBOOK, FacebookManager.CurrentFacebookAccountId, proto));
            }
            // Sorts by rating in descending order by comparing B to A; ratings 10, 30, 20 become
            // 30, 20, 10. List.Sort is not stable, so the order of equal ratings can vary.
            Friends.Sort((friendA, friendB) => friendB.FriendInfo.Character.Rating.CompareTo(friendA.FriendInfo.Character.Rating));
            if (OnFriendsInfoUpdated != null)
            {
                OnFriendsInfoUpdated();
            }
        }

        private void RequestFriendsFromFacebook()
        {
            if (!FacebookManager.IsLoggedIn())
            {
                return;
            }
            // Each fetch restarts from offset 0 with an empty id list.
            _friendsIds.Clear();
            FacebookManager.RequestFriends(result =>
            {
                FacebookFriendsCallback(result, 0);
            }, FacebookFriendsPageLimit, 0);
            // The timer starts after the first page request. If no page callback cancels it within
            // 180 seconds, the whole fetch runs again and starts a fresh timer.
            _repeatFacebookFriendsRequestCoroutine = RepeatFacebookFriendsRequestCoroutine();
            Main.Instance.StartCoroutine(_repeatFacebookFriendsRequestCoroutine);
        }

        private IEnumerator RepeatFacebookFriendsRequestCoroutine()
        {
            yield return new WaitForSeconds(180f);
            RequestFriendsFromFacebook();
        }

        private void FacebookFriendsCallback(IGraphResult result, int offset)
        {
            // Any page callback, successful or not, cancels the pending repeat.
            if (_repeatFacebookFriendsRequestCoroutine != null)
            {
                Main.Instance.StopCoroutine(_repeatFacebookFriendsRequestCoroutine);
                _repeatFacebookFriendsRequestCoroutine = null;
            }
            // On an error or an empty reply, the ids gathered so far, possibly from earlier pages,
            // go to the server; the page is not retried.
            if (result == null || string.IsNullOrEmpty(result.RawResult) || !string.IsNullOrEmpty(result.Error))
            {
                RequestFacebookFriendsFromServer(_friendsIds);
                return;
            }
            var dict = result.ResultDictionary;
            if (dict == null || dict.Count == 0 || !dict.ContainsKey("data"))
            {
                RequestFacebookFriendsFromServer(_friendsIds);
                return;
            }
            // These direct casts throw if the reply's data is not a list of dictionaries.
            var data = (List<object>)dict["data"];
            if (data == null || data.Count == 0)
            {
                RequestFacebookFriendsFromServer(_friendsIds);
                return;
            }
            foreach (var item in data)
            {
                var itemDict = (Dictionary<string, object>)item;
                // Only entries whose installed flag is the boolean true are kept.
                if (!itemDict.ContainsKey("installed") || !(itemDict["installed"] is bool) || !(bool)itemDict["installed"])
                {
                    continue;
                }
                var id = GetDataValueForKey((Dictionary<string, object>)item, "id");
                if (!string.IsNullOrEmpty(id))
                {
                    _friendsIds.Add(id);
                }
            }
            // A paging.next key means more pages exist. Offsets advance by the page size (0, then
            // 50, then 100), and the server request waits until the last page.
            if (dict.ContainsKey("paging") && dict["paging"] is IDictionary<string, object> &&
                ((IDictionary<string, object>)dict["paging"]).ContainsKey("next"))
            {
                var newOffset = offset + FacebookFriendsPageLimit;
                FacebookManager.RequestFriends(facebookResult =>
                {
                    FacebookFriendsCallback(facebookResult, newOffset);
                }, FacebookFriendsPageLimit, newOffset);
                return;
            }
            RequestFacebookFriendsFromServer(_friendsIds);
        }

        private void RequestFacebookFriendsFromServer(IList<string> friendIds)
        {
            // When offline, the same list reference is queued and retried after the location
            // loads. Here that reference is _friendsIds itself, so a later fetch that clears the
            // list also changes what the queued retry sends.
            if (!Sh.ServerInteraction.ServerConnector.Instance.IsOnline())
            {
                AfterLocationLoadedCommands.Instance.Add(() =>
                {
                    RequestFacebookFriendsFromServer(friendIds);
                });
                return;
            }
            // With no ids, no request is sent. An empty result is applied directly, which still
            // marks the manager initialized and fires the callbacks.
            if (friendIds == null || friendIds.Count == 0)
            {
                SetFriendsInfoFacebook(new List<FindFriendsResponse.Types.SocialFriend>());
                return;
            }
            FindFriendsCommand.Send(AccountType.FACEBOOK, friendIds, SetFriendsInfoFacebook);
        }

        private static string GetDataValueForKey(IDictionary<string, object> dict, string key)
        {
            object value;
            // A missing key gives an empty string; a present value is cast straight to string.
            return dict.TryGetValue(key, out value) ? (string)value : string.Empty;
        }
    }
}
