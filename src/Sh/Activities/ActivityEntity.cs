using Sh.Settings;
using UnityEngine;

namespace Sh.Activities
{
    /// <summary>
    /// Something on the location that keeps a worker busy until it is done, such as a room being
    /// built. Entities are matched by the id of their object and their type.
    /// </summary>
    public abstract class ActivityEntity
    {
        public enum Type
        {
            ROOM,
            OBSTACLE
        }

        protected readonly GameObject _entry;

        protected ActivityEntity(GameObject entry)
        {
            _entry = entry;
        }

        public static ActivityEntity Create(GameObject entry, Type type)
        {
            switch (type)
            {
                case Type.ROOM:
                    return new RoomActivityEntity(entry);
                case Type.OBSTACLE:
                    return new ObstacleActivityEntity(entry);
                default:
                    Utils.Log.Logger.Error("ActivityEntity.Create unknown type " + type);
                    return null;
            }
        }

        public int GetId()
        {
            return _entry.GetInstanceID();
        }

        public abstract Type GetEntityType();

        public abstract int GetLeftTime();

        public abstract int GetAllTime();

        public abstract int GetLeftForceTime();

        public abstract ProcessTimeCost.Types.ProcessType GetForceProcessType();

        public abstract bool CanForceFoFree();

        public abstract void ForceActivity(bool withConfirmDialog);

        public abstract string GetName();
    }
}
