using Sh.ServerInteraction;

namespace Sh.Trophy
{
    /// <summary>
    /// A trophy the player has won; it stays new until it is claimed in the trophy room.
    /// </summary>
    public class PlayerTrophy
    {
        public int Id { get; private set; }
        public int Grade { get; private set; }
        public bool Claimed { get; private set; }
        public int Progress { get; private set; }

        /// <summary>
        /// Server time the trophy was won.
        /// </summary>
        public int ReceiveDate { get; private set; }

        public PlayerTrophy(TrophyEntry entry)
        {
            Id = entry.Id;
            Grade = entry.Grade;
            Claimed = entry.Claimed;
            Progress = entry.Progress;
            ReceiveDate = entry.ReceiveTime;
        }

        public bool IsNew
        {
            get { return !Claimed; }
        }
    }
}
