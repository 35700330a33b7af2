/*
 * Declares festival global progress as long current and max values, all rewards, and a main
 * resource type; a delegate reports a completed progress by int id.
 */
using System.Collections.ObjectModel;
using Sh.Settings;

namespace Sh.Festivals.GlobalProgress
{
    public delegate void FestivalGlobalProgressCompletedDelegate(int progressId);

    public interface IFestivalGlobalProgressManager
    {
        long GetMaxValue();

        long GetCurrentValue();

        ReadOnlyCollection<IFestivalGlobalProgressReward> GetAllSortedRewards();

        ResourceType GetMainResourceType();
    }
}
