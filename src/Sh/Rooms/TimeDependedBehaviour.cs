using Sh.Rooms;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// A location object's component (a room's, an obstacle's) that is updated with game time: it
    /// registers itself with the location's time-dependent objects when created and leaves them
    /// when destroyed.
    /// </summary>
    public abstract class TimeDependedBehaviour : MonoBehaviour, ITimeDependentBehaviour
    {
        private bool _registered;

        protected virtual void Awake()
        {
            if (Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
                _registered = true;
            }
        }

        protected virtual void OnDestroy()
        {
            if (_registered && Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }

            _registered = false;
        }

        public abstract void UpdateGameTime();

        public TimeDependentType GetTimeDependentType()
        {
            return GetComponent<RoomBase>() != null ? TimeDependentType.Room : TimeDependentType.Obstacle;
        }

        public int GetTimeDependentId()
        {
            var room = GetComponent<RoomBase>();
            return room != null ? room.Id : GetInstanceID();
        }
    }
}
