namespace Sh.Quests
{
    /// <summary>
    /// Reward claim states; WaitForResponse covers the wait for the server after a claim.
    /// </summary>
    public enum RewardCollectState
    {
        InProgress,
        WaitForResponse,
        Available,
        Collected
    }
}
