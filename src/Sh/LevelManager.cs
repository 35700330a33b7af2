/*
 * Tracks the player's experience, derives the current level from the levels table and claims
 * level-up rewards from the server. Init or InitForVisit must run first; AddExperience later moves
 * experience, which either plays a gain sound or switches level through SetLevel. Rewards are
 * requested one level at a time: TryGetNextLevelRewards sends a request, ShowRewardWindow handles
 * the reply and asks for the next level. In visit mode owner updates, sounds and reward requests
 * are skipped.
 */
using System;
using Sh.Audio;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
    public class LevelManager
    {
        /// <summary>
        /// Highest level whose rewards have been received, at least 1 after Init; the next request
        /// asks for this value plus one.
        /// </summary>
        private int _lastStoredLevel;
        /// <summary>
        /// True while a reward request awaits its reply, so only one is in flight at a time.
        /// </summary>
        private bool _rewardForLevelComandSent;
        private int _currentExperience;

        private bool _isVisit;
        public LevelManager()
        {
            CurrentLevel = null;
        }

        public readonly LockableVoidEvent ChangedEvent = new LockableVoidEvent();

        public Level CurrentLevel { get; private set; }

        private void SetExperience(int value)
        {
            _currentExperience = value;

            var level = GetLevelByExperience();

            // The first call after Init finds CurrentLevel null and goes to SetLevel, so it plays
            // no gain sound.
            if (CurrentLevel != null && level.Level_ == CurrentLevel.Level_ && !_isVisit)
                Main.Instance.Audio.PlaySound(SoundIds.UI_GainExp);
            else
                SetLevel(GetLevelByExperience());
        }

        private void SetLevel(Level value)
        {
            ChangedEvent.Lock();
            // Skipped on the first assignment so loading a saved level is not reported as a
            // level-up.
            if (CurrentLevel != null && !_isVisit)
            {
                Game.Instance.Location.Owner.SetLevel(value.Level_);
                Main.Instance.Session.Owner.SetLevel(value.Level_);

                FacebookManager.LogAchievedLevelEvent(value.Level_);
            }

            CurrentLevel = value;
            TryGetNextLevelRewards();
            // Handlers run once through Call, after the level and the reward request are both in
            // place.
            ChangedEvent.Unlock();
            ChangedEvent.Call();
        }

        private void TryGetNextLevelRewards()
        {
            if (_rewardForLevelComandSent)
                return;
            if (_isVisit)
                return;
            // Example: stored 3, current 5 sends a request for 4; its reply stores 4 and requests
            // 5; the reply for 5 stops here.
            if (_lastStoredLevel == CurrentLevel.Level_)
                return;

            _rewardForLevelComandSent = true;

            LevelCommands.SendGetLevelRewards(_lastStoredLevel + 1, GameTime.ServerTime);
        }

        /// <summary>
        /// Walks the levels table and returns the last level whose requirement does not exceed the
        /// experience. Example with requirements 0, 100 and 250: 150 returns the 100 level, 100
        /// returns it on exact match, 300 returns the 250 level. Experience below the first
        /// requirement returns the first level, and an empty table returns null.
        /// </summary>
        private Level GetLevelByExperience()
        {
            Level prevDetail = null;
            var levels = DataHelper.Levels.GetLevels();

            foreach (var level in levels)
            {
                if (_currentExperience == level.RequiredExperience)
                    return level;
                if (_currentExperience < level.RequiredExperience && prevDetail != null)
                    return prevDetail;
                prevDetail = level;
            }

            return prevDetail;
        }

        public void Init(int experience, int lastStoredLevel)
        {
            ChangedEvent.Lock();
            _isVisit = false;
            // A stored level of 0 becomes 1, so the first request asks for level 2.
            _lastStoredLevel = Math.Max(lastStoredLevel, 1);
            SetExperience(experience);
            Initialized = true;
            ChangedEvent.Unlock();
            ChangedEvent.Call();
        }

        public void InitForVisit(int currentLevel)
        {
            ChangedEvent.Lock();
            _isVisit = true;
            // Sets the level directly without experience, so experience stays 0 here.
            SetLevel(DataHelper.Levels.GetLevel(currentLevel));
            Initialized = true;
            ChangedEvent.Unlock();
            ChangedEvent.Call();
        }

        public void AddExperience(int experienceReward)
        {
            SetExperience(_currentExperience + experienceReward);
        }

        public bool Initialized { get; private set; }

        public void ShowRewardWindow(LevelRewardsResponse rewardsResponse)
        {
            Main.Instance.Audio.PlaySound(SoundIds.UI_GainLevel);
            // The reply's level becomes the stored level, so the TryGetNextLevelRewards call at
            // the end can request the following level.
            _lastStoredLevel = rewardsResponse.Level;
            _rewardForLevelComandSent = false;
            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<LevelUpDialog>(dialog =>
            {
                var realDialog = dialog as LevelUpDialog;
                if (realDialog == null)
                    return;

                realDialog.Init(_lastStoredLevel, rewardsResponse.RewardsList);
            });

            // The rewards are granted right away, while the dialog may wait in the queue.
            RewardsManager.GiveWithoutCheck(rewardsResponse.RewardsList);

            TryGetNextLevelRewards();
        }
    }
}
