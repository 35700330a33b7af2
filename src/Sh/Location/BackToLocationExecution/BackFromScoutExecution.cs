/*
 * On return from scouting, shows the travel map zone whose id was passed to the constructor, with
 * no dialog closing or state change.
 */
namespace Sh.Location.BackToLocationExecution
{
    public class BackFromScoutExecution : IBackToLocationExecution
    {
        private readonly int _lastZoneId;

        public BackFromScoutExecution(int zoneId)
        {
            _lastZoneId = zoneId;
        }

        public void Execute()
        {
            Main.Instance.Session.TravelMap.ShowZoneMap(_lastZoneId);
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
