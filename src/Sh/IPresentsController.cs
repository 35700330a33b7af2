/*
 * Keeps presents received per character id and a separate set of reserved presents. Both sets can
 * be replaced in bulk or added to at runtime, and received presents can also come from a
 * notification. It tracks which presents are viewed or expired, counts reserved copies, and buys
 * or sends a present to a recipient. It also exposes an OnPresentsChanged event and takes part in
 * game-time updates as an ITimeDependentBehaviour.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
    public interface IPresentsController : ITimeDependentBehaviour
    {
        event PresentsChangedDelegate OnPresentsChanged;

        void SetReceivedPresents(int characterId, IEnumerable<IPresentData> presents);

        void AddReceivedPresentFromNotification(IPresentData present, int notificationId);

        void AddReceivedPresentInRuntime(int characterId, IPresentData present);

        bool RemoveReceivedPresentInRuntime(int characterId, IPresentData present);

        IEnumerable<IPresentData> GetReceivedPresents(int characterId);

        void SetReservedPresents(IEnumerable<IPresentData> presents);

        void AddReservedPresentInRuntime(IPresentData present);

        IEnumerable<IPresentData> GetReservedPresents();

        bool IsReservedPresent(IPresentData present);

        /// <summary>
        /// Takes the recipient id, the sender visibility state and a description text along with
        /// the present.
        /// </summary>
        void TryBuyOrSendPresent(IPresentData present, int recipientId, ReceievedPresentEntry.Types.VisibilityState visibilityState, string description);

        bool HasAnyNotViewedPresents();

        bool IsNotViewedPresent(int characterId, IPresentData present);

        void TryMarkAsViewed(IPresentData present);

        void MarkAllPresentsAsViewed();

        bool IsExpired(IPresentData presentDaata);

        int GetReservedPresentsCount(IPresentData present);

        void Dispose();
    }
}
