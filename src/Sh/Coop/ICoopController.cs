/*
 * Declares the top-level co-op controller, a time-dependent behaviour that takes server data in
 * through setters. That data covers co-op state, ether modifier data, and invites from and to
 * friends along with their changes. It hands out the locker, battle map, view holder, ether
 * modifier and invite chat provider. OnDisabled reports disabling.
 */
using System;
using Sh.Chat;
using Sh.Coop.BattleMap;
using Sh.ServerInteraction;
using System.Collections.ObjectModel;

namespace Sh.Coop
{
    public interface ICoopController : ITimeDependentBehaviour
    {
        event Action OnDisabled;

        CoopLocker Locker { get; }

        ICoopBattleMap BattleMap { get; }

        ICoopViewHolder ViewHolder { get; }

        bool HasActivity();

        bool IsDisabled();

        void SetEtherModifierData(EtherModifierData etherModifierData);

        void SetServerState(CoopState state);

        void SetInvitesFromFriends(ReadOnlyCollection<FriendInvite> extension);

        void InviteToFriendsChanged(InviteToFriend inviteToFriend);

        ICoopInviteChatProvider CoopInviteChatProvider { get; }

        void SetInvitesFromFriendsChanges(CoopFriendsInvitationChangeResponse response);

        void SetInvitesToFriends(ReadOnlyCollection<InviteToFriend> inviteToFriends);

        void CancelOwnerClanInvite();

        IEtherModifier EtherModifier { get; }

        /// <summary>
        /// Takes an int quantity and int percents; IEtherModifier exposes the same pair as Quantity
        /// and PercentModifier.
        /// </summary>
        void ApplyGetEtherModifierReward(int quantity, int percents);

        bool StateExists { get; }

        bool InActiveInvite();
    }
}
