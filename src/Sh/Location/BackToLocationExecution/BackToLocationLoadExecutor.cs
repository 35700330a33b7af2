/*
 * Collects pending return-to-location actions. When TryExecute runs on the player's normal
 * location, it executes the single highest-priority one and discards the rest. Off that location
 * the list is kept for a later call.
 */
using System.Collections.Generic;

namespace Sh.Location.BackToLocationExecution
{
    public class BackToLocationLoadExecutor : IBackToLocationExecutor
    {
        private readonly List<IBackToLocationExecution> _possibleExecutions;

        public BackToLocationLoadExecutor()
        {
            _possibleExecutions = new List<IBackToLocationExecution>();
        }

        public void AddExecution(IBackToLocationExecution execution)
        {
            _possibleExecutions.Add(execution);
        }

        public void TryExecute()
        {
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }

            if (_possibleExecutions.Count > 0)
            {
                _possibleExecutions.Sort(SortByPriority);
                IBackToLocationExecution execution = _possibleExecutions[0];
                execution.Execute();
                // The list is cleared after Execute, so any execution added during Execute is
                // dropped as well.
                _possibleExecutions.Clear();
            }
        }

        public void Clear()
        {
            _possibleExecutions.Clear();
        }

        public void Dispose()
        {
            Clear();
        }

        private int SortByPriority(IBackToLocationExecution x, IBackToLocationExecution y)
        {
            // Sorts in descending order, with the higher priority first. For example, priorities 1
            // and 3 give 3 - 1 = 2 > 0, so the 3 sorts ahead. List.Sort is unstable, so insertion
            // order does not decide which of several equal priorities runs.
            return y.GetPriority() - x.GetPriority();
        }
    }
}
