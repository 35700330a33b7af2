/*
 * Runs a group of loading tasks side by side as one task. Tasks and their weights are registered
 * with AddTask before the collection starts, and Perform starts them all. The collection finishes
 * once every task has reported finishing. Its progress is the weighted mean of the tasks' own
 * progress values.
 */
using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// Starts all its tasks at once and finishes when the last of them has finished. Each task's
    /// weight (maxDuration) is its share of the collection's progress.
    /// </summary>
    public class ParallelTasksCollection : LoadingBaseTask
    {
        private readonly List<LoadingBaseTask> _tasks = new List<LoadingBaseTask>();
        private readonly List<float> _weights = new List<float>();
        private float[] _progress;
        private bool[] _finished;
        private int _unfinishedCount;
        private float _totalWeight;

        public void AddTask(LoadingBaseTask task, float maxDuration)
        {
            _tasks.Add(task);
            _weights.Add(maxDuration);
            _totalWeight += maxDuration;
        }

        protected override void Perform()
        {
            _progress = new float[_tasks.Count];
            _finished = new bool[_tasks.Count];
            _unfinishedCount = _tasks.Count;
            if (_unfinishedCount == 0)
            {
                Finished();
                return;
            }
            for (int i = 0; i < _tasks.Count; i++)
            {
                // The loop variable is copied so that each callback keeps its own index.
                int index = i;
                _tasks[index].Start(() => OnTaskFinished(index), progress => OnProgress(index, progress));
            }
        }

        private void OnTaskFinished(int index)
        {
            // A task that reports finishing twice is counted only once, so the counter cannot
            // reach zero early.
            if (_finished[index])
            {
                return;
            }
            _finished[index] = true;
            _unfinishedCount--;
            if (_unfinishedCount == 0)
            {
                Finished();
            }
        }

        private void OnProgress(int index, float progress)
        {
            _progress[index] = progress;
            // When the total weight is zero, progress is stored but never reported, which avoids a
            // division by zero.
            if (_totalWeight <= 0)
            {
                return;
            }
            float sum = 0;
            for (int i = 0; i < _progress.Length; i++)
            {
                sum += _weights[i] * _progress[i];
            }
            // Example: weights 1 and 3 with progress 1.0 and 0.5 give (1·1 + 3·0.5) / 4 = 0.625.
            SetProgress(sum / _totalWeight);
        }

        protected override void OnAbort()
        {
            for (int i = 0; i < _tasks.Count; i++)
            {
                if (_finished != null && !_finished[i])
                {
                    _tasks[i].Abort();
                }
            }
            _unfinishedCount = -1;
        }
    }
}
