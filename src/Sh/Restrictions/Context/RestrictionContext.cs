namespace Sh.Restrictions.Context
{
    /// <summary>
    /// What restrictions are checked against. Simple carries nothing; a context can override the
    /// grade that room restrictions compare, to ask about a grade the room does not have yet.
    /// </summary>
    public class RestrictionContext
    {
        public static readonly RestrictionContext Simple = new RestrictionContext();

        private bool _roomGradeOverriden;

        public int OverridenRoomGrade { get; private set; }

        public static RestrictionContext CreateForOverridenRoomGrade(int roomGrade)
        {
            return new RestrictionContext { _roomGradeOverriden = true, OverridenRoomGrade = roomGrade };
        }

        public bool IsRoomGradeOverriden()
        {
            return _roomGradeOverriden;
        }
    }
}
