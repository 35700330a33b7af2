/*
 * Tracks rewarded-video chests from three sources: the per-advertising entries of the server's ads
 * state, the ids whose video was shown and now await the server, and the rewards chosen from
 * settings by throne grade. GetAdvertisingState combines these with whether the video ad manager
 * has a video for the placement. ShowAdvertising starts a video only in the Available state and
 * marks the id waiting until ResetWaitingState. Changes are announced through the static
 * AdvertisingStatesChanged event. An instance subscribes to ads state commands in its constructor
 * and must be disposed to unsubscribe.
 */
using System;
using System.Collections.Generic;
using Sh.Ad;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Advertising.Types;
using static Sh.Settings.Resources.Types;

namespace Sh
{
    /// <summary>
    /// Rewarded videos of the ads chests: what the player watched in the current period (the
    /// server's ads state), whether a video can be watched now, and the rewards from the
    /// settings, chosen by the player's throne grade. A video that was shown waits for the
    /// server's answer (a notification) before the next one.
    /// </summary>
    public class AdvertisingVideoManager : IDisposable
    {
        public enum State
        {
            Available,
            Cooldown,
            WaitingServer,
            NoVideoAds
        }

        public static event Action AdvertisingStatesChanged;
        /// <summary>
        /// Raised with the advertising id after its rewards are given.
        /// </summary>
        public static event Action<int> RewardsReceived;

        /// <summary>
        /// The last ads state from the server, by advertising id. Each new state replaces it whole.
        /// </summary>
        private readonly Dictionary<int, AdsEntry> _entries = new Dictionary<int, AdsEntry>();
        /// <summary>
        /// Ids whose video was shown and whose waiting mark has not been reset yet.
        /// </summary>
        private readonly HashSet<int> _waitingServer = new HashSet<int>();

        public AdvertisingVideoManager()
        {
            AdVideoCommands.OnAdsState += SetState;
        }

        public static MainReward GetMainRewards(int advertisingId)
        {
            var rewards = GetRewardsForThrone(advertisingId);
            return rewards != null ? rewards.MainReward : null;
        }

        /// <summary>
        /// The resource given for each watched video, or null.
        /// </summary>
        public static ResourceValue GetResourceAsReward(int advertisingId)
        {
            var rewards = GetRewardsForThrone(advertisingId);
            if (rewards == null)
            {
                return null;
            }
            foreach (Reward reward in rewards.RewardsPerWatchList)
            {
                ResourcesReward resourcesReward = reward.GetExtension(ResourcesReward.Ext);
                if (resourcesReward == null)
                {
                    continue;
                }
                // Only the first resource of the first reward that has resources is returned.
                // Example: two resource rewards give the first resource of the first one.
                foreach (KeyValuePair<ResourceType, int> resource in ResourcesCollection.CreateFromData(resourcesReward.Resources))
                {
                    return new ResourceValue(resource.Key, resource.Value);
                }
            }
            return null;
        }

        public static void GiveRewards(int advertisingId, IList<Reward> rewards)
        {
            RewardsManager.Give(rewards);
            if (RewardsReceived != null)
            {
                RewardsReceived(advertisingId);
            }
        }

        public AdsEntry GetAdsEntry(int advertisingId)
        {
            AdsEntry entry;
            return _entries.TryGetValue(advertisingId, out entry) ? entry : null;
        }

        /// <summary>
        /// Seconds until the next video of the advertising can be watched.
        /// </summary>
        public int GetCooldownTime(int advertisingId)
        {
            AdsEntry entry = GetAdsEntry(advertisingId);
            if (entry == null || entry.WatchPeriod == null)
            {
                return 0;
            }
            // Example: next watch at 1000 and server time 940 give 60; a time already past gives
            // 0.
            return Math.Max(0, entry.WatchPeriod.NextWatchAvailableTime - GameTime.ServerTime);
        }

        public State GetAdvertisingState(int advertisingId)
        {
            // The order matters. A waiting video is reported even during a cooldown, and a
            // cooldown is reported even when no video is loaded.
            if (_waitingServer.Contains(advertisingId))
            {
                return State.WaitingServer;
            }
            if (GetCooldownTime(advertisingId) > 0 || IsWatchLimitReached(advertisingId))
            {
                return State.Cooldown;
            }
            Advertising advertising = DataHelper.Advertising.GetAdvertisingById(advertisingId);
            if (advertising == null || !AdIronSourceVideoManager.Instance.IsAvailable(advertising.Placement))
            {
                return State.NoVideoAds;
            }
            return State.Available;
        }

        public void ShowAdvertising(int advertisingId)
        {
            Advertising advertising = DataHelper.Advertising.GetAdvertisingById(advertisingId);
            if (advertising == null || GetAdvertisingState(advertisingId) != State.Available)
            {
                return;
            }
            // Marked waiting before the video starts, so the state turns WaitingServer at once and
            // a second call returns early.
            _waitingServer.Add(advertisingId);
            AdIronSourceVideoManager.Instance.Show(advertising.Placement);
            CallStatesChanged();
        }

        public void ResetWaitingState(int advertisingId)
        {
            if (_waitingServer.Remove(advertisingId))
            {
                CallStatesChanged();
            }
        }

        public void Dispose()
        {
            AdVideoCommands.OnAdsState -= SetState;
            _entries.Clear();
            _waitingServer.Clear();
        }

        private void SetState(AdsState state)
        {
            // Ids missing from the new state lose their entry, which ends their cooldown and limit
            // here.
            _entries.Clear();
            foreach (AdsEntry entry in state.EntriesList)
            {
                _entries[entry.Id] = entry;
            }
            CallStatesChanged();
        }

        /// <summary>
        /// The period's watches reached the advertising's limit, and the period has not ended.
        /// </summary>
        private bool IsWatchLimitReached(int advertisingId)
        {
            AdsEntry entry = GetAdsEntry(advertisingId);
            Advertising advertising = DataHelper.Advertising.GetAdvertisingById(advertisingId);
            if (entry == null || entry.WatchPeriod == null || advertising == null || advertising.WatchLimit == null)
            {
                return false;
            }
            // Example: start 1000, period 3600 and a limit of 3 watches. At time 2000 with 3
            // watches the limit holds; at 4700 the period is over and it does not, whatever the
            // count.
            bool periodRunning = GameTime.ServerTime < entry.WatchPeriod.StartTime + advertising.WatchLimit.PeriodDurationSec;
            return periodRunning && entry.WatchPeriod.WatchCount >= advertising.WatchLimit.WatchCount;
        }

        private static WatchRewardsByThrone GetRewardsForThrone(int advertisingId)
        {
            Advertising advertising = DataHelper.Advertising.GetAdvertisingById(advertisingId);
            if (advertising == null)
            {
                return null;
            }
            // Without a session the throne grade counts as 0.
            int throne = Main.Instance.Session != null ? Main.Instance.Session.Owner.ThroneRoomGrade : 0;
            WatchRewardsByThrone found = null;
            foreach (var rewards in advertising.WatchRewardsList)
            {
                // Picks the set with the highest FromThrone not above the grade. Example: sets
                // from 0, 5 and 10 with grade 7 give the one from 5. When every set starts above
                // the grade, the result is null.
                if (rewards.FromThrone <= throne && (found == null || rewards.FromThrone > found.FromThrone))
                {
                    found = rewards;
                }
            }
            return found;
        }

        private static void CallStatesChanged()
        {
            if (AdvertisingStatesChanged != null)
            {
                AdvertisingStatesChanged();
            }
        }
    }
}
