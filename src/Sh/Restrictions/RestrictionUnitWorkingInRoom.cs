/*
 * Decides whether the unit in a unit restriction context is currently working in the room whose id
 * comes from the restriction's serialized extension. The extension is read once in the
 * constructor, and InternalCheck compares against it on each call.
 */
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.Restrictions
{
    /// <summary>
    /// Restricts unit-executor working in a specific room.
    /// </summary>
    public class RestrictionUnitWorkingInRoom : BaseRestriction
    {
        private readonly UnitWorkingInRoomRestriction _extension;

        public RestrictionUnitWorkingInRoom(Restriction serialized)
            : base(serialized)
        {
            _extension = _serialized.GetExtension(UnitWorkingInRoomRestriction.Ext);
        }

        /// <summary>
        /// Executes the check.
        /// </summary>
        /// <param name="context">Context.</param>
        protected override bool InternalCheck(RestrictionContext context)
        {
            var unitContext = context as UnitRestrictionContext;
            if (unitContext == null)
            {
                return false;
            }

            var unit = unitContext.Unit;
            // Any non-unit context, missing unit or idle worker fails the check, so
            // CurrentWorkingRoom is only read while the worker is working.
            if (unit == null || !unit.GetWorker().Working)
            {
                return false;
            }

            var working = unit.GetWorker().CurrentWorkingRoom;
            return working.Room.Id == _extension.RoomId;
        }
    }
}
