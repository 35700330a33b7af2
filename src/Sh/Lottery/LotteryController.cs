/*
 * Tracks the active lotteries and drives each one's spins and state refreshes against the server.
 * LotteriesManager keeps one LotteryController per lottery id. AddOrUpdateLottery creates a
 * controller and asks the server for its state, and HandleLotteryState later passes the server's
 * LotteryStateResponse to that controller. While our normal location is loaded, the manager
 * listens for finished room construction, and a finished throne room makes every controller
 * rebuild its model for the new throne grade. A controller locks itself while a spin request is
 * pending and unlocks when the spin callback arrives.
 */
using System;
using System.Collections.Generic;
using Sh.Festivals;
using Sh.Rewards;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Lottery
{
    public class LotteriesManager
    {
        public LotteriesManager()
        {
            // These subscriptions last for the manager's lifetime, and Dispose removes them.
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;
        }

        /// <summary>
        /// If the id is already known, the existing controller and its original endTime are kept
        /// and only a state refresh is sent. For example, calling (5, 100) and then (5, 200) leaves
        /// lottery 5 with end time 100.
        /// </summary>
        public void AddOrUpdateLottery(int lotteryId, int endTime)
        {
            if (!_lotteries.ContainsKey(lotteryId))
            {
                var lottery = new LotteryController(lotteryId, endTime);
                _lotteries.Add(lotteryId, lottery);
            }
            // The state arrives later through HandleLotteryState, not as a return value.
            _lotteries[lotteryId].ForceRequestLotteryState();
        }

        /// <summary>
        /// An unknown id is ignored, and the removed controller's event subscribers are left as
        /// they are.
        /// </summary>
        public void FinishLottery(int lotteryId)
        {
            if (_lotteries.ContainsKey(lotteryId))
            {
                _lotteries.Remove(lotteryId);
            }
        }

        public void HandleLotteryState(LotteryStateResponse state)
        {
            // Skips the response if it names a lottery that was never added or already finished.
            LotteryController lottery;
            if (!_lotteries.TryGetValue(state.LotteryId, out lottery))
            {
                Logger.Warning("LotteriesManager.HandleLotteryState unknown lottery " + state.LotteryId);
                return;
            }
            lottery.SetState(state);
        }

        public bool HasLottery(int id) { return _lotteries.ContainsKey(id); }

        /// <summary>
        /// Returns null after logging an error, so a caller that cannot be sure of the id should
        /// check HasLottery first.
        /// </summary>
        public LotteryController GetLottery(int id)
        {
            if (HasLottery(id))
            {
                return _lotteries[id];
            }
            Logger.Error("Can't find lottey model with id " + id);
            return null;
        }

        public void Dispose()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;
            // Detaches the room handler from the current location directly, because no
            // location-destruction event will reach this manager after the unsubscribe above.
            OnBeforeLocationDestroyed();
        }

        private void OnLocationCreated()
        {
            // Attaching and detaching use the same location check, so the add and the remove stay
            // paired.
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete += this.OnRoomConstructionComplete;
            }
        }

        private	void OnBeforeLocationDestroyed()
        {
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= this.OnRoomConstructionComplete;
            }
        }

        private void OnRoomConstructionComplete(RoomBase room)
        {
            // Only the throne room matters, because prize tables and lottery models are chosen by
            // throne grade.
            if (room.Room.Type != Settings.Room.Types.Type.THRONE)
            {
                return;
            }

            foreach (var lottery in _lotteries)
            {
                lottery.Value.OnThroneRoomUpgraded();
            }
        }

        private readonly Dictionary<int, LotteryController> _lotteries = new Dictionary<int, LotteryController>();
    }

