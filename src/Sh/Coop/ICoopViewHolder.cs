/*
 * Declares co-op view control: an invite view for an acceptor given invite type, initiator id and
 * start time, the current view, closing the shop with an event, and the battle units pool.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.Coop
{
    public interface ICoopViewHolder
    {
        event Action OnCloseShop;

        void ShowInviteViewForAcceptor(CoopInviteType inviteType, int initiatorId, int startTime);

        void ShowCurrentView();

        void TryCloseShop();

        Sh.UnityUI.BattleUnitsPool GetUnitsPool();
    }
}
