/*
 * Holds the client view of an active coop battle map and keeps it in step with the server.
 * UpdateState takes the pushed coop state and feeds the entry to the participants and points
 * holders. Ping ticks and each player action request active coop details with the last known
 * history version. HandleDetails applies the reply to history and points, then acknowledges the
 * ping. New history frames become start-battle, modifier and resurrection events, and
 * UpdateGameTime detects when the active battle completes.
 */
using System;
using System.Collections.Generic;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using CoopHistory = Sh.Coop.BattleMap.History.CoopHistory;

namespace Sh.Coop.BattleMap
{
    public class CoopBattleMap : ICoopBattleMap, ICoopStatePingHolder
    {
        public event Action OnStateChanged;
        public event Action<ICoopBattlePoint> OnStartBattle;
        public event Action<ICoopBattlePoint> OnFinishBattle;
        public event Action<ICoopChooseModifierPoint> OnChooseModifiersComplete;
        public event Action<ICoopUnit> OnResurrectionComplete;
        
        /// <summary>
        /// Active coop from the last UpdateState, null when not active; IsActive and the finishing
        /// checks test it.
        /// </summary>
        private CoopEntry _entry;
        private readonly CoopParticipantsHolder _participants;
        private readonly CoopPointsHolder _points;
        private readonly CoopBattleModifiersHolder _modifiers;
        private readonly CoopHistory _history;
        private readonly CoopStatePing _ping;
        /// <summary>
        /// Point pinned by EnableFastPing; while set, pings sync it instead of the selected point.
        /// </summary>
        private ICoopPoint _pointToPing;
        /// <summary>
        /// Remembered so DisableFastPing falls back to medium rather than slow speed.
        /// </summary>
        private bool _mediumPingEnabled;
        /// <summary>
        /// Set by FireStartBattle and cleared when TryFireFinishBattle fires OnFinishBattle; while
        /// null no finish is checked.
        /// </summary>
        private ICoopBattlePoint _activeBattlePoint;
        /// <summary>
        /// Whether the first sync after becoming active was sent; OnDestroyLocation clears it so
        /// the next active UpdateState syncs again.
        /// </summary>
        private bool _isActualized;
        /// <summary>
        /// False until a first batch of history frames is processed; that batch fills history
        /// without firing battle events.
        /// </summary>
        private bool _isHistoryActualized;
        private readonly System.Action _finishCoop;
        /// <summary>
        /// Set by WillBeDisposed to stop OnStateChanged from firing.
        /// </summary>
        private bool _willBeDisposed;

        /// <summary>
        /// Ping starts at slow speed. History changes are passed on as OnStateChanged, and location
        /// destruction resets the per-location flags; Dispose undoes both subscriptions.
        /// </summary>
        public CoopBattleMap(ICoopPointsFactory pointsFactory, ICoopParticipantFactory participantsFactory, ICoopHistoryFactory historyFactory, Action finishCoop)
        {
            _finishCoop = finishCoop;
            _points = new CoopPointsHolder(this, pointsFactory);
            _history = new CoopHistory(this, historyFactory);
            _participants = new CoopParticipantsHolder(this, participantsFactory);
            _modifiers = new CoopBattleModifiersHolder(this);
            _ping = new CoopStatePing(this, GameSettings.CoopBattleMapPingSettings);
            _ping.Slow();
            _history.OnHistoryChanged += CallChanged;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnDestroyLocation;
            CoopHistoryLocalStorage.Init();
        }

        /// <summary>
        /// A null or non-active state drops the entry. Only the nothing and disabled states also
        /// clear points, history and modifiers; other inactive states keep that data. The holders
        /// are updated either way, with null when inactive.
        /// </summary>
        public void UpdateState(CoopState state)
        {
            bool originalActiveState = _entry != null;
            if (state == null || state.Type != CoopState.Types.Type.COOP_STATE_ACTIVE)
            {
                if (state != null && (state.Type == CoopState.Types.Type.COOP_STATE_NOTHING || state.Type == CoopState.Types.Type.COOP_STATE_DISABLED))
                {
                    _pointToPing = null;
                    _points.Dispose();
                    _history.Clear();
                    _modifiers.Clear();
                    _isHistoryActualized = false;
                }

                _entry = null;
            }
            else
            {
                _entry = state.GetExtension(CoopStateActive.Ext).Coop;
            }

            _participants.UpdateState(_entry);
            _points.UpdateState(_entry);

            bool newActiveState = _entry != null;
            // After a location load, the first update that is active and not finishing sends one
            // immediate sync; _isActualized blocks repeats.
            if (IsActive() && !IsFinishing() && !_isActualized)
            {
                HandlePing();
                _isActualized = true;
            }
            // Fires when the active state flips either way, and on every update while finishing,
            // not only once; e.g. null to active fires once.
            if (originalActiveState != newActiveState || IsFinishing())
            {
                CallChanged();
            }

            // Also fires on each active update while the remote participant is leaving.
            if (IsActive() && !IsFinishing() && GetParticipants().GetRemote().IsLeaving())
            {
                CallChanged();
            }
        }

