/*
 * Notified when a unit is added or removed as an afore worker.
 */
namespace Sh.Rooms.StateListeners
{
    public interface IAforeWorkerListener
    {
        void OnAddWorkerAfore(Sh.Units.Unit unit);
        void OnRemoveWorkerAfore(Sh.Units.Unit unit);
    }
}