#pragma warning disable 0067
    /// <summary>
    /// Holds one lottery's model, a pending-spin lock and the events the UI listens to. The model
    /// is replaced whenever the state or the throne grade changes.
    /// </summary>
    public class LotteryController : ILotteryPrizeApplier
    {
        public LotteryController(int lotteryId, int endTime)
        {
            _lotteryId = lotteryId;
            _endTime = endTime;
            // Starts from the settings and the owner's current throne grade, before any server
            // state has arrived.
            _lottery = new LotteryModel(DataHelper.GetLottery(_lotteryId), endTime, Main.Instance.Session.Owner.ThroneRoomGrade);
        }

        public event Action OnLotteryChanged;
        public event Action OnLockChanged;
        public event Action<SpinLotteryRewardResponse> OnResponse;
        public FestivalAdController AdController { set; get; }

        public void ForceRequestLotteryState() 
        {
            LotteriesCommands.GetLotteryState(_lotteryId);
        }

        public ILotteryModel CurrentLottery { get { return _lottery; } }

        public void SpinForDiamond()
        {
            if (IsLocked())
            {
                Logger.Error("lottery already locked by request !");
                return;
            }
            // The lock blocks a second spin until ProcessLotteryReward receives this request's
            // response.
            Lock();
            LotteriesCommands.SendSpinLotteryForResource(_lotteryId, _lottery.GetDiamondsSpinPrice(), ResourceType.DIAMOND, ProcessLotteryReward);
        }

        public void SpinForEventResource()
        {
            if (IsLocked())
            {
                Logger.Error("lottery already locked by request !");
                return;
            }
            Lock();
            LotteriesCommands.SendSpinLotteryForResource(_lotteryId, _lottery.GetResourcesSpinPrice(), _lottery.GetEventResourceType(), ProcessLotteryReward);
        }

        /// <summary>
        /// Runs as the callback of SendSpinLotteryForResource. Outside our normal location it only
        /// logs a warning, then still unlocks and forwards the response.
        /// </summary>
        private void ProcessLotteryReward(SpinLotteryRewardResponse rewardResponse)
        {
            if (!Game.IsOurNormalLocation())
            {
                Logger.Warning("LotteryController.ProcessLotteryReward no game");
            }
            Unlock();
            if (OnResponse != null)
            {
                OnResponse(rewardResponse);
            }
        }

        /// <summary>
        /// OnLockChanged is raised on both lock and unlock, so listeners can read IsLocked after
        /// either change.
        /// </summary>
        private void Lock()
        {
            _locked = true;
            if (OnLockChanged != null)
            {
                OnLockChanged();
            }
        }

        private void Unlock()
        {
            _locked = false;
            if (OnLockChanged != null)
            {
                OnLockChanged();
            }
        }

        public bool IsLocked() { return _locked; }

        public void SetState(LotteryStateResponse state)
        {
            // A state built for a different throne grade is dropped. For example, a response for
            // grade 3 is ignored when the owner's throne is grade 4.
            if (Main.Instance.Session.Owner.ThroneRoomGrade != state.ThroneGrade)
            {
                Logger.WarningFormat("LotteryController.SetState Lottery for {0} throne grade, our throne is {1} - skip", state.ThroneGrade, Main.Instance.Session.Owner.ThroneRoomGrade);
                return;
            }
            // The model is rebuilt from the settings before the state is applied, so nothing from
            // the previous model carries over.
            _lottery = new LotteryModel(DataHelper.GetLottery(_lotteryId), _endTime, state.ThroneGrade);
            _lottery.UpdateState(state);
            if (OnLotteryChanged != null)
            {
                OnLotteryChanged();
            }
        }

        public void OnThroneRoomUpgraded()
        {
            // The new model has no server state until the requested response reaches SetState, and
            // listeners are notified right away with that bare model.
            _lottery = new LotteryModel(DataHelper.GetLottery(_lotteryId), _endTime, Main.Instance.Session.Owner.ThroneRoomGrade);
            ForceRequestLotteryState();
            if (OnLotteryChanged != null)
            {
                OnLotteryChanged();
            }
        }

        public int GetEndTime() { return _endTime;}

		public string GetDialogIconName() { return DataHelper.GetLottery(_lotteryId).DialogIcon; }

        public int GetLotteryId() { return _lotteryId; }

        /// <summary>
        /// Gives the reward locally first, then increments the prize's given count and raises its
        /// event, then reports the prize to the server. Outside our normal location nothing
        /// happens.
        /// </summary>
        public void ApplyPrize(ILotteryPrize prize, Sh.Settings.Reward reward)
        {
            if (Game.IsOurNormalLocation())
            {
                RewardsManager.GiveWithoutCheck(new List<Reward> {reward});
                prize.GiveOutReward(reward);
                LotteriesCommands.ApplyPrize(_lotteryId);
            }
        }

        private LotteryModel _lottery;
        private readonly int _lotteryId;
        private readonly	int _endTime;
        private bool _locked = false;
    }
}
