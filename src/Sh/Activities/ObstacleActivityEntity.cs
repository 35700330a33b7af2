/*
 * Exposes an obstacle under removal as an activity. It reports its type, its name, the total
 * removal time from the obstacle's settings, and the time left from the RemoveStateHolder
 * component. Forcing the activity is handed to ObstacleWorkHelper and is never free.
 */
using Sh.Obstacles;
using Sh.Settings;
using UnityEngine;

namespace Sh.Activities
{
    /// <summary>
    /// An obstacle being removed. Times come from its remove state and are 0 when it has none.
    /// </summary>
    public class ObstacleActivityEntity : ActivityEntity
    {
        private readonly ObstacleBase _obstacle;

        public ObstacleActivityEntity(GameObject entry)
            : base(entry)
        {
            // Looked up once. It is null when the object has no ObstacleBase, which makes the name
            // empty and the total time 0.
            _obstacle = _entry.GetComponent<ObstacleBase>();
        }

        public override Type GetEntityType()
        {
            return Type.OBSTACLE;
        }

        public override int GetLeftTime()
        {
            // Looked up on every call, so the time left drops to 0 once the object no longer has
            // the component.
            var removeState = _entry.GetComponent<RemoveStateHolder>();
            return removeState != null ? removeState.SecondsLeft : 0;
        }

        public override int GetAllTime()
        {
            return _obstacle != null ? _obstacle.Obstacle.RemoveTime : 0;
        }

        public override int GetLeftForceTime()
        {
            // Forcing is priced by the same seconds that remain.
            return GetLeftTime();
        }

        public override ProcessTimeCost.Types.ProcessType GetForceProcessType()
        {
            return ProcessTimeCost.Types.ProcessType.REMOVE_OBSTACLE_PROCESS;
        }

        public override bool CanForceFoFree()
        {
            return false;
        }

        public override void ForceActivity(bool withConfirmDialog)
        {
            new ObstacleWorkHelper(_entry).ForceRemove(withConfirmDialog);
        }

        public override string GetName()
        {
            return _obstacle != null ? _obstacle.Obstacle.Name : string.Empty;
        }
    }
}
