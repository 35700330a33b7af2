/*
 * Declares a friend entry for coop invites: profile, clan and online data, invite and refusal
 * state with a re-invite interval, a sort order set through SetOrder, and a send callback that
 * takes an int.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite
{
    public interface IFriendCoopInvite
    {
        int SortOrder { get; }
        int Level { get; }
        string AccountId { get; }
        ClanInfo ClanInfo { get; }
        string Name { get; }
        bool Online { get; }
        int Power { get; }
        bool InviteSent { get; }
        bool Refused { get; }
        int RefuseTime { get; }

        void SetOrder(int i);

        Action<int> OnSendInviteAction { get; }
        int PlayerId { get; }
        int ThroneGrade { get; }
        AccountType AccountType { get; }
        int ReInviteInterval { get; }
        Character Character { get; }
    }
}
