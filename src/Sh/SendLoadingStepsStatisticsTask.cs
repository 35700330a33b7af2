/*
 * A loading task that sends the given loading step as a metric, using the step's integer value,
 * and then finishes at once without waiting for a reply.
 */
namespace Sh
{
    public class SendLoadingStepsStatisticsTask : LoadingBaseTask
    {
        private Statistics.LoadingStep _loadingStep;

        public SendLoadingStepsStatisticsTask(Statistics.LoadingStep loadingStep)
        {
            _loadingStep = loadingStep;
        }

        protected override void Perform()
        {
            Statistics.SendMetric(Statistics.Metric.LoadingStep, (int)_loadingStep);
            Finished();
        }
    }
}
