/*
 * Counts in-progress activities, such as builds and upgrades, against the location's worker count,
 * with each listed entity taking one worker. Entities are added by ReserveActivity and removed by
 * ReleaseActivity, and each change refreshes the on-screen worker count. Forcing and the force
 * price both act on the entry with the least time left. Room entries can be pulled out as their
 * RoomBase objects.
 */
using System;
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Sh.Activities
{
    public class LocationActivityManager
    {
        private readonly List<ActivityEntity> _entities = new List<ActivityEntity>();

        ///<summary> return count of free workers, which we should display to user</summary>
        public int GetFreeWorkersForDisplay()
        {
            // The free count can go negative, because ReserveActivity still adds past the limit,
            // so the display value is clamped: 3 workers and 4 entries give -1, shown as 0.
            return Mathf.Max(0, GetFreeWorkers());
        }

        /// <summary> return count of free workers</summary>
        private int GetFreeWorkers()
        {
            // Each listed entity takes one worker, so 3 workers and 2 entries leave 1 free.
            return Game.Instance.Location.WorkersCount - _entities.Count;
        }

        public bool HasFreeWorkers()
        {
            return GetFreeWorkers() > 0;
        }

        ///<summary> Invokes after start build or upgrade...</summary>
        public void ReserveActivity(ActivityEntity entity)
        {
            // Over the limit, the error is logged but the entity is still added, which is what can
            // push the free count below zero.
            if (!HasFreeWorkers())
                Sh.Utils.Log.Logger.Error("Build count limit is exceeded! \n active workers is " + _entities.Count);

            _entities.Add(entity);
            UpdateUi();
        }

        ///<summary> Invokes after completion build or upgrade...</summary>
        public void ReleaseActivity(ActivityEntity entity)
        {
            foreach (ActivityEntity e in _entities)
            {
                // Both id and type must match, since entities of different types may share an id;
                // only the first match is removed.
                if (e.GetId() == entity.GetId() && e.GetEntityType() == entity.GetEntityType())
                {
                    // Removing inside the foreach works only because the method returns straight
                    // after; going on with the loop would throw on the changed list.
                    _entities.Remove(e);
                    UpdateUi();
                    return;
                }
            }
            Sh.Utils.Log.Logger.Error("Can't find object with type " + entity.GetEntityType() + "  and id " + entity.GetId());
        }

        public bool ActvityRestricted()
        {
            return !HasFreeWorkers();
        }

        ///<summary> Returns entity with smallest left time...</summary>
        private ActivityEntity GetPriorityEntity()
        {
            if (_entities.Count == 0)
                return null;

            // Ties keep the earlier entry, because only a strictly smaller left time replaces the
            // current pick.
            ActivityEntity entity = _entities[0];

            foreach (ActivityEntity e in _entities)
            {
                if (entity.GetLeftTime() > e.GetLeftTime())
                    entity = e;
            }

            return entity;
        }

        public void ForcePriority(bool withConfirmDialog)
        {
            GetPriorityEntity().ForceActivity(withConfirmDialog);
        }

        public int GetForcePrice()
        {
            ActivityEntity activity = GetPriorityEntity();
            // When forcing is free the price is 0; otherwise the price comes from the entity's
            // force-time seconds left and its process type.
            if (activity.CanForceFoFree())
                return 0;
            return MoneyUtils.GetDiamondsToForce(activity.GetLeftForceTime(), activity.GetForceProcessType());
        }

        public IList<RoomBase> GetRoomsFromActivities()
        {
            IList<RoomBase> rooms = new List<RoomBase>();

            foreach (ActivityEntity entity in _entities)
            {
                // Only ROOM-typed entries are collected, and the cast relies on each of them being
                // a RoomActivityEntity.
                if (entity.GetEntityType() == ActivityEntity.Type.ROOM)
                    rooms.Add((entity as RoomActivityEntity).GetRooom());    
            }

            return rooms;
        }

        private static void UpdateUi()
        {
            if (Game.IsNotOurNormalLocation())
                return;

            Game.Instance.GetMainScreen().RefreshWorkers();
        }

        public List<ActivityEntity> GetAllActivities()
        {
            // Returns the live list, not a copy, so a caller that changes it also changes the
            // tracked activities and the free-worker count.
            return _entities;
        }
    }
}
