/*
 * Called with the worker unit whose potential has changed.
 */
using Sh.Units;

namespace Sh.Rooms.StateListeners
{
    public interface IWorkerPotentialChangedListener
    {
        void OnWorkerPotentialChanged(Unit worker);
    }
}
