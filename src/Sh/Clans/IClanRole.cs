/*
 * Declares clan roles that link to higher and lower ranks through Next and Previous. Each role has
 * permission flags, an order, an optional alias and cloning, and a mutable variant adds SetAlias.
 */
using Sh.ServerInteraction;

namespace Sh.Clans
{
    public interface IClanRole
    {
        ClanMemberRole Role { get; }

        bool CanInviteAndAcceptNewMembers { get; }
        bool CanEditSquad { get; }
        int Order { get; }
        bool CanSetMessageOfTheDay { get; }
        bool CanDistributeRewards { get; }

        bool IsHighRank { get; }
        IClanRole Next { get; }
        IClanRole Previous { get; }
        string LocalizedName { get; }
        bool CanStartAndCancelClanWar { get; }
        bool CanEditClanWarMap { get; }
        bool CanSendAndEditClanWarMessage { get; }
        
        bool CanKickFromSquad(IClanRole targetRole);
        bool IsGreaterThan(IClanRole other);

        bool HasAlias { get; }
        string DefaultLocalizedName { get; }

        IClanRole Clone();
    }

    /// <summary>
    /// Code holding only an IClanRole cannot change the alias; it needs this derived interface.
    /// </summary>
    public interface IMutableRole : IClanRole
    {
        void SetAlias(string alias);
    }
}
