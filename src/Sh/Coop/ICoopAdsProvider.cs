/*
 * Declares co-op ad state: whether a video can be watched, whether a resource can be got, and the
 * time left to watch.
 */
namespace Sh.Coop
{
    public interface ICoopAdsProvider
    {
        bool CanWatchVideo { get; }

        bool CanGetResource { get; }

        int TimeToWatchLeft { get; }
    }
}
