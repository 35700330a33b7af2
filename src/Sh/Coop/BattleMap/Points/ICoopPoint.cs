/*
 * Declares one point on the co-op battle map. Server state comes in through Refresh, which needs a
 * non-null entry, or through RefreshShort, and HasServerState and IsWaitingForServerState report
 * on it. Callers select a point, toggle readiness and complete it through methods that take a
 * callback or return a bool. Visit and StopVisiting bracket a visit. OnVisit, OnServerStateChanged
 * and OnDispose report these changes.
 */
using JetBrains.Annotations;
using Sh.ServerInteraction;
using System;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopPoint
    {
        event Action OnVisit;

        event Action OnServerStateChanged;

        event Action OnDispose;

        void Refresh([NotNull] CoopPointEntry serverState);

        void RefreshShort(CoopPointEntry pointEntry);

        bool HasServerState();

        bool IsWaitingForServerState();

        int GetId();

        string GetTitleLid();

        string GetIconName();

        string GetDescriptionLid();

        bool IsAvailable();

        string GetRestrictionMessage();

        bool IsSelected();

        void PerformSelect([NotNull] Action onResult);

        bool IsReady([NotNull] ICoopParticipant participant);

        void ToggleReadyState([NotNull] Action onResult);

        /// <summary>
        /// CanChangePoint and CanCompletePoint are plain queries, unlike PerformCompletePoint,
        /// which attempts the action and reports by its bool.
        /// </summary>
        bool CanChangePoint();

        bool CanCompletePoint();

        /// <summary>
        /// Пытается выполнить действие (бой, выбор усилений), если возможно - возвращает True, иначе False
        /// </summary>
        bool PerformCompletePoint();

        bool IsCompleted();

        void Visit();

        void SyncServerState();

        void StopVisiting();

        void CallChanged();

        void Dispose();
    }
}