        public bool IsActive()
        {
            return _entry != null;
        }

        public bool IsFinishing()
        {
            // Active but past the end time, e.g. EndTime 1000 with ServerTime 1001; syncs and
            // history events stop in this phase.
            return _entry != null && _entry.EndTime < GameTime.ServerTime;
        }

        public int GetFinishTime()
        {
            if (_entry != null)
            {
                return _entry.EndTime;
            }
            return GameTime.ServerTime;
        }

        public bool IsCoopTimeEnded()
        {
            // True once ServerTime is more than EndTime minus 600; with EndTime 10000 it turns
            // true once ServerTime passes 9400.
            return _entry != null && _entry.EndTime - 600 < GameTime.ServerTime;
        }

        /// <summary>
        /// Without an active entry nothing happens; otherwise the finish callback runs, the
        /// location returns to its default state, then the server is told, in that order.
        /// </summary>
        public void Finish()
        {
            if (_entry == null)
            {
                return;
            }
            if (_finishCoop != null)
            {
                _finishCoop();
            }
            LocationState.MainStateCoopBattleMap.SwitchToDefaultState();
            CoopCommands.SendFinishCoop();
        }

        public bool IsUnderBattleNow()
        {
            return _history.IsUnderAnyBattleNow();
        }

        public bool IsPointUnderBattleNow(ICoopBattlePoint point)
        {
            return _history.IsUnderBattleNow(point);
        }

        public ICoopParticipantsHolder GetParticipants()
        {
            return _participants;
        }

        public ICoopPointsHolder GetPoints()
        {
            return _points;
        }

        public ICoopBattleModifiersHolder GetActiveModifiers()
        {
            return _modifiers;
        }

        public ICoopHistory GetHistory()
        {
            return _history;
        }

        /// <summary>
        /// Medium speed applies at once only when no point is pinned; otherwise it is just
        /// remembered and DisableFastPing applies it.
        /// </summary>
        public void EnableMediumPing()
        {
            if (_pointToPing == null)
            {
                _ping.Medium();
            }
            _mediumPingEnabled = true;
        }

        /// <summary>
        /// Sets slow speed even while a point is pinned for fast ping.
        /// </summary>
        public void DisableMediumPing()
        {
            _ping.Slow();
            _mediumPingEnabled = false;
        }

        public TravelZone GetTravelZone()
        {
            if (_entry == null)
            {
                Logger.Error("CoopBattleMap.GetTravelZone: _entry == null");
                return TravelZone.DefaultInstance;
            }
            return DataHelper.Coop.GetTravelZone(_entry.Map.ZoneId);
        }

        public void CallChanged()
        {
            if (_willBeDisposed)
            {
                return;
            }
            if (OnStateChanged != null)
            {
                OnStateChanged();
            }
        }

        /// <summary>
        /// Pings advance only while not finishing, but the finish-battle check still runs while
        /// finishing so a completed battle is still reported.
        /// </summary>
        public void UpdateGameTime()
        {
            if (!IsActive())
            {
                return;
            }
            if (!IsFinishing())
            {
                _ping.UpdateGameTime();
            }
            TryFireFinishBattle();
        }

        /// <summary>
        /// Pins the point and syncs it at once instead of waiting for the next ping tick.
        /// </summary>
        public void EnableFastPing(int pointId)
        {
            _ping.Fast();
            _pointToPing = _points.GetPoint(pointId);
            HandlePing();
        }

        public void DisableFastPing()
        {
            if (_mediumPingEnabled)
            {
                _ping.Medium();
            }
            else
            {
                _ping.Slow();
            }
            _pointToPing = null;
        }

        /// <summary>
        /// Syncs the pinned point now; does nothing if none is pinned.
        /// </summary>
        public void TryForcePing()
        {
            if (_pointToPing == null)
            {
                return;
            }
            Sync(_pointToPing);
        }

        /// <summary>
        /// Unlike Sync, sends the request without checking the active or finishing state; point may
        /// be null.
        /// </summary>
        public void Ping(ICoopBattlePoint point)
        {
            CoopCommands.SendGeActiveCoopDetails(_history.GetLastVersion(), point, HandleDetails);
            if (point != null)
            {
                point.SyncServerState();
            }
        }

        /// <summary>
        /// Shared by the five player actions below; while true each returns at once, with no
        /// request and no onResult call. It clears in the response callback, on location
        /// destruction and in Dispose.
        /// </summary>
        private bool _waitingForServerState;
        public bool IsWaitingForServerState()
        {
            return _waitingForServerState;
        }

