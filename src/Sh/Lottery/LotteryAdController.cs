using System;
using Sh.Ad;
using Sh.Festivals;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Lottery
{
    public class LotteryAdController
    {
        private static string LAST_TIME_WATCHING_AD_IN_LOTTERY = "LAST_TIME_WATCHING_AD_IN_LOTTERY";
        
        public event Action OnChanged;
        
        private ResourceType _rewardType;
        private int _rewardValue;
        private bool _initialized;
        private AdFestivalSettings _settings;
        private int _watchedCount;
        private int _lastResetTime;
        private bool _canShow;
        private bool _isLocked;
        /// <summary>
        /// -1 means "not yet loaded"; the first read pulls the saved value, defaulting to 0.
        /// </summary>
        private int _lastTimeWatching = -1;

        public bool CanShow
        {
            get
            {
                return _initialized && _canShow;
            }
            private set
            {
                if (_canShow == value)
                {
                    return;
                }
                _canShow = value;
                SendChanges();
            }
        }

        private int LastTimeWatching
        {
            get
            {
                if (_lastTimeWatching < 0)
                {
                    // Goes through the setter so the loaded value also triggers Refresh.
                    LastTimeWatching = SharedData.AccountDependent.LoadInt(LAST_TIME_WATCHING_AD_IN_LOTTERY, 0);
                }
                return _lastTimeWatching;
            }
            set
            {
                // Saves only on change, but Refresh runs on every set.
                if (_lastTimeWatching != value)
                {
                    SharedData.AccountDependent.SaveInt(LAST_TIME_WATCHING_AD_IN_LOTTERY, value);
                }

                _lastTimeWatching = value;
                Refresh();
            }
        }


        public void UpdateGameTime()
        {
            if (!_initialized)
            {
                return;
            }
            
            Refresh();
        }

        private void Refresh()
        {
            int serverTime = GameTime.ServerTime;
            // The counter resets only once the limit is reached and the period has passed since
            // the last reset.
            if (WatchedCount == _settings.MaxAmountInPeriod && _lastResetTime + _settings.Period <= serverTime)
            {
                WatchedCount = 0;
                _lastResetTime = serverTime;
            }

            // Both the per-period limit and the cooldown must allow it; the cooldown comparison is
            // strict, so the exact end second is still blocked.
            CanShow = WatchedCount < _settings.MaxAmountInPeriod && LastTimeWatching + _settings.ShowCooldown < serverTime;
        }

        private int WatchedCount
        {
            get { return _watchedCount; }
            set
            {
                _watchedCount = value;
                // Setting runs Refresh, which can in turn reset the count; SetState writes the
                // field directly to avoid that before settings exist.
                Refresh();
            }
        }

        public bool Initialized
        {
            get { return _initialized; }
        }

        public ResourceType RewardType
        {
            get { return _rewardType; }
        }

        public int RewardValue
        {
            get { return _rewardValue; }
        }

        public string ReplaceId
        {
            get { return _settings.ClientPlacement; }
        }

        /// <summary>
        /// Only the first value of the first reward is used; other reward types leave type and
        /// value unset.
        /// </summary>
        public void InitSettings(AdFestivalSettings settings)
        {
            _settings = settings;
            Reward firstReward = _settings.Rewards[0];
            if (firstReward.Type == Reward.Types.Type.RESOURCES_REWARD)
            {
                ResourcesReward resourcesReward = firstReward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
                Resources.Types.ResourceValue resources = resourcesReward.Resources.ValuesList[0];
                _rewardType = resources.Type;
                _rewardValue = resources.Value;
            }
        }

        /// <summary>
        /// Refresh needs settings, so InitSettings must come first.
        /// </summary>
        public void SetState(FestivalAdsEntry state)
        {
            _watchedCount = state.WatchedCount;
            _lastResetTime = state.LastResetTime;
            _initialized = true;
        }

        public void StartWatch()
        {
            if (CanShow)
            {
                // Stays locked until ProcessWatchedReward, or until the video closes without its
                // reward.
                IsLocked = true;
                AdIronSourceVideoManager.Instance.OnRewardVideoCanceled += OnRewardVideoCanceled;
                AdIronSourceVideoManager.Instance.Show(_settings.ClientPlacement);
            }
        }

        private void OnRewardVideoCanceled()
        {
            AdIronSourceVideoManager.Instance.OnRewardVideoCanceled -= OnRewardVideoCanceled;
            IsLocked = false;
        }

        public void ProcessWatchedReward()
        {
            AdIronSourceVideoManager.Instance.OnRewardVideoCanceled -= OnRewardVideoCanceled;
            IsLocked = false;
            WatchedCount++;
            LastTimeWatching = GameTime.ServerTime;
        }

        private void SendChanges()
        {
            if (OnChanged != null)
            {
                OnChanged();
            }
        }

        public bool IsLocked
        {
            get
            {
                return _isLocked;
            }
            private set
            {
                if (_isLocked != value)
                {
                    _isLocked = value;
                    SendChanges();
                }
            }
        }

        /// <summary>
        /// Seconds until a watch is possible; can be zero or negative once the wait is over.
        /// </summary>
        public int TimeToCanWatch
        {
            get
            {
                if (WatchedCount >= _settings.MaxAmountInPeriod)
                {
                    return _lastResetTime + _settings.Period - GameTime.ServerTime;
                }

                return LastTimeWatching + _settings.ShowCooldown - GameTime.ServerTime;
            }
        }

        public bool AdsEnabled
        {
            get
            {
                return AdIronSourceVideoManager.Instance.IsAvailable();
            }
        }
    }
}
