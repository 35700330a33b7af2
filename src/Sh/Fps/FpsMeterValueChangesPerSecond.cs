/*
 * Reports how fast another meter value changes, in units per second. It compares the wrapped value
 * with a snapshot that is replaced at most about once per second.
 */
using UnityEngine;

namespace Sh.Fps
{
    public class FpsMeterValueChangesPerSecond : FpsMeterValue
    {
        private readonly FpsMeterValue _target;

        private readonly string _name;
        private long _lastSnapshotTime;
        private float? _lastSnapshotValue;

        private readonly bool _onlyPositiveChanges;

        public FpsMeterValueChangesPerSecond(FpsMeterValue target, bool onlyPositiveChanges)
        {
            _onlyPositiveChanges = onlyPositiveChanges;
            _target = target;
            _name = target.GetName() + "(/dt)";
            _lastSnapshotTime = 0;
        }

        public override string GetName()
        {
            return _name;
        }

        public override float GetCurrent()
        {
            long time = GameTime.MillisecondsFromStart;
            float current = _target.GetCurrent();

            // The first call only records a baseline and returns 0, because there is nothing to
            // compare against yet.
            if (!_lastSnapshotValue.HasValue)
            {
                _lastSnapshotTime = time;
                _lastSnapshotValue = current;
                return 0;
            }

            long dTime = time - _lastSnapshotTime;
            float dValue = current - _lastSnapshotValue.Value;

            if (_onlyPositiveChanges)
            {
                dValue = Mathf.Max(0, dValue);
            }

            // The snapshot is kept until more than 1000 ms have passed, so the rate is measured
            // over a window of up to about one second rather than one frame.
            if (time > _lastSnapshotTime + 1000)
            {
                _lastSnapshotTime = time;
                _lastSnapshotValue = current;
            }

            // For example, with a snapshot of 10 at 0 ms and a value of 15 at 500 ms, the result
            // is 1000 × 5 / 500 = 10 per second. Max(1, dTime) prevents division by zero within
            // the same millisecond.
            return 1000f * dValue / Mathf.Max(1, dTime);
        }
    }
}
