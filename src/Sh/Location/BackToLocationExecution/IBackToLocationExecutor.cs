/*
 * Collects back-to-location executions, tries to run them, and clears or disposes of them.
 */
namespace Sh.Location.BackToLocationExecution
{
    public interface IBackToLocationExecutor
    {
        void AddExecution(IBackToLocationExecution execution);
        void TryExecute();
        void Clear();
        void Dispose();
    }
}
