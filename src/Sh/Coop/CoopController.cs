/*
 * Coordinates coop play on the client by spreading each coop state from the server to the locker,
 * the battle map, the invite handling and the ping scheduler. The constructor builds the battle
 * map from its factories and hands it FinishCoop, so the map can reset coop locally. Game-time
 * ticks first request the coop shop once, then drive the ping and the map. Ping ticks send state
 * requests through HandlePing. A flag set by FinishCoop lets one incoming state be dropped, and
 * the disabled event fires on a DISABLED state or when the server stop planner halts battles.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Chat;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.Coop.BattleMap.Participants;
using Sh.Coop.Invites;
using Sh.Notifications;
using Sh.ServerInteraction;
using Sh.Utils;

namespace Sh.Coop
{
    public class CoopController : ICoopController, ICoopStatePingHolder, ITimeDependentBehaviour
    {
        public event Action OnDisabled;

        /// <summary>
        /// Null until the first state arrives; HasActivity, IsDisabled and StateExists all treat
        /// null as having no coop state.
        /// </summary>
        private CoopState _serverState;
        
        private readonly CoopStatePing _ping;
        private readonly CoopLocker _locker;
        private readonly CoopInvite _invite;
        private readonly CoopViewSupervisor _coopViewSupervisor;
        private readonly CoopBattleMap _battleMap;
        private EtherModifierData _etherModifier;
        private readonly ShopManager _shop;
        private readonly ServerStopPlanner _serverStop;

        private bool _shopInitialized;
        /// <summary>
        /// Set only by FinishCoop, so that the next SetServerState call is dropped; it is cleared
        /// again when it drops that state.
        /// </summary>
        private bool _ignoreNextState;

        public CoopController(ShopManager shop, ServerStopPlanner serverStop)
        {
            _shop = shop;
            _serverStop = serverStop;
            _serverStop.BattlesStopped += OnBattlesStopped;
            _ping = new CoopStatePing(this, GameSettings.CoopStatePingSettings);
            _locker = new CoopLocker();
            _invite = new CoopInvite(this, _ping);

            var coopEnemiesFactory = new CoopEnemiesFactory();
            var battleModifiersFactory = new CoopBattleModifiersFactory();
            var pointsFactory = new CoopPointsFactory(coopEnemiesFactory, battleModifiersFactory);
            var participantFactory = new CoopParticipantFactory();
            var historyFactory = new CoopHistoryFactory(battleModifiersFactory);
            _battleMap = new CoopBattleMap(pointsFactory, participantFactory, historyFactory, FinishCoop);

            _coopViewSupervisor = new CoopViewSupervisor(_battleMap, _invite, this);
        }

        public CoopLocker Locker => _locker;
        public ICoopViewHolder ViewHolder => _coopViewSupervisor;
        public ICoopBattleMap BattleMap => _battleMap;

        public void CancelOwnerClanInvite()
        {
            _invite.TryCancelClanInvite();
        }

        public IEtherModifier EtherModifier => _etherModifier;

        /// <summary>
        /// Resets coop to NOTHING locally. If a request was already in flight when this runs, its
        /// reply could bring back the old state. Here is the trace: the waiting status is captured,
        /// the flag is cleared so the local reset itself is applied, then the flag is set, and a
        /// fresh request is sent. The next incoming state is dropped, and the one after it is
        /// applied.
        /// </summary>
        private void FinishCoop()
        {
            var isWaitingForResponse = _ping.IsWaitingForResponse();
            _ignoreNextState = false;
            SetServerState(new CoopState(CoopState.Types.Type.COOP_STATE_NOTHING));
            _ignoreNextState = isWaitingForResponse;
            if (_ignoreNextState)
            {
                HandlePing();
            }
        }

        public bool HasActivity()
        {
            return _serverState != null && _serverState.Type != CoopState.Types.Type.COOP_STATE_NOTHING;
        }
        
        public bool IsDisabled()
        {
            // Battles being unavailable from the server stop planner disable coop even when the
            // server state says otherwise, or when no state has arrived yet.
            return (_serverState != null && _serverState.Type == CoopState.Types.Type.COOP_STATE_DISABLED) || !_serverStop.IsBattleAvailable();
        }

        public void ApplyGetEtherModifierReward(int quantity, int percents)
        {
            // Rewards with the same percent add up: an existing 3 at 10 percent plus 2 at 10
            // percent gives 5 at 10 percent. A different percent is logged and leaves the modifier
            // unchanged.
            if (_etherModifier == null)
            {
                _etherModifier = new EtherModifierData(quantity, percents);
            }
            else if (_etherModifier.PercentModifier == percents)
            {
                _etherModifier = new EtherModifierData(_etherModifier.Quantity + quantity, percents);
            }
            else
            {
                Utils.Log.Logger.Error("Attempt to add ether modifier with different percents.");
            }
        }

        public bool StateExists => _serverState != null;

        public bool InActiveInvite()
        {
            return _invite.IsActive();
        }

        public void SetEtherModifierData(EtherModifierData etherModifierData)
        {
            _etherModifier = etherModifierData;
        }
        
        public void SetServerState(CoopState state)
        {
            // A dropped state does not reach HandlePong either, so the ping answer flag stays as
            // it was.
            if (_ignoreNextState)
            {
                _ignoreNextState = false;
                return;
            }
            
            // The order is: store the state, lock or unlock, update the map and invites, set the
            // ping rate, raise disabled if needed, and last mark the answer received so the ping
            // timer can send again.
            _serverState = state;

            UpdateLocker(state);
            _battleMap.UpdateState(state);
            _invite.UpdateState(state);
            
            UpdatePing(state);

            if (state != null && state.Type == CoopState.Types.Type.COOP_STATE_DISABLED)
            {
                InvokeDisabled();
            }

            _ping.HandlePong();
        }

        private void UpdateLocker(CoopState state)
        {
            // The locker is held only while the state is PREPARE_START; every other state, and
            // null, releases it.
            if (state != null && state.Type == CoopState.Types.Type.COOP_STATE_PREPARE_START)
            {
                _locker.Lock();
            }
            else
            {
                _locker.Unlock();
            }
        }

        private void UpdatePing(CoopState state)
        {
            // Polling is fast during PREPARE_START and slow during INVITE or ACTIVE, and it is off
            // for null or any other state. Each call restarts the ping counter, even when the rate
            // does not change.
            if (state == null)
            {
                _ping.Disable();
                return;
            }
            switch (state.Type)
            {
                case CoopState.Types.Type.COOP_STATE_PREPARE_START:
                    _ping.Fast();
                    break;
                case CoopState.Types.Type.COOP_STATE_INVITE:
                case CoopState.Types.Type.COOP_STATE_ACTIVE:
                    _ping.Slow();
                    break;
                default:
                    _ping.Disable();
                    break;
            }
        }

        public void Dispose()
        {
            _serverStop.BattlesStopped -= OnBattlesStopped;
            _coopViewSupervisor.Dispose();
            _battleMap.Dispose();
            _invite.Dispose();
            _serverState = null;
            _shopInitialized = false;
            _ignoreNextState = false;
        }

        private void OnBattlesStopped()
        {
            InvokeDisabled();
        }

        private void InvokeDisabled()
        {
            if (OnDisabled != null)
            {
                OnDisabled.Invoke();
            }
        }

        public void SetInvitesFromFriends(ReadOnlyCollection<FriendInvite> invites)
        {
            _invite.SetInvitationsFromFriend(invites);
        }

        public void InviteToFriendsChanged(InviteToFriend inviteToFriend)
        {
			_invite.SetInviteToFriendChange(inviteToFriend);
        }
        
        public ICoopInviteChatProvider CoopInviteChatProvider => _invite.FriendsCoopChatProvider;
		
        public void SetInvitesFromFriendsChanges(CoopFriendsInvitationChangeResponse response)
        {
            _invite.ProcessInvitesFromFriendsChanges(response);
        }

        public void SetInvitesToFriends(ReadOnlyCollection<InviteToFriend> inviteToFriends)
        {
            _invite.ProcessInvitesToFriends(inviteToFriends);
        }
        
        void ITimeDependentBehaviour.UpdateGameTime()
        {
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }

            // The coop shop is requested once per controller, on the first tick in the normal
            // location. Dispose clears the flag, so it would be requested again.
            if (!_shopInitialized)
            {
                _shop.GetGlobalShop(DataHelper.GlobalShop.GetCoopShop(), true);
                _shopInitialized = true;
            }
            
            _ping.UpdateGameTime();
            _battleMap.UpdateGameTime();
        }

        TimeDependentType ITimeDependentBehaviour.GetTimeDependentType()
        {
            return TimeDependentType.SessionBehaviour;
        }

        int ITimeDependentBehaviour.GetTimeDependentId()
        {
            return 28;
        }

        public void HandlePing()
        {
            CoopCommands.SendGetCoopState();
        }

        public void WillBeDisposed()
        {
            _battleMap.WillBeDisposed();
        }

        public void InitNotifications(NotificationsManager notifications)
        {
            notifications.AddOnOurLocationProcessor(Notification.Types.NotificationType.COOP_POINT_REWARD, new CoopPointRewardsProcessor(_battleMap));
        }
    }
}
