/*
 * Declares one festival's lifecycle by id. ShouldStartOrRestart and ShouldEnd pair with
 * StartOrRestart and End, and there is also a deactivated start variant. It updates game time,
 * applies content state from the server, handles ad notifications and sets its time interval.
 */
using Sh.ServerInteraction;

namespace Sh.Festivals
{
    public interface IFestivalEntry
    {
        int Id { get; }

        bool ShouldStartOrRestart();

        void StartOrRestart(Sh.ServerInteraction.FestivalEntry festivalEntry);

        void StartOrRestartDeactivated();

        bool ShouldEnd();

        void End();

        bool IsStartedAndActive();

        void UpdateGameTime();

        void UpdateContentStateFromServer(FestivalContentStateByTypeResponse state);

        void TryProcessAdWatching(ShowFestivalAdsNotification notification);

        void SetTimeInterval(int festivalEntryStartTime, int festivalEntryEndTime);
    }
}
