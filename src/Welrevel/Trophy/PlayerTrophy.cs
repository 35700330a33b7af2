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

        public PlayerTrophy(TrophyEntry entry)
        {
            Id = entry.Id;
            Grade = entry.Grade;
            Claimed = entry.Claimed;
        }

        public bool IsNew
        {
            get { return !Claimed; }
        }
    }
}
