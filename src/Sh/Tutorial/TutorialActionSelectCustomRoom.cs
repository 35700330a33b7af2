/*
 * Abstract base for actions that target one room chosen by configured filters. The constructor
 * runs every room of the location through IsRoomSuitable and keeps the first match, or null when
 * none fits. Subclasses read the result through IsRoomExists and GetRoom.
 */
using System;
using Sh.Rooms;
using Sh.Settings;

namespace Sh.Tutorial
{
    public abstract class TutorialActionSelectCustomRoom : BaseTutorialAction
    {
        protected TutorialSelectCustomRoom _data;
        protected RoomBase _expectedRoom;

        protected TutorialActionSelectCustomRoom(TutorialAction action)
            : this(action.GetExtension<TutorialSelectCustomRoom>(TutorialSelectCustomRoom.Ext))
        {
        }

        protected TutorialActionSelectCustomRoom(TutorialSelectCustomRoom extension)
        {
            _data = extension;
            var availableRooms = Game.Instance.Location.Rooms.FindAll(room => IsRoomSuitable(room, _data));
            _expectedRoom = availableRooms.Count > 0 ? availableRooms[0] : null;
        }

        /// <summary>
        /// For example, actual 3 and expected 2 give true for MORE and MORE_OR_EQUAL, and false for
        /// EQUAL, LESS and LESS_OR_EQUAL. An unknown compare type gives false.
        /// </summary>
        protected static bool IsValueSuitable(int actual, int expected, CompareType compare)
        {
            switch (compare)
            {
                case CompareType.EQUAL:
                    return actual == expected;
                case CompareType.MORE:
                    return actual > expected;
                case CompareType.MORE_OR_EQUAL:
                    return actual >= expected;
                case CompareType.LESS:
                    return actual < expected;
                case CompareType.LESS_OR_EQUAL:
                    return actual <= expected;
                default:
                    return false;
            }
        }

        private static bool IsRoomSuitable(RoomBase room, TutorialSelectCustomRoom data)
        {
            if (room == null)
            {
                return false;
            }
            if (room.Room.Type != data.RoomType)
            {
                return false;
            }
            if (data.HasRoomId && room.Room.Id != data.RoomId)
            {
                return false;
            }
            // A grade-1 room under construction passes without the grade filter. Any other room
            // must meet the grade filter when one is set, compared with EQUAL unless a compare
            // type is given. So RoomGrade 2 with MORE_OR_EQUAL accepts a grade-3 room.
            if (room.Room.Grade != 1 || !room.IsUnderConstruction())
            {
                return !data.HasRoomGrade || IsValueSuitable(room.Room.Grade, data.RoomGrade,
                           data.HasRoomGradeCompare ? data.RoomGradeCompare : CompareType.EQUAL);
            }
            return true;
        }

        protected bool IsRoomExists()
        {
            return _expectedRoom != null;
        }

        protected RoomBase GetRoom()
        {
            return _expectedRoom;
        }
    }
}
