/*
 * Keeps a running sum, count, minimum and maximum of float samples, so no sample list is stored.
 */
namespace Sh.Fps
{
    /// <summary>
    /// Collects float samples for their average, minimum and maximum; valid once it holds one.
    /// </summary>
    public class FloatStatisticsSampler
    {
        /// <summary>
        /// Summed as a double to limit rounding as many float samples add up.
        /// </summary>
        private double _sum;
        private int _count;
        private float _min;
        private float _max;

        public void AddSample(float sample)
        {
            // The zero count check makes the first sample set both the minimum and the maximum,
            // whatever the default of 0 would be.
            _min = _count == 0 || sample < _min ? sample : _min;
            _max = _count == 0 || sample > _max ? sample : _max;
            _sum += sample;
            _count++;
        }

        public bool IsValid()
        {
            return _count > 0;
        }

        public float GetAverage()
        {
            return _count > 0 ? (float) (_sum / _count) : 0f;
        }

        public float GetMin()
        {
            // Before any sample, the minimum, maximum and average all read 0, so callers check
            // IsValid first.
            return _min;
        }

        public float GetMax()
        {
            return _max;
        }
    }
}
