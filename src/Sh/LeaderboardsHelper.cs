/*
 * Forwards leaderboard counters from a server response to static methods of an Android Java class.
 * Each counter is submitted only when it differs from the value saved for the account. Defence
 * wins and PvP wins are handled, and other counter types are skipped.
 */
using Sh.ServerInteraction;
using System;

using UnityEngine;

namespace Sh
{
    public static class LeaderboardsHelper
    {
        public static void Process(LeaderboardCountersResponse achievementStateResponse)
        {
            foreach (LeaderboardCounter leaderboardCounter in achievementStateResponse.LeaderboardCountersList)
            {
                switch (leaderboardCounter.Type)
                {
                    case LeaderboardCounter.Types.Type.DEFENCE_WINS:
                        SynchronizeDefenceWins(leaderboardCounter.Value);
                        break;
                    case LeaderboardCounter.Types.Type.PVP_WINS:
                        SynchronizePvPWins(leaderboardCounter.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Saving after the submit means an unchanged value is not sent again. With nothing saved,
        /// the default 0 is compared, so a first value of 0 is never submitted. The Java method's
        /// bool result is not checked.
        /// </summary>
        static void SynchronizeDefenceWins(int currentDefenceWins)
        {
            var prevValue = SharedData.AccountDependent.LoadInt("Leaderboards:defenceWins", 0);
            if (currentDefenceWins == prevValue)
                return;

            var jc = new AndroidJavaClass("com.my.hustlecastle.Achievements");
            jc.CallStatic<bool>("submitDefenceWins", currentDefenceWins);

            SharedData.AccountDependent.SaveInt("Leaderboards:defenceWins", currentDefenceWins);
        }

        /// <summary>
        /// Same compare, submit and save steps as for defence wins, under its own saved key.
        /// </summary>
        static void SynchronizePvPWins(int currentPvPWins)
        {
            var prevValue = SharedData.AccountDependent.LoadInt("Leaderboards:pvpWins", 0);
            if (currentPvPWins == prevValue)
                return;

            var jc = new AndroidJavaClass("com.my.hustlecastle.Achievements");
            jc.CallStatic<bool>("submitPvPWins", currentPvPWins);

            SharedData.AccountDependent.SaveInt("Leaderboards:pvpWins", currentPvPWins);
        }
    }
}
