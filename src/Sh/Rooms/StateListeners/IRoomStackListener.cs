/*
 * Notified when rooms stack, with the stacked list, or one unstacks, with a source flag.
 */
using System.Collections.Generic;

namespace Sh.Rooms.StateListeners
{
    public interface IRoomStackListener
    {
        void OnStack(List<RoomBase> stackedRooms);
        void OnUnstack(RoomBase unstackedRoom, bool isSource);
    }
}
