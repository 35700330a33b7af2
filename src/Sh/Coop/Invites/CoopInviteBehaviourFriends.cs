/*
 * Handles coop invites exchanged with social-network friends. It caches the friend list from the
 * social wrapper, tracks refusal state for invites this player sent, and keeps the invites
 * received from friends. Each time step asks for a friend refresh, but requests go out at most
 * once per 300 units of server time; invites received while the wrapper was unavailable are queued
 * and replayed when friends load. Sending, accepting and refusing go through CoopCommands. Sending
 * and accepting write off participation resources and restore them when the server reports a
 * failure. Events tell dialogs and chat when friends, the lock state or received invites change,
 * and Dispose must run to unhook the time-step handler.
 */
using Sh.Chat;
using Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite;
using Sh.ClientCore.Scripts.Platform;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sh.Coop.Invites
{
    public class CoopInviteBehaviourFriends : CoopInviteBehaviourMutable, ICoopInviteFriendsList, ICoopInviteChatProvider
    {
        /// <summary>
        /// Server time of the last refresh request. It starts at 0, so the first call refreshes as
        /// soon as server time passes the interval.
        /// </summary>
        private int _lastTimeFriendsUpdate;
        /// <summary>
        /// Minimum gap, in GameTime.ServerTime units, between refresh requests made by
        /// TryRefreshFriends.
        /// </summary>
        private static int _refreshInterval = 300;

        /// <summary>
        /// Refusal state of invites this player sent, one entry per friend. Cancelling drops
        /// entries with RefuseTime 0 and keeps positive ones until the re-invite time has passed.
        /// </summary>
        private readonly List<FriendInviteState> _inviteStates;
        /// <summary>
        /// Friends from the last wrapper refresh, keyed by character id. Received invites from
        /// friends missing here are skipped by AddInvitation.
        /// </summary>
        private readonly Dictionary<int, FindFriendsResponse.Types.SocialFriend> _cachedFriends;
        /// <summary>
        /// Invites received from friends. There is at most one per friend, because AddInvitation
        /// refreshes an existing entry instead of adding another.
        /// </summary>
        private readonly List<InviteFromFriend> _invitesFromFriends;
        /// <summary>
        /// Backing field for IsLocked. It is true from the moment a send-invite request is started
        /// until its response arrives.
        /// </summary>
        private bool _isLocked;
        /// <summary>
        /// Received invites held while the social wrapper is unavailable. FriendsRefreshed replays
        /// them once the friend cache is filled.
        /// </summary>
        private readonly List<FriendInvite> _delayedInvites;

        public CoopInviteBehaviourFriends(CoopInvite invite, ICoopController controller) : base(invite, controller)
        {
            _cachedFriends = new Dictionary<int, FindFriendsResponse.Types.SocialFriend>();
            _inviteStates = new List<FriendInviteState>();
            _invitesFromFriends = new List<InviteFromFriend>();

            _delayedInvites = new List<FriendInvite>();

            // The time updater holds a reference to this handler, so every instance must be
            // disposed to stop its periodic refreshes.
            Main.Instance.TimeUpdater.TimeStepPerformed += TryRefreshFriends;
        }

        public event Action OnFriendsRefresh;
        public event Action OnFriendsLocked;
        public event Action OnInvitesFromFriendsChanged;

        public bool IsLocked
        {
            get { return _isLocked; }
            private set
            {
                // OnFriendsLocked fires only on a real change. Setting the value it already has
                // only logs an error, which is why OnInviteResultResponse checks before clearing.
                if (_isLocked != value)
                {
                    _isLocked = value;
                    if (OnFriendsLocked != null)
                    {
                        OnFriendsLocked();
                    }
                }
                else
                {
                    Logger.Error("Locked State does not correct!");
                }
            }
        }

        public override CoopInviteType GetInviteType()
        {
            return CoopInviteType.COOP_INVITE_FRIENDS;
        }

        protected override void TryInitializeInviteInternal()
        {
            ShowList();
        }

        public void ShowList()
        {
            // The dialog is bound to this provider before the refresh is requested. Because the
            // refresh is throttled, reopening within the interval shows the cached friends.
            CoopInviteFriendsDialog dialog = Main.Instance.GuiManager.ShowDialog<CoopInviteFriendsDialog>();
            dialog.Init(this, CoopController.BattleMap);
            TryRefreshFriends();
        }

        private void TryRefreshFriends()
        {
            // With no connected wrapper the timestamp is left alone, so the first call after login
            // can refresh at once.
            if (!FriendsWrapper.Available)
            {
                return;
            }

            // Example: a last update at 1000 with interval 300 allows the next request only once
            // server time reaches 1301.
            if (GameTime.ServerTime > _lastTimeFriendsUpdate + _refreshInterval)
            {
                FriendsWrapper.RefreshFriends(FriendsRefreshed);
                // The timestamp is set when the request is made, not when it completes, so even a
                // slow refresh blocks another for the full interval.
                _lastTimeFriendsUpdate = GameTime.ServerTime;
            }
        }

        protected override void TryAcceptInternal(int initiatorId, int startTime)
        {
            // Matching needs both the initiator id and the start time, so a view holding an
            // outdated start time finds nothing.
            InviteFromFriend invite = _invitesFromFriends.FirstOrDefault(item => item.Friend.Character.Id == initiatorId && item.Time == startTime);
            if (invite != null)
            {
                // The accept request is sent from the write-off callback, so it always follows the
                // write-off.
                Invite.WriteOffParticipationResources(
                    () =>
                    {
                        SendAcceptRequest(initiatorId, startTime);
                    }
                );
            }
            else 
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.NotFound"));
                // Returns the player to the current coop view after the not-found message.
                CoopController.ViewHolder.ShowCurrentView();
            }
        }

        private void SendAcceptRequest(int initiatorId, int startTime)
        {
            // The controller lock stays held until OnAcceptInviteResult. The request carries the
            // participation type and the squad's ids.
            CoopController.Locker.Lock();
            CoopCommands.AcceptFriendInvite(initiatorId, startTime, new CoopRequestDetails(Invite.GetParticipateType(), Invite.GetSquad().Select(item => item.Id).ToList()), OnAcceptInviteResult);
        }
        
        private void OnAcceptInviteResult(CoopInviteOperationResponse result)
        {
            // Unlocking comes first, so the lock is released even when an unexpected status throws
            // below.
            CoopController.Locker.Unlock();

            // FAIL and DISABLED both give back the resources written off in TryAcceptInternal
            // before the outcome is handed to the invite.
            bool isRestoreNeeded = result.Status != CoopInviteOperationStatus.SUCCESS;

            switch (result.Status)
            {
                case CoopInviteOperationStatus.SUCCESS:
                    break;
                case CoopInviteOperationStatus.FAIL:
                case CoopInviteOperationStatus.DISABLED:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.NotFound"));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (isRestoreNeeded)
            {
                Invite.RestoreParticipationResources();
            }
            
            // HandleAcceptResult receives true only for SUCCESS.
            Invite.HandleAcceptResult(!isRestoreNeeded);
        }

        protected override void TryRefuseInternal(int initiatorId, int startTime)
        {
            InviteFromFriend invite = _invitesFromFriends.FirstOrDefault(item => item.Friend.Character.Id == initiatorId && item.Time == startTime);
            if (invite != null)
            {
                // The invite is marked refused locally and the server is told using the stored
                // time. The chat event lets views recount pending invites, because refused invites
                // no longer count in HasInvitations.
                invite.SetRefused();
                CoopCommands.RefuseFriendInvite(initiatorId, invite.Time);
                SendChatRefreshed();
            }
            else
            {
                // An unknown invite only logs a warning; nothing is sent.
                Logger.Warning("Can't find invitation from friend with id " + initiatorId);
            }
        }

        public override void SetFriends(IList<FriendInviteState> invitesToFriends)
        {
            // Replaces the states with fresh copies. A null list leaves them empty and skips the
            // refresh; otherwise FriendsRefreshed recaches friends and notifies listeners.
            _inviteStates.Clear();
            if (invitesToFriends == null)
            {
                return;
            }
            foreach (var item in invitesToFriends)
            {
                _inviteStates.Add(new FriendInviteState(item.FriendId, item.RefuseTime));
            }
            FriendsRefreshed();
        }

        public List<IFriendCoopInvite> GetFriends()
        {
            if (FriendsWrapper.Available)
            {
                // Builds new invite objects on each call. An unavailable wrapper yields an empty
                // list.
                return CreateInvitesFromFriends();
            }
            return new List<IFriendCoopInvite>();
        }
        
        private void CacheSocialFriends(List<FindFriendsResponse.Types.SocialFriend> friends)
        {
            _cachedFriends.Clear();

            foreach (FindFriendsResponse.Types.SocialFriend friend in friends)
            {
                // Dictionary.Add throws if the wrapper lists the same character id twice.
                _cachedFriends.Add(friend.FriendInfo.Character.Id, friend);
            }
        }

        private List<IFriendCoopInvite> CreateInvitesFromFriends()
        {
            List<IFriendCoopInvite> result = new List<IFriendCoopInvite>();

            foreach (FindFriendsResponse.Types.SocialFriend friend in _cachedFriends.Values)
            {
                FriendInviteState inviteState = _inviteStates.FirstOrDefault(item => item.FriendId == friend.FriendInfo.Character.Id);
                // A refusal older than the re-invite time counts as no state, so the friend can be
                // invited again. Example: a refusal at 1000 with a re-invite time of 600 expires
                // once server time passes 1600.
                if (inviteState != null && inviteState.RefuseTime > 0 && inviteState.RefuseTime < GameTime.ServerTime - DataHelper.Coop.GetReInviteTime())
                {
                    inviteState = null;
                }

                // OnSendInvite becomes the callback the invite entry uses to start sending to that
                // friend.
                FriendCoopInvite invite = new FriendCoopInvite(0, friend, inviteState, OnSendInvite);

                // The player's own character is left out if it appears among the friends.
                if (invite.Character.Id == Main.Instance.Session.Owner.Id)
                {
                    continue;
                }

                result.Add(invite);
            }

            // Sorts by descending Power, then numbers the entries from 1 in that order. Example:
            // powers 500 and 900 give the 900 friend order 1.
            result.Sort((x, y) => y.Power - x.Power);

            for (int i = 0; i < result.Count; i++)
            {
                IFriendCoopInvite invite = result[i];
                int order = i + 1;
                invite.SetOrder(order);
            }

            return result;
        }
        
        private void OnSendInvite(int friendId)
        {
            // Ignores ids that are no longer in the friend cache, which can happen after a
            // refresh.
            if (!_cachedFriends.ContainsKey(friendId))
            {
                Logger.Error("CoopInviteBehaviourFriends.OnSendInvite can't find friend with id " + friendId);
                return;
            }

            // Either this behaviour's own send lock or the controller lock blocks a new send and
            // shows a waiting-for-server message.
            if (IsLocked || CoopController.Locker.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
                return;
            }

            var friend = _cachedFriends[friendId];

            CoopSendInviteDialog dialog = Main.Instance.GuiManager.ShowDialog<CoopSendInviteDialog>();
            // The confirmation dialog's presenter calls SendInviteToFriend with the friend's id
            // and the typed message.
            CoopSendFriendInvitePresenter presenter = new CoopSendFriendInvitePresenter(friend.FriendInfo.Character, SendInviteToFriend);
            presenter.Prepare(dialog);
        }

        private void SendInviteToFriend(int friendId, string message)
        {
            // The locks are checked again because their state can change while the confirmation
            // dialog is open.
            if (IsLocked || CoopController.Locker.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
                return;
            }

            // Set before any request so a second send is blocked; OnInviteResultResponse clears
            // it. An active invite only needs the friend added; otherwise the invite is created
            // with the first friend, and locked, only once resources are written off, so a
            // write-off that fails or is cancelled leaves later invites free.
            if (Invite.IsActive())
            {
                IsLocked = true;
                CoopCommands.InviteFriend(friendId, message, OnInviteResultResponse);
            }
            else
            {
                Invite.WriteOffParticipationResources(
                    () =>
                    {
                        IsLocked = true;
                        InitializeFriendInvite(friendId, message);
                    },
                    () => { }
                );
            }
        }

        private void InitializeFriendInvite(int friendId, string message)
        {
            // The controller lock is taken before the local state switches and before the request.
            // OnInviteResultResponse releases it.
            CoopController.Locker.Lock();
            
            // CompleteSend puts the controller into the invite state locally, ahead of the server
            // reply.
            CompleteSend();

            CoopCommands.InviteFriendWithInitialize(Invite.GetParticipateType(), Invite.GetSquad().Select(item => item.Id).ToList(), friendId, message, OnInitializeInviteResultResponse);
        }

        /// <summary>
        /// A refused invite gives back the resources written off for it and asks the server for
        /// the state that replaces the local pending invite.
        /// </summary>
        private void OnInitializeInviteResultResponse(CoopInviteResultResponse result)
        {
            // The shared handling runs first: it unlocks the controller, records the invited
            // friend and clears IsLocked.
            OnInviteResultResponse(result);

            if (result.Result != CoopInviteOperationStatus.SUCCESS)
            {
                Invite.RestoreParticipationResources();
                CoopCommands.SendGetCoopState();
            }
        }

        private void OnInviteResultResponse(CoopInviteResultResponse result)
        {
            // Releases the lock taken in InitializeFriendInvite.
            CoopController.Locker.Unlock();

            switch (result.Result)
            {
                case CoopInviteOperationStatus.SUCCESS:
                    if (result.HasInvitedFriend)
                    {
                        // On success, the invited friend's state is updated and listeners are
                        // refreshed through ProcessInviteToFriendChange.
                        ProcessInviteToFriendChange(result.InvitedFriend);
                    }
                    break;
                case CoopInviteOperationStatus.FAIL:
                case CoopInviteOperationStatus.DISABLED:
                    break;
                default:
                    Logger.Error("CoopInviteBehaviourFriends.OnInviteResultResponse can't find CoopInviteResult Type " + result.Result);
                    break;
            }

            // Checking first avoids the setter's error log when the lock is already clear.
            if (IsLocked)
            {
                IsLocked = false;
            }
        }

        public bool IsConnected()
        {
            return FriendsWrapper.Available;
        }

        public bool IsWaitingForLogin()
        {
            return FriendsWrapper.IsWaitingForLogin();
        }

        public void TryConnect()
        {
            // After login, TryRefreshFriends runs, and the refresh interval still applies.
            FriendsWrapper.Login(
                TryRefreshFriends
            );
        }

        private static ISocialNetworkFriendsWrapper FriendsWrapper
		{
			get { return SocialNetworkWrappers.Wrapper; }
		}
		
		private void FriendsRefreshed() 
		{
			// Recaches friends, replays delayed received invites, then raises OnFriendsRefresh.
			CacheSocialFriends(FriendsWrapper.Friends);

            if (_delayedInvites.Count > 0)
            {
                // A copy is passed because SetInvitationsFromFriends can clear _delayedInvites and
                // then refill it from its argument; passing the same list would leave it empty.
                SetInvitationsFromFriends(_delayedInvites.ToList());
            }

            if (OnFriendsRefresh != null)
            {
                OnFriendsRefresh();
            }
        }

        public void ProcessInviteToFriendChange(InviteToFriend inviteToFriend)
        {
            // Keeps one state per friend: a new entry is created, or the existing one gets the new
            // refuse time.
            FriendInviteState inviteState = _inviteStates.FirstOrDefault(item => item.FriendId == inviteToFriend.FriendId);
            if (inviteState == null)
            {
                inviteState = new FriendInviteState(inviteToFriend.FriendId, inviteToFriend.RefuseTime);
                _inviteStates.Add(inviteState);
            }
            else
            {
                inviteState.Refresh(inviteToFriend.RefuseTime);
            }
            FriendsRefreshed();
        }

        private bool HasInvitations
        {
            get
            {
                // Refused invites stay in the list but do not count as pending.
                return _invitesFromFriends.Any(item => !item.Refused);
            }
        }

        public bool InviteChatEnable
        {
            get
            {
                // The chat invite entry is enabled only outside an active battle map and while
                // unrefused invites exist.
                return !CoopController.BattleMap.IsActive() && HasInvitations;
            }
        }

        public IList<InviteFromFriend> GetInvitations()
        {
            // Returns the internal list itself, so callers see later changes.
            return _invitesFromFriends;
        }

        public void ShowInviteViewForAcceptor(CoopInviteType coopInviteFriends, int initiatorId, int startTime)
        {
            // Any coop activity blocks opening the view. The messages for an active invite and an
            // active battle can both show, or neither for other activity.
            if (CoopController.HasActivity())
            {
                if (Invite.IsActive())
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CancelActiveInviteBefore"));
                }

                if (CoopController.BattleMap.IsActive())
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanChat.CoopInvite.AnotherCoop"));
                }
                return;
            }

            // Chat is hidden before the acceptor view opens.
            Main.Instance.GuiManager.Chat.HideChat();
            CoopController.ViewHolder.ShowInviteViewForAcceptor(coopInviteFriends, initiatorId, startTime);
        }

        public void SetInvitationsFromFriends(IList<FriendInvite> invites)
        {
            // When the wrapper is unavailable and the batch is not empty, the batch replaces the
            // delayed invites and a refresh is queued for when the wrapper becomes available. An
            // empty batch always goes through and clears the received invites.
            if (!FriendsWrapper.Available && invites.Count > 0)
            {
                _delayedInvites.Clear();
                _delayedInvites.AddRange(invites);
                FriendsWrapper.SetOnAvailableCallback(
                    () => 
                    {
                        FriendsWrapper.RefreshFriends(FriendsRefreshed);
                    }
                );
                return;
            }

            RefreshInvitationsFromFriend(invites);
            SendChatRefreshed();
            // The delayed invites are cleared only once they have been applied.
            _delayedInvites.Clear();
        }

        private void RefreshInvitationsFromFriend(IList<FriendInvite> invites)
        {
            // A full replace. Invites from friends missing from the cache are dropped by
            // AddInvitation.
            _invitesFromFriends.Clear();
            foreach (FriendInvite invite in invites)
            {
                AddInvitation(invite);
            }
        }

        public void ProcessInvitesFromFriendsChanges(CoopFriendsInvitationChangeResponse response)
        {
            if (!FriendsWrapper.Available)
            {
                // While the wrapper is unavailable, the change is applied to the delayed invites
                // and replayed after the next refresh.
                EditDelayedInvitations(response);
                FriendsWrapper.SetOnAvailableCallback(
                    () =>
                    {
                        FriendsWrapper.RefreshFriends(FriendsRefreshed);
                    }
                );
                return;
            }

            FriendInvite newInvite = response.Invite;
            switch (response.Type)
            {
                case CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.ADD:
                    AddInvitation(newInvite);
                    break;
                case CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.REMOVE:
                    RemoveInvitation(newInvite);
                    break;
                default:
                    Logger.Error("CoopInviteBehaviourFriends.ProcessInvitesFromFriendsChanges can't find changeInviteType " + response.Type);
                    break;
            }
            // Listeners are notified even after an unknown change type.
            SendChatRefreshed();
        }


        private void RemoveInvitation(FriendInvite newInvite)
        {
            for (int i = 0; i < _invitesFromFriends.Count; i++)
            {
                InviteFromFriend invite = _invitesFromFriends[i];

                // Matches on both friend id and time and removes only the first hit, so a REMOVE
                // with an older time leaves a refreshed invite in place.
                if (invite.Friend.Character.Id == newInvite.FriendId && invite.Time == newInvite.Time)
                {
                    _invitesFromFriends.Remove(invite);
                    break;
                }
            }
        }

        private void AddInvitation(FriendInvite newInvite)
        {
            // Invites from friends not yet in the cache are dropped.
            if (!_cachedFriends.ContainsKey(newInvite.FriendId))
            {
                return;
            }

            FindFriendsResponse.Types.SocialFriend friend = _cachedFriends[newInvite.FriendId];
            // Looks up by friend only, ignoring time, so a newer invite from the same friend
            // refreshes the existing entry.
            InviteFromFriend invite = _invitesFromFriends.FirstOrDefault(item => item.Friend.Character.Id == newInvite.FriendId);
            if (invite != null)
            {
                invite.Refresh(newInvite);
            }
            else
            {
                _invitesFromFriends.Add(new InviteFromFriend(newInvite.Time, friend.FriendInfo, newInvite.Message, newInvite.SquadPower));
            }
        }

        private void EditDelayedInvitations(CoopFriendsInvitationChangeResponse response)
        {
            switch (response.Type)
            {
                case CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.ADD:
                    // An ADD with a friend id and time already queued is ignored.
                    if (_delayedInvites.Any(item => item.FriendId == response.Invite.FriendId && item.Time == response.Invite.Time))
                    {
                        return;
                    }
                    _delayedInvites.Add(response.Invite);
                    break;
                case CoopFriendsInvitationChangeResponse.Types.InviteFriendActionType.REMOVE:
                    foreach (FriendInvite invite in _delayedInvites)
                    {
                        if (invite.FriendId == response.Invite.FriendId && invite.Time == response.Invite.Time)
                        {
                            // The break right after Remove stops the foreach, so the enumerator
                            // never advances over the changed list.
                            _delayedInvites.Remove(invite);
                            break;
                        }
                    }
                    break;
                default:
                    Logger.Error("CoopInviteBehaviourFriends.ProcessInvitesFromFriendsChanges can't find changeInviteType " + response.Type);
                    break;
            }
        }

        private void SendChatRefreshed()
        {
            if (OnInvitesFromFriendsChanged != null)
            {
                OnInvitesFromFriendsChanged();
            }
        }

        public override void OnCancel()
        {
            ClearInvitesToFriends();
        }

        public void ClearInvitesToFriends()
        {
            for (int i = 0; i < _inviteStates.Count; i++)
            {
                FriendInviteState invite = _inviteStates[i];
                // Keeps only refusals still inside the re-invite window. Example: with a refusal
                // at 1000 and a re-invite time of 600, the entry is removed once server time
                // passes 1600. Entries with RefuseTime 0 are always removed.
                if (invite.RefuseTime == 0 || (invite.RefuseTime > 0 && invite.RefuseTime + DataHelper.Coop.GetReInviteTime() < GameTime.ServerTime))
                {
                    _inviteStates.RemoveAt(i);
                    // Steps back so the element that shifted into slot i after RemoveAt is checked
                    // too.
                    i--;
                }
            }
        }

        public override void Dispose()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed -= TryRefreshFriends;
        }

        public IList<FriendInviteState> CopyFriendsInvites
        {
            // Returns a copy, so the caller keeps the states even after this list is cleared.
            get { return _inviteStates.ToList(); }
        }

        public void SetInvitesToFriend(IList<FriendInviteState> list)
        {
            // Appends to the existing states without clearing or removing duplicates, unlike
            // SetFriends.
            _inviteStates.AddRange(list);
        }
    }
}
