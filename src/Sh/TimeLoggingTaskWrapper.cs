/*
 * A loading task that runs another task and logs when it starts and how long it took, in seconds
 * derived from GameTime milliseconds. Progress from the inner task is passed through to
 * SetProgress. Finishing clears the reference, and aborting forwards the abort to the inner task.
 */
using Sh.Utils.Log;

namespace Sh
{
    public class TimeLoggingTaskWrapper : LoadingBaseTask
    {
        private readonly string _name;
        private long _startTime;
        private LoadingBaseTask _task;

        public TimeLoggingTaskWrapper(LoadingBaseTask task, string name)
        {
            _task = task;
            _name = name;
        }

        protected override void Perform()
        {
            _startTime = GameTime.MillisecondsFromStart;
            Logger.Log($"started task {_name} at {_startTime / 1000f}");
            _task.Start(() =>
            {
                // For example, a start at 1500 ms with the current time at 4000 ms logs a duration
                // of 2.5 and a time of 4.
                Logger.Log($"finished task {_name} in {(GameTime.MillisecondsFromStart - _startTime) / 1000f} at {GameTime.MillisecondsFromStart / 1000f}");
                Finished();
                // Cleared after Finished so the wrapper no longer holds the completed task.
                _task = null;
            }, SetProgress);
        }

        protected override void OnAbort()
        {
            _task.Abort();
            _task = null;
        }
    }
}
