/*
 * Room resource collection: readiness, collecting optionally in silence, produced resource type
 * and whether a sound plays.
 */
using Sh.Settings;

namespace Sh.Rooms
{
    public interface IResourceCollector
    {
        bool IsReadyToCollect();
        ResourcesCollection Collect(bool silent = false);
        ResourceType GetProducibleResource();
        bool HasCollectSound();
    }
}
