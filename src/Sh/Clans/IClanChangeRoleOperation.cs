/*
 * Declares clan role changes as operation objects. A factory builds a promote, demote or invalid
 * operation from a clan, an initiator and a victim member. CanBePerformed reports success or a
 * refusal reason, and Perform carries the change out. The file also declares clan summary data and
 * a full variant with member lookup, member listing and online counts.
 */
using Sh.Settings;
using Sh.ServerInteraction;
using JetBrains.Annotations;

namespace Sh.Clans
{
    public interface IClanChangeRoleOperation
    {
        ClanChangeRoleOperationResult CanBePerformed();
        void Perform();
        
        /// <summary>
        /// CanBeNull means there may be no next role, so callers check for null.
        /// </summary>
        [CanBeNull]
        IClanRole GetNextRole();
    }

    /// <summary>
    /// Success is 0, so a default value of this enum reads as Success.
    /// </summary>
    public enum ClanChangeRoleOperationResult
    {
        Success,
        NotEnoughRights,
        NotEnoughPlace,
        SubstitutionAlreadyExists,
    }
    
    public interface IClanChangeRoleOperationFactory
    {
        IClanChangeRoleOperation Invalid();
        IClanChangeRoleOperation Promote(IClanDataFull clan, IClanMemberDataProvider initiator, IClanMemberDataProvider victim);
        IClanChangeRoleOperation Demote(IClanDataFull clan, IClanMemberDataProvider initiator, IClanMemberDataProvider victim);
    }

    public interface IClanData
    {
        int Id { get; }
        string Name { get; }
        int Rating { get; }

        ClanInfo.Types.ClanEmblem Emblem { get; }
        string Description { get; }

        int MembersCount { get; }
        int MaxMembersCount { get; }

        ClanInvitePolicy InvitePolicy { get; }

        int MinRatingToJoin { get; }
        Settings.Locale Locale { get; }
        
        ClanInfo AsProto();

        bool IsFull();

        int ClanWarRating { get; }

        IClanRole GetRole(ClanMemberRole roleType);
        IClanRole DefaultRole { get; }
        void ChangeRoleAlias(ClanMemberRole roleType, string extensionEventAlias);
        IClanDataFull ConvertToFullInfo();
        System.Collections.Generic.IList<IClanRole> GetAllRoles();
    }

    /// <summary>
    /// This extends IClanData, so the result of ConvertToFullInfo still offers every summary
    /// member.
    /// </summary>
    public interface IClanDataFull : IClanData
    {
        int OnlineMembersCount { get; }
        bool HasFreePlaceInHighRanks();
        IClanMemberDataProvider GetMember(int characterId);
        System.Collections.Generic.IEnumerable<IClanMemberDataProvider> Members { get; }
        bool HasSubstitution();
        bool ContainsMember(int characterId);
    }
}
