namespace Sh
{
    /// <summary>
    /// Reports that loading reached a step, with the step's number in its chain and whether the
    /// loading started from scratch. Parallel branches take their own numbering (Branch), so
    /// their steps do not count on one another.
    /// </summary>
    public class LoadingStepStatisticsTask : LoadingBaseTask
    {
        private readonly Statistics.LoadingStep _step;
        private readonly int _number;
        private readonly bool _startFromScratch;

        private LoadingStepStatisticsTask(Statistics.LoadingStep step, int number, bool startFromScratch)
        {
            _step = step;
            _number = number;
            _startFromScratch = startFromScratch;
        }

        protected override void Perform()
        {
            Statistics.SendMetric(Statistics.Metric.LoadingStep, (int) _step, _number, _startFromScratch ? 1 : 0);
            Finished();
        }

        public class Factory
        {
            private int _number;

            public Factory()
            {
            }

            private Factory(int number)
            {
                _number = number;
            }

            public LoadingBaseTask Next(Statistics.LoadingStep step, bool startFromScratch)
            {
                _number++;
                return new LoadingStepStatisticsTask(step, _number, startFromScratch);
            }

            public Factory Branch()
            {
                return new Factory(_number);
            }
        }
    }
}
