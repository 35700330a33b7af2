namespace Sh.ResourceLoading.Requests
{
    /// <summary>
    /// Lifecycle of a request; WaitingForRetry is a pause between attempts, not an end.
    /// </summary>
    public enum ResourcesRequestState
    {
        NotStarted,
        Loading,
        Cancelled,
        WaitingForRetry,
        Finished
    }

    /// <summary>
    /// Outcome of a request; Unknown until it ends.
    /// </summary>
    public enum ResourcesRequestResult
    {
        Unknown,
        Failed,
        FailedNoFreeSpace,
        FailedBrokenResource,
        Success
    }

    /// <summary>
    /// Asynchronous resource load with progress, cancel and result.
    /// </summary>
    public interface IResourcesRequest<T>
    {
        float GetProgress();
        void Cancel();

        /// <summary>
        /// Возвращает true, если состояние этого request'а - одно из " конечных состояний": Cancelled, Finished, Failed (Success или нет не важно)
        /// </summary>
        bool IsFinished();

        /// <summary>
        /// Read GetResult only after Succeeded returns true.
        /// </summary>
        bool Succeeded();
        T GetResult();
        ResourcesRequestResult GetResultState();
    }
}
