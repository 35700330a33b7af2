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
        Collected,
        /// <summary>
        /// The quest's task is not done yet.
        /// </summary>
        Unreached,
        /// <summary>
        /// A daily quest whose progress is short of its limit.
        /// </summary>
        InComplete,
        /// <summary>
        /// A daily quest that reached its limit but whose reward may not be taken yet.
        /// </summary>
        Protected,
        /// <summary>
        /// A chapter quest further down its quest list than the current one.
        /// </summary>
        Unavailable
    }
}
