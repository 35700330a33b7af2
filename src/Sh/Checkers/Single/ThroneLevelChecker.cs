/*
 * Passes when the throne room's current grade is at least the level the context requires: grade 3
 * passes a requirement of 3 but fails one of 4. The failure text is formatted with that required
 * level, and no dialog is offered.
 */
namespace Sh.Checkers.Single
{
    public class ThroneLevelChecker : ISingleChecker
    {
        public bool Check(CheckerContext context)
        {
            return Game.Instance.Location.Rooms.GetThroneRoomGrade() >= context.RequiredThroneLevel;
        }

        public string GetNotificationMessage(CheckerContext context)
        {
            return Localization.Get("LID.Rooms.ThroneRoomLevelNeed", context.RequiredThroneLevel);
        }

        public void ShowDialog(CheckerContext context, System.Action successCalback)
        {
        }

        public bool HasDialog()
        {
            return false;
        }
    }
}
