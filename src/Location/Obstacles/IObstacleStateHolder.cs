/*
 * Contract for objects that take their state from an ObstacleEntry through Load.
 */
using Sh.ServerInteraction;

namespace Location.Obstacles
{
    public interface IObstacleStateHolder
    {
        void Load(ObstacleEntry entry);
    }
}