        public void SelectPoint(ICoopPoint point, System.Action onResult)
        {
            if (_waitingForServerState)
            {
                return;
            }
            _waitingForServerState = true;
            CoopCommands.SendSelectPoint(point, _history.GetLastVersion(), response =>
            {
                _waitingForServerState = false;
                HandleDetails(response);
                if (onResult != null)
                {
                    onResult();
                }
            });
        }

        public void TogglePointReadyState(ICoopPoint point, System.Action onResult)
        {
            if (_waitingForServerState)
            {
                return;
            }
            _waitingForServerState = true;
            // Requests the opposite of the local participant's current ready state on the point.
            bool setReady = !_points.IsReady(point, _participants.GetLocal());
            CoopCommands.SendSetReadyPoint(point, _history.GetLastVersion(), setReady, response =>
            {
                _waitingForServerState = false;
                HandleDetails(response);
                if (onResult != null)
                {
                    onResult();
                }
            });
        }

        public void CompletePoint(ICoopPoint point, System.Action onResult)
        {
            if (_waitingForServerState)
            {
                return;
            }
            _waitingForServerState = true;
            CoopCommands.SendCompletePoint(point, _history.GetLastVersion(), response =>
            {
                _waitingForServerState = false;
                HandleDetails(response);
                if (onResult != null)
                {
                    onResult();
                }
            });
        }

        public void SetBattlePointUnits(ICoopBattlePoint point, IEnumerable<int> units, System.Action onResult)
        {
            if (_waitingForServerState)
            {
                return;
            }
            _waitingForServerState = true;
            CoopCommands.SendSetBattlePointUnits(point.GetId(), units, _history.GetLastVersion(), response =>
            {
                _waitingForServerState = false;
                HandleDetails(response);
                if (onResult != null)
                {
                    onResult();
                }
            });
        }

        public void ChooseModifier(ICoopChooseModifierPoint point, ICoopBattleModifier modifier, System.Action onResult)
        {
            if (_waitingForServerState)
            {
                return;
            }
            _waitingForServerState = true;
            CoopCommands.SendChooseModifierAtPoint(point, modifier, _history.GetLastVersion(), response =>
            {
                _waitingForServerState = false;
                HandleDetails(response);
                if (onResult != null)
                {
                    onResult();
                }
            });
        }

        /// <summary>
        /// Explicit entry for the ping holder interface; forwards to the private HandlePing.
        /// </summary>
        void ICoopStatePingHolder.HandlePing()
        {
            HandlePing();
        }

        private void CallPong()
        {
            _ping.HandlePong();
        }

        /// <summary>
        /// Syncs the pinned point, or the selected point when none is pinned; skipped while
        /// inactive or finishing.
        /// </summary>
        private void HandlePing()
        {
            if (!IsActive() || IsFinishing())
            {
                return;
            }
            ICoopPoint point = _pointToPing ?? GetPoints().GetSelected();
            Sync(point);
        }

        /// <summary>
        /// When inactive or finishing it acknowledges the ping at once instead of sending a
        /// request. Otherwise it requests details since the last history version and has the point,
        /// if any, sync its own server state.
        /// </summary>
        private void Sync(ICoopPoint point)
        {
            if (!IsActive() || IsFinishing())
            {
                _ping.HandlePong();
                return;
            }
            CoopCommands.SendGeActiveCoopDetails(_history.GetLastVersion(), point, HandleDetails);
            if (point != null)
            {
                point.SyncServerState();
            }
        }

        /// <summary>
        /// Applies a reply in order: history changes (new frames go to HandleActualizeHistory),
        /// selected point state, then the point entry if present and the point is known. If the
        /// selected point still lacks server state and has no pending request, another sync is
        /// sent. The ping is acknowledged last, or at once when inactive or finishing.
        /// </summary>
        private void HandleDetails(ActiveCoopDetailsResponse response)
        {
            if (!IsActive() || IsFinishing())
            {
                CallPong();
                return;
            }
            _history.ProcessChanges(response.History, HandleActualizeHistory);
            _points.ProcessChanges(response.SelectedPointState);
            if (response.HasPointEntry)
            {
                ICoopPoint point = _points.GetPoint(response.PointEntry.TravelPointId);
                if (point != null)
                {
                    point.Refresh(response.PointEntry);
                }
            }
            ICoopPoint selectedPoint = _points.GetSelected();
            if (selectedPoint != null && !selectedPoint.HasServerState() && !selectedPoint.IsWaitingForServerState())
            {
                Sync(selectedPoint);
            }
            CallPong();
        }

