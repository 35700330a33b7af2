/*
 * Defines what a co-op dialog view binds to. It has three parameterless events (refresh, lock
 * refresh and hide) and read-only state about the lock, the page and the invite. It also has
 * commands to start, accept or cancel a co-op invite and to open the shop or the battle map. Views
 * read the properties and call the commands. The three events are the only change signals this
 * contract declares, so views re-read state when one fires.
 */
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using System;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
    public interface ICoopDialogViewModel
    {
        event Action OnRefresh;

        event Action OnRefreshLock;

        event Action OnHide;

        ICoopResourcesViewModel GetResources();

        bool IsLocked { get; }

        CoopDialogPageType PageType { get; }

        CoopParticipationType ParticipationType { get; }

        void SetParticipateType(CoopParticipationType participateType);

        bool IsAcceptedInvite { get; }

        bool InviteIsActive { get; }

        bool PreparingToCancel { get; }

        CoopInviteType InviteType { get; }

        ICoopAdsProvider AdsProvider { get; }

        CoopInviteInitiator InviteInitiator { get; }

        int MultiplierPercentValue { get; }

        bool WaitingForAcceptance { get; }

        string HintTitle { get; }

        string HintText { get; }

        void CreateSquad();

        void StartWithClan();

        void StartWithFriends();

        void StartWithRandom();

        void BackToStart();

        void CancelInvite();

        void AcceptInvite();

        void ShowBattleMap();

        void CloseShop();

        void ShowShop();

        void CancelAcceptance();

        void Dispose();

        /// <summary>
        /// Takes a page view and returns nothing, so anything it builds for that page happens as a
        /// side effect.
        /// </summary>
        void CreateViewModel(CoopDialogPageView pageView);
    }
}
