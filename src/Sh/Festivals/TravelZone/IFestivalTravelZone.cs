/*
 * Declares extracting visual rewards from a festival travel zone, filtered by a unique flag.
 */
using System.Collections.ObjectModel;
using Sh.Settings;

namespace Sh.Festivals.TravelZone
{
    public interface IFestivalTravelZone
    {
        ReadOnlyCollection<VisualReward> ExtractRewards(bool unique);
    }
}