        /// <summary>
        /// Only frames after the first processed batch fire events; e.g. a first reply with five
        /// frames fires nothing and sets _isHistoryActualized, and a later reply with one battle
        /// frame fires OnStartBattle. Any non-empty batch raises OnStateChanged.
        /// </summary>
        private void HandleActualizeHistory(IList<ICoopHistoryFrame> newFrames)
        {
            if (!IsActive() || IsFinishing())
            {
                return;
            }
            foreach (ICoopHistoryFrame frame in newFrames)
            {
                if (_isHistoryActualized)
                {
                    TryFireNewHistoryFrame(frame);
                }
            }
            _isHistoryActualized = true;
            if (newFrames.Count > 0)
            {
                CallChanged();
            }
        }

        /// <summary>
        /// Frame types other than battle, choose modifiers and resurrection are ignored.
        /// </summary>
        private void TryFireNewHistoryFrame(ICoopHistoryFrame frame)
        {
            switch (frame.Type)
            {
                case CoopHistoryEntry.Types.Type.POINT_BATTLE:
                    FireStartBattle((frame as ICoopHistoryFrameBattle));
                    break;
                case CoopHistoryEntry.Types.Type.POINT_CHOOSE_MODIFIERS:
                    FireChooseModifierComplete((frame as ICoopHistoryFrameChooseModifiers));
                    break;
                case CoopHistoryEntry.Types.Type.RESURRECT_UNIT:
                    FireResurrectionComplete(frame as CoopHistoryFrameResurrectUnit);
                    break;
            }
        }

        /// <summary>
        /// A battle frame for an unknown point is dropped; otherwise that point becomes the active
        /// battle TryFireFinishBattle watches.
        /// </summary>
        private void FireStartBattle(ICoopHistoryFrameBattle frame)
        {
            ICoopBattlePoint battlePoint = _points.GetBattlePoint(frame.GetPointId());
            if (battlePoint == null)
            {
                return;
            }
            _activeBattlePoint = battlePoint;
            if (OnStartBattle != null)
            {
                OnStartBattle(battlePoint);
            }
        }

        /// <summary>
        /// No event when the point is unknown or is not a choose-modifier point.
        /// </summary>
        private void FireChooseModifierComplete(ICoopHistoryFrameChooseModifiers frame)
        {
            ICoopChooseModifierPoint point = _points.GetPoint(frame.GetPointId()) as ICoopChooseModifierPoint;
            if (point != null && OnChooseModifiersComplete != null)
            {
                OnChooseModifiersComplete(point);
            }
        }

        private void FireResurrectionComplete(CoopHistoryFrameResurrectUnit frame)
        {
            if (OnResurrectionComplete != null)
            {
                OnResurrectionComplete(frame.GetUnit());
            }
        }

        /// <summary>
        /// Looks at the latest battle frame in history, which may not be the active battle point.
        /// It fires OnFinishBattle when that frame's point is known, the frame is complete and not
        /// yet stored as completed. Marking it first keeps later ticks from firing it again.
        /// </summary>
        private void TryFireFinishBattle()
        {
            if (!IsActive() || _activeBattlePoint == null)
            {
                return;
            }

            ICoopHistoryFrameBattle lastHistoryBattleFrame = _history.GetLastBattle();
            if (lastHistoryBattleFrame != null)
            {
                ICoopBattlePoint point = _points.GetBattlePoint(lastHistoryBattleFrame.GetPointId());
                if (point != null 
                    && !CoopHistoryLocalStorage.IsCompletedHistoryFrame(lastHistoryBattleFrame)
                    && lastHistoryBattleFrame.IsComplete(true))
                {
                    CoopHistoryLocalStorage.MarkFrameCompleted(lastHistoryBattleFrame);
                    _activeBattlePoint = null;
                    if (OnFinishBattle != null)
                    {
                        OnFinishBattle(point);
                    }
                }
            }
        }

        /// <summary>
        /// Resets per-location flags so a pending action stops blocking and the next active
        /// UpdateState syncs again.
        /// </summary>
        private void OnDestroyLocation()
        {
            _isActualized = false;
            _waitingForServerState = false;
            _points.OnDestroyLocation();
        }

        /// <summary>
        /// Disables pinging, resets every flag, releases the holders and removes both subscriptions
        /// made in the constructor.
        /// </summary>
        public void Dispose()
        {
            _waitingForServerState = false;
            _pointToPing = null;
            _ping.Disable();
            _activeBattlePoint = null;
            _isActualized = false;
            _isHistoryActualized = false;
            _points.Dispose();
            _history.Clear();
            _modifiers.Dispose();
            _participants.Dispose();
            _history.OnHistoryChanged -= CallChanged;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnDestroyLocation;
        }

        /// <summary>
        /// Only silences OnStateChanged; other events and requests keep working until Dispose.
        /// </summary>
        public void WillBeDisposed()
        {
            _willBeDisposed = true;
        }
    }
}
