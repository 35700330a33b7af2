/*
 * Wraps the RoomBase component of a room GameObject as an activity. Its timings come from the
 * room's build state, and forcing goes through RoomGradeHelper as a build process.
 */
using Object = UnityEngine.Object;
using UnityEngine;
using Sh.Rooms;
using Sh.Settings;

namespace Sh.Activities
{
    public class RoomActivityEntity : ActivityEntity
    {
        private readonly RoomBase _room;

        public RoomActivityEntity(GameObject entry)
            : base(entry)
        {
            // The room component is read once, from the _entry that the base constructor set, so
            // it must already be on the GameObject when the entity is created.
            _room = _entry.GetComponent<Sh.Rooms.RoomBase>();
        }

        public override int GetLeftTime()
        {
            BuildStateHolder buildStateHolder = _room.GetBuildState();
            // With no build state, the time left reads 0, which puts this entry first in
            // LocationActivityManager's least-time-left pick unless an earlier entry also has 0.
            return buildStateHolder != null ? buildStateHolder.SecondsLeft() : 0;
        }

        public override Type GetEntityType()
        {
            return Type.ROOM;
        }

        public override void ForceActivity(bool withConfirmDialog)
        {
            // A new helper is made on each call, and the build is forced through it, behind a
            // confirmation dialog if asked.
            RoomGradeHelper roomGradeHelper = new RoomGradeHelper(_room);
            roomGradeHelper.ForceBuild(withConfirmDialog);
        }

        public override bool CanForceFoFree()
        {
            return DataHelper.IsForceBuildForFree(_room);
        }

        public override int GetAllTime()
        {
            BuildStateHolder buildStateHolder = _room.GetBuildState();
            return buildStateHolder != null ? buildStateHolder.GetBaseBuildTime() : 0;
        }

        public override string GetName()
        {
            return _room.Room.Name;
        }

        public override int GetLeftForceTime()
        {
            BuildStateHolder buildStateHolder = _room.GetBuildState();
            // The force price uses BaseSecondsLeft, while the ranking in GetLeftTime uses
            // SecondsLeft.
            return buildStateHolder != null ? buildStateHolder.BaseSecondsLeft() : 0;
        }

        public override ProcessTimeCost.Types.ProcessType GetForceProcessType()
        {
            return ProcessTimeCost.Types.ProcessType.BUILD_PROCESS;
        }

        public RoomBase GetRooom()
        {
            return _room;
        }
    }
}
