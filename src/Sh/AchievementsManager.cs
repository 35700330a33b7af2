using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Achievements;
using LevelInfo = Sh.Settings.Achievement.Types.LevelInfo;

namespace Sh
{
    /// <summary>
    /// The player's achievements as the server keeps them: per achievement its reached level
    /// (crowns), its progress and the rewards of reached levels that are not collected yet.
    /// ChangedEvent tells of any change, ClaimRewardEvent of a collected reward.
    /// </summary>
    public class AchievementsManager : IEnumerable<AchievementEntry>
    {
        public readonly LockableVoidEvent ChangedEvent = new LockableVoidEvent();

        public event Action<AchievementData> ClaimRewardEvent;

        private readonly Dictionary<int, AchievementEntry> _entries = new Dictionary<int, AchievementEntry>();
        private bool _inited;

        public bool IsInited()
        {
            return _inited;
        }

        /// <summary>
        /// The whole state: entries that are not in it are dropped.
        /// </summary>
        public void Init(IEnumerable<AchievementEntry> entries)
        {
            _entries.Clear();
            _inited = true;
            ApplyChanges(entries);
        }

        public void ApplyChanges(IEnumerable<AchievementEntry> entries)
        {
            foreach (AchievementEntry entry in entries)
            {
                _entries[entry.Id] = entry;
            }
            ChangedEvent.Call();
        }

        /// <summary>
        /// The player's entry of the achievement; an achievement without one is at level 0 with
        /// no progress.
        /// </summary>
        public AchievementEntry GetSuitableAchievementEntry(Achievement achievement)
        {
            AchievementEntry entry;
            return _entries.TryGetValue(achievement.Id, out entry) ? entry : new AchievementEntry(achievement.Id, 0, 0, null);
        }

        /// <summary>
        /// The settings of the level the entry reached (the first level before any is reached).
        /// </summary>
        public LevelInfo GetLevelInfo(Achievement achievement, AchievementEntry entry)
        {
            if (achievement.LevelsList.Count == 0)
            {
                return null;
            }
            LevelInfo reached = achievement.LevelsList.Where(level => level.Level <= entry.Level).OrderBy(level => level.Level).LastOrDefault();
            return reached ?? achievement.LevelsList[0];
        }

        public int GetMaxAchievementLevel(Achievement achievement)
        {
            return achievement.LevelsList.Count == 0 ? 0 : achievement.LevelsList.Max(level => level.Level);
        }

        /// <summary>
        /// A reached level's rewards wait to be collected.
        /// </summary>
        public bool CanClaimReward(Achievement achievement, AchievementEntry entry)
        {
            return achievement != null && entry != null && !entry.LevelRewardsNullOrEmpty;
        }

        /// <summary>
        /// Collects the rewards of the lowest reached level that has them: the server is told,
        /// the rewards are given, and the entry keeps the other levels' rewards.
        /// </summary>
        public void TryCollectActiveAchievementReward(AchievementData data)
        {
            AchievementEntry entry = GetSuitableAchievementEntry(data.Data);
            if (!CanClaimReward(data.Data, entry))
            {
                return;
            }
            LevelReward levelReward = entry.LevelRewardsList.OrderBy(reward => reward.Level).First();
            ServerConnector.Instance.Send(new ExtendedGameRequest<ClaimAchievementRewardRequest>(BaseRequest.Types.Type.CLAIM_ACHIEVEMENT_REWARD,
                ClaimAchievementRewardRequest.Cmd, new ClaimAchievementRewardRequest(entry.Id, levelReward.Level)));
            RewardsManager.Give(levelReward.RewardsList);
            _entries[entry.Id] = new AchievementEntry(entry.Id, entry.Level, entry.Progress, entry.LevelRewardsList.Where(reward => reward != levelReward).ToList());
            if (ClaimRewardEvent != null)
            {
                ClaimRewardEvent(data);
            }
            ChangedEvent.Call();
        }

        /// <summary>
        /// Crowns are the reached levels of all achievements.
        /// </summary>
        public int GetCurrentCrowns()
        {
            return _entries.Values.Sum(entry => entry.Level);
        }

        /// <summary>
        /// A CRC-32 of every entry's id, level and progress, to tell whether they changed.
        /// </summary>
        public uint GetCrc32()
        {
            uint crc = 0xFFFFFFFF;
            foreach (AchievementEntry entry in _entries.Values.OrderBy(e => e.Id))
            {
                foreach (int value in new[] { entry.Id, entry.Level, entry.Progress })
                {
                    for (int shift = 0; shift < 32; shift += 8)
                    {
                        crc ^= (uint) (value >> shift) & 0xFF;
                        for (int bit = 0; bit < 8; bit++)
                        {
                            crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                        }
                    }
                }
            }
            return ~crc;
        }

        public void Clear()
        {
            _entries.Clear();
            _inited = false;
        }

        public IEnumerator<AchievementEntry> GetEnumerator()
        {
            return _entries.Values.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
