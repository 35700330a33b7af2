/*
 * Declares the coop dialog's page and state enums and the view-model contracts its pages bind to.
 * The start page covers participation type, prices, multiplier and chest data. The picker offers
 * clan, friends or random participation. The waiting page shows an active invite, and the shop
 * exposes resources. A state behaviour maps each dialog state to a start page and to a page shown
 * after the squad changes, followed by an action on the dialog view model.
 */
using System;
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite;
using Sh.ClientCore.Scripts.Utils;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.Settings;
using JetBrains.Annotations;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
    /// <summary>
    /// Unknown is 0, so an unset page value reads as Unknown.
    /// </summary>
    public enum CoopDialogPageType
    {
        Unknown,
        Start,
        SelectParticipationType,
        Waiting,
        PrepareBattleMap,
        Shop,
    }

    /// <summary>
    /// Members take the implicit values 0 to 2 in declaration order, so reordering them changes
    /// stored or compared values.
    /// </summary>
    public enum CoopDialogState
    {
        Initialize,
        InviteSent,
        Accept,
    }

    public interface ICoopDialogStateBehaviour
    {
        CoopDialogState State { get; }
        CoopDialogPageType StartPage { get; }
        CoopDialogPageType OnSquadChangedPage { get; }

        void PostSquadChangedAction(ICoopDialogViewModel viewModel);
    }

    public interface ICoopDialogPageViewModelShop
    {
        ICoopResourcesViewModel GetResources();
    }

    public interface ICoopDialogPageViewModelWaiting
    {
        bool InviteIsActive { get; }
        bool IsAcceptedInvite { get; }
        int WaitingTime { get; }

        bool PreparingToCancel { get; }

        string GetWaitingPageTitle { get; }

        bool CanAddMoreFriends { get; }
        void CancelInvite();
        void AddMoreFriends();
    }

    public interface ICoopDialogPageViewModelStart
    {
        /// <summary>
        /// OnRefresh carries no arguments, so listeners have to re-read the page properties they
        /// display.
        /// </summary>
        event Action OnRefresh;

        bool AcceptanceSent { get; }
        string SuperChestIcon { get; }
        bool IsAcceptedInvite { get; }
        string StartCoopButtonLabel { get; }
        string MultiplierInfoLabel { get; }
        CoopInviteInitiator InviteInitiator { get; }
        bool FirstResourceTypeSelected { get; }
        bool MultiplierHasBought { get; }
        int MultiplierPercentValue { get; }
        string RelicPicture { get; }
        IntRange PossibleEther { get; }

        CoopParticipationType GetParticipateType();
        void SetParticipateType(CoopParticipationType participateType);
        void CreateSquad();
        void CancelAcceptance();
        void OpenShop();
        ICoopResourcesViewModel GetResources();
        void HandleChestClicked();
        GameResourceValue GetPrice(CoopParticipationType participateType);
    }

    public interface ICoopDialogPageViewModelSelectParticipateType
    {
        bool IsAcceptedInvite { get; }
        string ClanPicture { get; }
        string FriendsPicture { get; }
        string RandomPicture { get; }
        ClanInfo.Types.ClanEmblem ClanEmblem { get; }

        void StartWithClan();
        void StartWithFriends();
        void StartWithRandom();
        void BackToStart();
    }
}
