/*
 * Pushes the session's achievement progress to the Android achievements service through a Java
 * class. Init subscribes three handlers, and each one records its part of the state and then calls
 * TrySynchronizeAchievements, so the order in which they arrive does not matter. A sync runs only
 * when a change has been flagged and the game id bound to the device account is nonzero and equals
 * the game id set by AuthorizeCommand. A CRC stored per account skips sending data that has not
 * changed. Achievements are sent as pipe-separated id lists, split into unlock-only entries and
 * percentage-progress entries.
 */
using System.Text;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    public class AchievementsHelper : MonoBehaviour
    {
        /// <summary>
        /// Cleared just before SynchronizeAchievements runs, so if that method returns early
        /// because there is no session, nothing retries until the next change.
        /// </summary>
        private static bool _achievementChanged;
        /// <summary>
        /// Both ids start at 0, which blocks any sync until both have been reported.
        /// </summary>
        private static int _deviceAccountGameId;
        private static int _castleGameId;
        private static AndroidJavaClass _achievementsAndroid;

        private static AndroidJavaClass AchievementsAndroid
        {
            // The Java class handle is created on first use and reused afterwards.
            get { return _achievementsAndroid ?? (_achievementsAndroid = new AndroidJavaClass("com.my.hustlecastle.Achievements")); }
        }

        private static void AndroidCallOpenAchievements()
        {
            AchievementsAndroid.CallStatic("openAchievements");
        }

        private static void AndroidCallOpenQuests()
        {
            AchievementsAndroid.CallStatic("openQuests");
        }

        private static void AndroidCallOpenLeaderBoards()
        {
            AchievementsAndroid.CallStatic("openLeaderboards");
        }
        
        private static void SetAchievementsProgress(StringBuilder simpleAchievements, StringBuilder progressAchievements)
        {
            // A null builder is treated as length 0.
            var simpleAchievementsLength = (simpleAchievements == null ? 0 : simpleAchievements.Length);
            var progressAchievementsLength = (progressAchievements == null ? 0 : progressAchievements.Length);
            
            // When both lists have entries, a single combined call sends them; otherwise each
            // non-empty list gets its own call, and nothing is sent when both are empty.
            if (simpleAchievementsLength > 0 && progressAchievementsLength > 0)
            {
                AchievementsAndroid.CallStatic("unlockAchievementsAndSetProgress", simpleAchievements.ToString(), progressAchievements.ToString());
                return;
            }
            if (simpleAchievementsLength > 0)
            {
                AchievementsAndroid.CallStatic("unlockAchievements", simpleAchievements.ToString());
            }
            if (progressAchievementsLength > 0)
            {
                AchievementsAndroid.CallStatic("setAchievementsProgress", progressAchievements.ToString());
            }
        }
        
        public static void ResetAchievements()
        {
            // Only shows a message; no achievement state is reset.
            Main.Instance.GuiManager.ShowMessage("Reset only available in NOT_FOR_RELEASE on iOS/Android.");
        }

        public static void OpenAchievements()
        {
            AndroidCallOpenAchievements();
        }

        public static void OpenQuests()
        {
            AndroidCallOpenQuests();
        }

        public static void OpenLeaderboards()
        {
            AndroidCallOpenLeaderBoards();
        }
        
        private static void TrySynchronizeAchievements()
        {
            // For example, a device id of 42 and a castle id of 42 with a pending change will
            // sync, while a castle id of 7 keeps the change pending.
            if (_achievementChanged && _deviceAccountGameId != 0 && _deviceAccountGameId == _castleGameId)
            {
                _achievementChanged = false;
                SynchronizeAchievements();
            }            
        }

        public static void AchievementsChanged()
        {
            _achievementChanged = true;
            
            TrySynchronizeAchievements();
        }
        
        private static void DeviceAccountGameIdUpdated(int gameId)
        {
            _deviceAccountGameId = gameId;

            TrySynchronizeAchievements();
        }
        
        private static void RealGameIdUpdated(int gameId)
        {
            _castleGameId = gameId;
            
            TrySynchronizeAchievements();
        }
        
        public static void Init()
        {
            CheckAccountsCommand.OnDeviceAccountGameId += DeviceAccountGameIdUpdated;
            AuthorizationDelegate.OnDeviceAccountGameId += DeviceAccountGameIdUpdated;
            AuthorizeCommand.OnGameIdSet += RealGameIdUpdated;
        }

        private static void SynchronizeAchievements()
        {
            if (Main.Instance.Session == null)
            {
                return;
            }
            
            var achievements = Main.Instance.Session.Achievements;
            if (achievements == null)
            {
                return;
            }
            
            var previousCrc = SharedData.AccountDependent.LoadInt("achievementsCrc", 0);
            var calculatedCrc = (int)achievements.GetCrc32();
            // A stored value of 0 means no CRC has been saved yet, so a calculated CRC of 0 is
            // sent again every time.
            if (previousCrc != 0 && calculatedCrc == previousCrc)
            {
                return;
            }
            SynchronizeAndroidAchievements(achievements);
            // Saved only after the send call, under account-dependent storage, so each account
            // keeps its own CRC.
            SharedData.AccountDependent.SaveInt("achievementsCrc", calculatedCrc);
        }

        private static void SynchronizeAndroidAchievements(AchievementsManager achievements)
        {
            StringBuilder simpleAchievements = null;
            StringBuilder progressAchievements = null;
            foreach (var achievementData in achievements)
            {
                // Achievement ids that are not in the configuration are skipped.
                var achievement = DataHelper.Achievements.GetAchievement(achievementData.Id);
                if (achievement == null)
                {
                    continue;
                }
                foreach (var levelInfo in achievement.LevelsList)
                {
                    // Levels that have no Google Play id are skipped.
                    if (string.IsNullOrEmpty(levelInfo.GooglePlayId))
                    {
                        continue;
                    }
                    if (achievement.HasBooleanProgress && achievement.BooleanProgress)
                    {
                        // Boolean achievements unlock once progress reaches the limit.
                        // Below it, nothing is sent for that level.
                        if (achievementData.Progress >= levelInfo.Limit)
                        {
                            if (simpleAchievements == null)
                            {
                                simpleAchievements = new StringBuilder();
                            }
                            simpleAchievements.Append(levelInfo.GooglePlayId).Append('|');
                        }
                    }
                    else
                    {
                        if (progressAchievements == null)
                        {
                            progressAchievements = new StringBuilder();
                        }
                        // Integer percentage of the level limit: progress 37 with a limit of 50
                        // gives 3700 / 50 = 74, and progress above the limit yields more than 100.
                        var percentValue = achievementData.Progress * 100 / levelInfo.Limit;
                        // Each entry is written as "id:percent|".
                        progressAchievements.Append(levelInfo.GooglePlayId).Append(':').Append(percentValue).Append('|');
                    }
                }
            }
            if (simpleAchievements != null && simpleAchievements.Length > 0)
            {
                // Drops the trailing separator, so "a|b|" becomes "a|b".
                simpleAchievements.Length--;
            }
            if (progressAchievements != null && progressAchievements.Length > 0)
            {
                progressAchievements.Length--;
            }
            SetAchievementsProgress(simpleAchievements, progressAchievements);
        }
    }
}
