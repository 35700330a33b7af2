/*
 * Base class for a point on the cooperative battle map, combining static travel-point data,
 * content looked up by the server's content point id, and the latest server entry. Subclasses
 * supply a description fallback, read their own extension of the entry in RefreshServerState, and
 * may fetch extra data in SendSyncServerState. SyncServerState marks the point as waiting and
 * sends that request; Refresh stores a new entry, runs the subclass refresh, clears the waiting
 * flag and raises OnServerStateChanged. Selection, readiness and completion are taken from the
 * battle map and its points holder rather than stored here.
 */
using System;
using System.Linq;
using Sh.Coop.BattleMap.Presenters;
using Sh.Coop.BattleMap.History;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Points
{
    public abstract class CoopPoint : ICoopPoint
    {
        protected readonly TravelPoint StaticData;
        protected readonly CoopPointContent Content;
        protected ICoopBattleMap BattleMap;
        private CoopPointEntry _serverState;
        private readonly RestrictionsCollection _restrictions;
        private readonly RestrictionContext _restrictionsContext;

        /// <summary>
        /// Set only by Refresh, so a point built from the constructor's entry alone still reports
        /// no server state.
        /// </summary>
        private bool _hasServerState;
        private bool _waitingForServerState;
        /// <summary>
        /// Guards PerformCompletePoint against a second request; it is cleared only when the battle
        /// map calls back.
        /// </summary>
        private bool _waitingForComplete;
        private bool _completed;


        protected CoopPoint(TravelPoint staticData, CoopPointEntry serverState, ICoopBattleMap battleMap)
        {
            StaticData = staticData;
            Content = DataHelper.Coop.GetTravelPointContent(serverState.CoopContentPointId);
            _serverState = serverState;
            _completed = _serverState.Completed;
            BattleMap = battleMap;

            _restrictions = new RestrictionsCollection(staticData.RestrictionsList);
            _restrictionsContext = RestrictionContext.Simple;
        }


        public event Action OnVisit;
        public event Action OnServerStateChanged;
        public event Action OnDispose;


        protected abstract string GetCustomDescriptionLid();
        public abstract void RefreshServerState();
        public abstract CoopPointPresenter CreatePresenter();


        #region Simple content

        public virtual bool HasServerState()
        {
            return _hasServerState;
        }

        public bool IsWaitingForServerState()
        {
            return _waitingForServerState;
        }

        public int GetId()
        {
            return StaticData.Id;
        }

        /// <summary>
        /// Prefers the content's title and falls back to the static point title when it is null or
        /// empty; GetDescriptionLid falls back to the subclass key in the same way.
        /// </summary>
        public string GetTitleLid()
        {
            if (!string.IsNullOrEmpty(Content.Title))
                return Content.Title;

            return StaticData.Title;
        }

        public string GetIconName()
        {
            return Content.Icon;
        }

        public string GetDescriptionLid()
        {
            if (!string.IsNullOrEmpty(Content.Description))
                return Content.Description;

            return GetCustomDescriptionLid();
        }

        public bool IsAvailable()
        {
            return _restrictions.Check(_restrictionsContext);
        }

        /// <summary>
        /// Localizes the first unmet restriction's description, or returns an empty string when
        /// there is none.
        /// </summary>
        public string GetRestrictionMessage()
        {
            var result = _restrictions.CheckOrGetNotCompletedDescriptions(_restrictionsContext);
            var msgLid = result.NotCompletedData.FirstOrDefault();
            return string.IsNullOrEmpty(msgLid)
                ? string.Empty
                : Localization.Get(msgLid);
        }

        /// <summary>
        /// True only when the server marked the point completed and the subclass check also agrees;
        /// the base check always agrees.
        /// </summary>
        public bool IsCompleted()
        {
            if (_completed == false)
                return false;

            return IsCompletedInternal();
        }

        protected virtual bool IsCompletedInternal()
        {
            return true;
        }

        public bool IsSelected()
        {
            var selected = BattleMap.GetPoints().GetSelected();
            return selected != null && selected.GetId() == GetId();
        }

        #endregion


        public void PerformSelect(Action onResult)
        {
            BattleMap.SelectPoint(this, onResult);

            OnServerStateChanged?.Invoke();
        }

        public bool IsReady(ICoopParticipant participant)
        {
            return BattleMap.GetPoints().IsReady(this, participant);
        }

        public void ToggleReadyState(Action onResult)
        {
            if (!CanChangePoint())
            {
                onResult?.Invoke();
                return;
            }

            BattleMap.TogglePointReadyState(this, onResult);

            OnServerStateChanged?.Invoke();
        }

        /// <summary>
        /// Blocks changes while completion is pending, before the first Refresh, and while the
        /// history's last frame for this point is unfinished; a point with no frames can change.
        /// </summary>
        public virtual bool CanChangePoint()
        {
            if (_waitingForComplete)
                return false;
            if (!HasServerState())
                return false;

            var lastFrame = BattleMap.GetHistory().GetLastFrame(GetId());
            return lastFrame == null || lastFrame.IsComplete(true);
        }

        /// <summary>
        /// Requires this point to be the selected one and every participant on the map to be ready
        /// on it.
        /// </summary>
        public virtual bool CanCompletePoint()
        {
            if (_waitingForComplete)
                return false;
            if (!IsSelected())
                return false;

            var holder = BattleMap.GetParticipants();
            foreach (var participant in holder)
            {
                if (!IsReady(participant))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only the local leader may complete the point, and only one request may be pending at a
        /// time. Returns false when refused and true once the request is sent.
        /// </summary>
        public bool PerformCompletePoint()
        {
            if (!BattleMap.GetParticipants().LocalIsLeader())
                return false;
            if (_waitingForComplete)
                return false;

            _waitingForComplete = true;

            BattleMap.CompletePoint(this, () => { _waitingForComplete = false; });

            return true;
        }


        protected void CallPointChanged()
        {
            OnServerStateChanged?.Invoke();
        }

        private void CallOnVisit()
        {
            OnVisit?.Invoke();
        }

        /// <summary>
        /// Fast ping is enabled only for an available, uncompleted point while coop time remains;
        /// OnVisit is raised in either case.
        /// </summary>
        public void Visit()
        {
            if (!IsAvailable() || IsCompleted() || BattleMap.IsCoopTimeEnded())
            {
                CallOnVisit();
                return;
            }

            BattleMap.EnableFastPing(GetId());

            CallOnVisit();
        }

        /// <summary>
        /// Skips sending while an earlier request is pending. The flag is cleared only by Refresh,
        /// so a request that never gets an entry back blocks later ones.
        /// </summary>
        public void SyncServerState()
        {
            if (_waitingForServerState)
                return;
            _waitingForServerState = true;

            SendSyncServerState();
        }

        protected virtual void SendSyncServerState()
        {
        }

        /// <summary>
        /// Entries for another travel point id are logged and ignored. The entry is stored before
        /// RefreshServerState because subclasses read their extension from it.
        /// </summary>
        public void Refresh(CoopPointEntry serverState)
        {
            if (serverState.TravelPointId != StaticData.Id)
            {
                Logger.ErrorFormat("Try update wrong point! (Expected: {0}, actual: {1})", serverState.TravelPointId,
                    StaticData.Id);
                return;
            }

            _serverState = serverState;
            _completed = _serverState.Completed;
            RefreshServerState();
            _hasServerState = true;
            _waitingForServerState = false;

            CallPointChanged();
        }

        /// <summary>
        /// Copies only the completed flag, and notifies listeners only when it actually changed.
        /// </summary>
        public void RefreshShort(CoopPointEntry pointEntry)
        {
            if (_serverState == null)
                return;
            if (_completed == pointEntry.Completed)
                return;

            _completed = pointEntry.Completed;
            CallPointChanged();
        }

        public void StopVisiting()
        {
            BattleMap.DisableFastPing();
        }

        public void CallChanged()
        {
            OnServerStateChanged?.Invoke();
        }

        public virtual void Dispose()
        {
            OnDispose?.Invoke();
        }
        
        protected int GetCoopContentPointId()
        {
            if (_serverState == null)
            {
                Logger.Error("CoopPoint.GetCoopContentPointId no serverState");
                return default;
            }

            return _serverState.CoopContentPointId;
        }

        /// <summary>
        /// Reads a protobuf extension from the stored entry; returns null and logs an error when no
        /// entry is stored.
        /// </summary>
        protected TExtension GetServerStateExtension<TExtension>(
            Google.ProtocolBuffers.GeneratedExtensionLite<CoopPointEntry, TExtension> extension)
            where TExtension : class
        {
            if (_serverState == null)
            {
                Logger.Error("CoopPoint.GetServerStateExtension no serverState");
                return default;
            }

            return _serverState.GetExtension(extension);
        }
    }
}
