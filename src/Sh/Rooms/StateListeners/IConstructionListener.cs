/*
 * Callbacks for room construction start and completion, instant upgrade and grade cancel.
 */
namespace Sh.Rooms.StateListeners
{
    public interface IConstructionListener
    {
        void OnConstructionStarted();
        void OnConstructionComplete();
        void OnInstantUpgrade();
        void CancelGrade();
    }
}
