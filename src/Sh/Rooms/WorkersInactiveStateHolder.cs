using Sh.Rooms.StateListeners;
using Sh.Units;
using UnityEngine;

namespace Sh.Rooms
{
    /// <summary>
    /// Keeps the inactive flag of a room's workers in step with the room's own state; subclasses
    /// say when a worker is inactive.
    /// </summary>
    public abstract class WorkersInactiveStateHolder : MonoBehaviour, IWorkerListener
    {
        private WorkersContainer _workers;

        protected virtual void Awake()
        {
            _workers = GetComponent<WorkersContainer>();
        }

        protected void UpdateWorkersInactiveState()
        {
            if (_workers == null)
            {
                return;
            }

            foreach (var unit in _workers)
            {
                UpdateWorkerInactiveState(unit);
            }
        }

        protected abstract void UpdateWorkerInactiveState(Unit unit);

        public void OnAddWorker(Unit unit)
        {
            UpdateWorkerInactiveState(unit);
        }

        public void OnRemoveWorker(Unit unit)
        {
            unit.SetInactive(false);
        }
    }
}
