/*
 * Declares the callbacks for rewarded video: availability changes, start with a placement name,
 * and cancellation.
 */
namespace Sh.Ad
{
    public interface IAdEventsListener
    {
        void RewardVideoAvailable(bool isAvailable);
        void RewardVideoStart(string placement);
        void RewardVideoCanceled();
    }
}
