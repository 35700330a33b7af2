using System;

namespace Sh.Ad
{
    /// <summary>
    /// Rewarded videos through the IronSource SDK: availability, showing a placement, and the
    /// SDK's availability changes and the open and close of a video passed on to the game.
    /// </summary>
    public class AdIronSourceVideoManager
    {
        public static readonly AdIronSourceVideoManager Instance = new AdIronSourceVideoManager();

        public event Action OnRewardVideoOpened;
        public event Action<string> OnRewardVideoStarted;
        public event Action OnRewardVideoCanceled;
        public event Action<bool> OnAvailabilityChangedEvent;

        private bool _rewarded;

        private AdIronSourceVideoManager()
        {
            IronSourceEvents.onRewardedVideoAdOpenedEvent += () => OnRewardVideoOpened?.Invoke();
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += available => OnAvailabilityChangedEvent?.Invoke(available);
            IronSourceEvents.onRewardedVideoAdRewardedEvent += () => _rewarded = true;
            // A video closed before its reward counts as cancelled.
            IronSourceEvents.onRewardedVideoAdClosedEvent += () =>
            {
                if (!_rewarded)
                    OnRewardVideoCanceled?.Invoke();
            };
        }

        public bool IsAvailable()
        {
            return IronSource.Agent.isRewardedVideoAvailable();
        }

        public bool IsAvailable(string placement)
        {
            return IsAvailable() && !IronSource.Agent.isRewardedVideoPlacementCapped(placement);
        }

        public void Show(string placement)
        {
            _rewarded = false;
            OnRewardVideoStarted?.Invoke(placement);
            IronSource.Agent.showRewardedVideo(placement);
        }
    }

    /// <summary>
    /// The same rewarded-video manager under the name the daily quests use.
    /// </summary>
    public static class AdBrirolorIronSourceVideoManager
    {
        public static AdIronSourceVideoManager Instance { get { return AdIronSourceVideoManager.Instance; } }
    }

    /// <summary>
    /// The same rewarded-video manager under the name the training rooms and ads chests use.
    /// </summary>
    public static class AdPiligrimIronSourceVideoManager
    {
        public static AdIronSourceVideoManager Instance { get { return AdIronSourceVideoManager.Instance; } }
    }
}
