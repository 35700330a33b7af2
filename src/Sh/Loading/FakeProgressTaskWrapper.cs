/*
 * Wraps a loading task and reports progress from elapsed time rather than from the task itself,
 * scaled by how long the same task took last time. That duration is kept in shared data under a
 * key built from a prefix and the given suffix, and it is rewritten each time the wrapped task
 * finishes.
 */
using System.Collections;

namespace Sh.Loading
{
    public class FakeProgressTaskWrapper : LoadingBaseTask
    {
        private const string SharedDataPrefix = "TaskCompleteTime";

        private LoadingBaseTask _task;

        private readonly string _sharedDataKey;
        private readonly long _previousCompleteTime;

        private long _startMilliseconds;

        private readonly string _name;

        public override string Name
        {
            get { return _name; }
        }

        public FakeProgressTaskWrapper(LoadingBaseTask task, string sharedDataSuffix, float defaultTime)
        {
            _task = task;
            _name = task.Name;
            _sharedDataKey = SharedDataPrefix + "_" + sharedDataSuffix;
            // Durations are stored in milliseconds. defaultTime is in seconds and is used when
            // nothing has been saved, and the floor of 1 keeps the division in FakeProgress away
            // from zero.
            _previousCompleteTime = UnityEngine.Mathf.Max(1, SharedData.Common.LoadInt(_sharedDataKey, (int) (defaultTime * 1000)));
        }

        protected override void Perform()
        {
            _startMilliseconds = GameTime.MillisecondsFromStart;
            StartCoroutine(FakeProgress());
            _task.Start(() =>
            {
                OnTaskFinished();
                _task = null;
            }, null);
        }

        private IEnumerator FakeProgress()
        {
            while (true)
            {
                long elapsedMilliseconds = GameTime.MillisecondsFromStart - _startMilliseconds;
                // With a saved 4000 ms, 1000 ms elapsed gives 0.25; past 4000 ms the progress
                // stays clamped at 1 until the task finishes.
                float progress = UnityEngine.Mathf.Max(0, UnityEngine.Mathf.Min(1,  (float) elapsedMilliseconds / _previousCompleteTime));
                SetProgress(progress);
                yield return null;
            }
        }

        private void OnTaskFinished()
        {
            long completeTime = GameTime.MillisecondsFromStart - _startMilliseconds;
            SharedData.Common.SaveInt(_sharedDataKey, (int)completeTime);
            Finished();
        }

        protected override void OnAbort()
        {
            _task.Abort();
            _task = null;
        }
    }
}
