/*
 * Declares one reward along global progress: its long required progress, unlock and collected
 * state, a collect attempt, and a reward for display.
 */
using Sh.Settings;
using System;

namespace Sh.Festivals.GlobalProgress
{
    public interface IFestivalGlobalProgressReward
    {
        event Action CollectedStateChanged;

        long GetRequiredProgress();

        bool IsUnlockedByProgress();

        bool IsCollected();

        void TryCollect();

        Reward GetRewardForDisplay();
    }
}
