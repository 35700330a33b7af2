namespace Sh
{
    /// <summary>
    /// Reports how long the reload took, from the start of the program or of the reload, with the
    /// reason's metric id.
    /// </summary>
    public class SendLoadingDurationStatisticsTask : LoadingBaseTask
    {
        private readonly ReloadReason _reloadReason;
        private readonly long _startMilliseconds;

        public SendLoadingDurationStatisticsTask(ReloadReason reloadReason)
        {
            _reloadReason = reloadReason;
            _startMilliseconds = reloadReason.IsGameStart() ? 0 : GameTime.MillisecondsFromStart;
        }

        protected override void Perform()
        {
            int duration = (int) (GameTime.MillisecondsFromStart - _startMilliseconds);
            Statistics.SendMetric(Statistics.Metric.Durations, duration, _reloadReason.GetMetricObjectId(), 0);
            Finished();
        }
    }
}
