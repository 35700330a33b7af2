/*
 * Holds a clan role and clan id in readonly fields set only by the constructor.
 */
using Sh.ServerInteraction;

namespace Sh.Clans
{
    public class PlayerAsClanMember
    {
        public readonly IClanRole Role;
        public readonly int ClanId;

        public PlayerAsClanMember(IClanRole role, int clanId)
        {
            Role = role;
            ClanId = clanId;
        }
    }
}
