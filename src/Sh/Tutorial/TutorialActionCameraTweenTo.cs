/*
 * Tutorial action that, on start, picks a camera target from the action data and tweens the camera
 * there. It then reports itself complete at once, without waiting for the tween to finish.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.Tutorial
{
    /// <summary>
    /// Moves the camera to a room, a unit or a point, at the given zoom (rooms in view).
    /// </summary>
    public class TutorialActionCameraTweenTo : BaseTutorialAction
    {
        /// <summary>
        /// Zoom used when the action gives no scale, measured in rooms kept in view.
        /// </summary>
        private const float DefaultVisibleRooms = 2f;

        private readonly TutorialCameraTweenTo _tween;
        private bool _done;

        public TutorialActionCameraTweenTo(TutorialAction action)
        {
            _tween = action.GetExtension(TutorialCameraTweenTo.Ext);
        }

        protected override void OnStart()
        {
            Vector3? target = null;
            // Only the first id present is used: a room id wins over a unit id, which wins over a
            // coordinate. A room id that finds no room does not fall back to the unit.
            if (_tween.HasRoomId)
            {
                var room = Game.Instance.Location.Rooms.GetRoomById(_tween.RoomId);
                if (room != null)
                {
                    target = room.GetCenter();
                }
            }
            else if (_tween.HasUnitId)
            {
                var unit = Game.Instance.Location.Units.GetUnitById(_tween.UnitId);
                if (unit != null)
                {
                    target = unit.transform.position;
                }
            }
            else if (_tween.HasCoordinate)
            {
                // The coordinate lies on the x-y plane, with z set to 0.
                target = new Vector3(_tween.Coordinate.X, _tween.Coordinate.Y, 0);
            }

            if (target.HasValue)
            {
                Game.Instance.CameraNavigator.TweenTo(target.Value, _tween.HasScale ? _tween.Scale : DefaultVisibleRooms);
            }

            // Set even when no target was found, so the tutorial moves on with the camera left
            // where it was.
            _done = true;
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return _done;
        }
    }
}
