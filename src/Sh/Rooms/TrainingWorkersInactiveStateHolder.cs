/*
 * Marks a training-room worker inactive whenever its training info says it cannot train in that
 * room.
 */
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Units;

namespace Sh.Rooms
{
    public class TrainingWorkersInactiveStateHolder : WorkersInactiveStateHolder
    {
        protected override void UpdateWorkerInactiveState(Unit unit)
        {
            unit.SetInactive(!unit.TrainInfo.CanTrainUnitInRoom());
        }
    }
}
