/*
 * Declares read-only data for one clan member: stats, role, ids, join time and online state.
 */
namespace Sh.Clans
{
    public interface IClanMemberDataProvider
    {
        int ClanResources { get; }
        int Donations { get; }
        string Name { get; }
        int Level { get; }
        int Rating { get; }
        
        IClanRole Role { get; }
        int GameId { get; }
        int ClanId { get; }
        int JoinTime { get; }
        bool IsOnline { get; }
    }
}
