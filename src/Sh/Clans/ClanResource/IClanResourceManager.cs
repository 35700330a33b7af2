/*
 * Declares the clan resource period contract: current, maximum and next reward values, and reward
 * chests for the current and previous period. It covers handing out previous-period rewards to
 * clan members and the events raised when the value, period, payout or pending-response state
 * changes.
 */
using System;
using System.Collections.ObjectModel;

namespace Sh.Clans.ClanResource
{
    /// <summary>
    /// Values start at 1, so default(ClanResourceRewardChestState), which is 0, matches no named
    /// state.
    /// </summary>
    public enum ClanResourceRewardChestState
    {
        NotEnoughResources = 1,
        Earned = 2,
        EarnedHigherChest = 3,
        Future = 4,
        Opened = 5,
    }

    public interface IClanResourceManager
    {
        event Action ResourceValueChanged;
        event Action PeriodChanged;
        event Action PreviousPeriodRewardGivedOut;
        event Action WaitingForGiveRewardResponseChanged;

        int GetCurrentResourceValue();
        int GetMaxResourceValue();
        int GetNextRewardResourceValue();
        int GetCurrentPeriodFinishTime();

        bool EarnedMaxRewardInThisPeriod();

        bool PlayerCanPretendForRewardInNextPeriod();
        int GetPlayerResourcesEarnedInThisPeriod();
        int GetNeededPlayerResourcesInThisPeriod();

        /// <summary>
        /// ReadOnlyCollection lets callers read the sorted rewards but not add or remove items
        /// through this reference.
        /// </summary>
        ReadOnlyCollection<ClanResourceRewardChest> GetAllSortedRewards();

        void SaveShowRewardsInLastPeriods();
        bool IsShowRewardsInLastPeriod();
        bool HasPreviousPeriodReward();

        ClanResourceRewardChest GetPreviousPeriodReward();
        ReadOnlyCollection<ClanResourceRewardElement> GetPreviousPeriodRewardContents();
        bool HasUndistributedRewardsForPreviousPeriod();
        bool PlayerCanDistributeReward(ClanResourceRewardElement rewardElement);
        void SendRewardToClanMember(int rewardId, int clanMemberId);
        int GetEarnedInCurrentPeriodRewardIndex();

        void AutoUpdateIfNeeded();
        bool IsWaitingForGiveRewardResponse();
        ReadOnlyCollection<PretenderForClanReward> GetPretendersForRewards();
        bool IsPreviousPeriodStartTime(int value);
    }
}
