/*
 * Compares a room's grade with a configured grade using a configured comparison type. The grade
 * comes either from the context or from the rooms in the current location.
 */
namespace Sh.Restrictions
{
    using System.Linq;
    using Sh.Restrictions.Context;
    using Sh.Rooms;
    using Sh.Settings;

    internal class RestrictionRoom : BaseRestriction
    {
        private readonly RoomExistingGradeRestriction _extension;

        public RestrictionRoom(Restriction serialized) : base(serialized)
        {
            this._extension = this._serialized.GetExtension<RoomExistingGradeRestriction>(RoomExistingGradeRestriction.Ext);
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            // An overridden grade in the context replaces the location scan entirely, so existing
            // rooms are not looked at.
            if (context.IsRoomGradeOverriden())
            {
                return this.CheckByCompareType(this._extension.CompareType, this._extension.Grade, context.OverridenRoomGrade);
            }

            var rooms = Game.Instance.Location.Rooms.GetRoomComponents<RoomBase>();
            // Rooms where IsBuildingFirstGrade is true are skipped. The check passes if any
            // remaining room with the configured id satisfies the comparison, and fails when no
            // room matches.
            return rooms.Where(k => k.Room.Id == this._extension.RoomId && !k.IsBuildingFirstGrade())
                .Select((k) => this.CheckByCompareType(this._extension.CompareType, this._extension.Grade, k.Room.Grade)).Any(k => k);
        }

        public override string GetDescription()
        {
            var descriptionKey = this._serialized.Description;
            return Localization.Get(descriptionKey, new object[] { this._extension.Grade });
        }
    }
}
