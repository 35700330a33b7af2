namespace Sh.Trophy
{
    /// <summary>
    /// One pedestal of the trophy room: open or locked, and the trophy standing on it, if any.
    /// </summary>
    public class TrophyPedestal
    {
        public int PedestalId { get; private set; }
        public bool IsOpen { get; private set; }
        public int? TrophyId { get; private set; }

        public TrophyPedestal(int pedestalId, bool isOpen)
        {
            PedestalId = pedestalId;
            IsOpen = isOpen;
        }

        public void SetOpen()
        {
            IsOpen = true;
        }

        public void SetTrophy(int trophyId)
        {
            TrophyId = trophyId;
        }

        public void RemoveTrophy()
        {
            TrophyId = null;
        }
    }
}
