/*
 * Runs its tasks strictly in order by passing StartNext to each one as its finish callback. It
 * reports combined progress, with each task weighted by its maxDuration.
 */
using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// Runs its tasks one after another. Each task's weight (maxDuration) is its share of the
    /// collection's progress; with logTaskTimes every task is timed through TimeLoggingTaskWrapper.
    /// </summary>
    public class SequencedTasksCollection : LoadingBaseTask
    {
        private readonly bool _logTaskTimes;
        private readonly List<LoadingBaseTask> _tasks = new List<LoadingBaseTask>();
        private readonly List<float> _weights = new List<float>();
        private int _current;
        private float _doneWeight;
        private float _totalWeight;

        public SequencedTasksCollection(bool logTaskTimes)
        {
            _logTaskTimes = logTaskTimes;
        }

        public void AddTask(LoadingBaseTask task, float maxDuration)
        {
            _tasks.Add(_logTaskTimes ? new TimeLoggingTaskWrapper(task, task.Name) : task);
            _weights.Add(maxDuration);
            // The total weight is the sum of all maxDuration values; a total of zero or less turns
            // progress reporting off.
            _totalWeight += maxDuration;
        }

        protected override void Perform()
        {
            // -1 means no task has run yet, so the first StartNext adds no weight.
            _current = -1;
            _doneWeight = 0;
            StartNext();
        }

        private void StartNext()
        {
            if (_current >= 0)
            {
                _doneWeight += _weights[_current];
            }
            _current++;
            if (_current >= _tasks.Count)
            {
                // With no tasks the collection finishes at once.
                Finished();
                return;
            }
            int index = _current;
            // The index is copied so each progress callback keeps its own task's position rather
            // than the changing _current.
            _tasks[index].Start(StartNext, progress => OnProgress(index, progress));
        }

        private void OnProgress(int index, float progress)
        {
            if (index != _current || _totalWeight <= 0)
            {
                return;
            }
            // Weights 1 and 3, with the first task done and the second at 0.5, give (1 + 3 × 0.5)
            // / 4 = 0.625.
            SetProgress((_doneWeight + _weights[index] * progress) / _totalWeight);
        }

        protected override void OnAbort()
        {
            if (_current >= 0 && _current < _tasks.Count)
            {
                _tasks[_current].Abort();
            }
            // Moving _current past the end makes progress reports from the aborted task fail the
            // index check.
            _current = _tasks.Count;
        }
    }
}
