namespace Sh.Fps
{
    /// <summary>
    /// Wraps a value and samples it on every Update, for its average and range.
    /// </summary>
    public class FpsMeterValueWithStatistics : FpsMeterValue
    {
        private readonly FpsMeterValue _value;
        private readonly FloatStatisticsSampler _stats = new FloatStatisticsSampler();

        public FpsMeterValueWithStatistics(FpsMeterValue value)
        {
            _value = value;
        }

        public override string GetName()
        {
            return _value.GetName();
        }

        public override float GetCurrent()
        {
            return _value.GetCurrent();
        }

        public void Update()
        {
            _stats.AddSample(_value.GetCurrent());
        }

        public FloatStatisticsSampler GetAdvancedStats()
        {
            return _stats;
        }
    }
}
