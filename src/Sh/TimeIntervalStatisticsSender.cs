/*
 * Collects time intervals per duration type and periodically sends their averages as metrics.
 * Otherwise it does nothing, depending on which factory method creates it. In the enabled variant,
 * the first AddInterval starts a coroutine on Main.Instance. Every 300 seconds that coroutine
 * sends one metric per sampler that reports itself valid, then clears all samplers.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Fps;
using UnityEngine;

namespace Sh
{
    public abstract class TimeIntervalStatisticsSender
    {
        public static TimeIntervalStatisticsSender CreateEnabled()
        {
            return new Enabled();
        }

        public static TimeIntervalStatisticsSender CreateDisabled()
        {
            return new Disabled();
        }

        public abstract void AddInterval(Statistics.DurationType type, long interval);

        class Disabled : TimeIntervalStatisticsSender
        {
            public Disabled()
            {
            }

            public override void AddInterval(Statistics.DurationType type, long interval)
            {
            }
        }

        class Enabled : TimeIntervalStatisticsSender
        {
            public Enabled()
            {
            }

            IEnumerator _coroutine;

            readonly Dictionary<Statistics.DurationType, FloatStatisticsSampler> _durations =
                new Dictionary<Statistics.DurationType, FloatStatisticsSampler>();

            public override void AddInterval(Statistics.DurationType type, long interval)
            {
                // Samplers are created lazily, so only types that have received an interval are
                // reported.
                if (!_durations.ContainsKey(type))
                {
                    _durations[type] = new FloatStatisticsSampler();
                }

                _durations[type].AddSample(interval);

                // The coroutine is started only once, on the first sample, and then keeps running
                // while the field stays set.
                if (_coroutine == null)
                {
                    _coroutine = SendStats();
                    Main.Instance.StartCoroutine(_coroutine);
                }
            }

            private IEnumerator SendStats()
            {
                while (_coroutine != null)
                {
                    yield return new WaitForSeconds(300f);

                    foreach (KeyValuePair<Statistics.DurationType, FloatStatisticsSampler> pair in _durations)
                    {
                        if (pair.Value.IsValid())
                        {
                            // Each metric carries the average cast to int, which drops the
                            // fraction (for example 1234.7 → 1234), and the duration type's
                            // numeric value.
                            Statistics.SendMetric(Statistics.Metric.Durations,
                                (int) pair.Value.GetAverage(),
                                0,
                                (int) pair.Key);
                        }
                    }

                    // Clearing removes every sampler, so each 300-second window starts empty and
                    // samplers are recreated on the next AddInterval.
                    _durations.Clear();
                }
            }
        }
    }
}
