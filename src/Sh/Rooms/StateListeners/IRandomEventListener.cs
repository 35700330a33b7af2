/*
 * Callbacks for a room random event starting and finishing.
 */
namespace Sh.Rooms.StateListeners
{
    public interface IRandomEventListener
    {
        void OnRandomEventStarted();
        void OnRandomEventFinished();
    }
}
