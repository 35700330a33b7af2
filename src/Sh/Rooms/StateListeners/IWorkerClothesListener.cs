/*
 * Called before and after a worker unit's clothes change.
 */
namespace Sh.Rooms.StateListeners
{
    public interface IWorkerClothesListener
    {
        void OnBeforeClothesChanged(Sh.Units.Unit unit);
        void OnAfterClothesChanged(Sh.Units.Unit unit);
    }
}
