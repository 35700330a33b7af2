/*
 * Keeps the workshop's workers inactive while no craft is running, including while a finished
 * craft waits to be collected. The workers are re-checked on every OnCraftStateChanged from the
 * WorkshopRoomStateHolder on the same object.
 */
using Sh.Units;

namespace Sh.Rooms
{
    /// <summary>
    /// Marks the workshop's workers inactive whenever no craft is running.
    /// </summary>
    public class WorkshopWorkersInactiveStateHolder : WorkersInactiveStateHolder
    {
        private WorkshopRoomStateHolder _workshop;

        protected override void Awake()
        {
            base.Awake();
            _workshop = gameObject.GetComponent<WorkshopRoomStateHolder>();
            _workshop.OnCraftStateChanged += UpdateWorkersInactiveState;
        }

        protected void OnDestroy()
        {
            if (_workshop != null)
            {
                // Unsubscribing here stops the holder from calling into a destroyed component.
                _workshop.OnCraftStateChanged -= UpdateWorkersInactiveState;
            }
        }

        protected override void UpdateWorkerInactiveState(Unit unit)
        {
            unit.SetInactive(!_workshop.IsCraftPerformed());
        }
    }
}
