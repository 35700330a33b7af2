/*
 * Declares the local player's co-op invite state. Three behaviours, for clan members, friends and
 * random players, are exposed both directly and by invite type. Participation type and squad are
 * set and read back with change events, and the active invite exposes its start time,
 * participation type and invite type. Resource methods take a success callback and an optional
 * restore-dialog callback. TryAccept takes an acceptance that ProcessedAcceptance then exposes,
 * and TryCancel reports an operation status to its callback.
 */
using Sh.Chat;
using Sh.Heroes;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.CoopState.Types;
using Sh.Units;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.Coop.Invites
{
    public interface ICoopInvite
    {
        event Action OnStateChanged;
        
        event Action OnParticipateTypeChanged;
        
        event Action OnSquadChanged;
        
        event Action<bool> OnAcceptResult;
        
        ICoopInviteBehaviour ClanMemberInvite { get; }
        
        ICoopInviteBehaviour FriendInvite { get; }
        
        ICoopInviteBehaviour RandomPlayerInvite { get; }

        ICoopInviteBehaviour GetInviteBehaviour(CoopInviteType type);

        void SetParticipateType(CoopParticipationType type);

        CoopParticipationType GetParticipateType();

        void SetSquad(IEnumerable<Unit> units);

        ReadOnlyCollection<Unit> GetSquad();

        bool IsActive();

        int GetActiveInviteStartTime();

        CoopParticipationType GetActiveParticipateType();

        CoopInviteType GetActiveInviteType();

        bool EnsureEnoughResources(Action onSuccessCallback, Action onRestoreDialogCallback = null);

        void WriteOffParticipationResources(Action onSuccessCallback, Action onRestoreDialogCallback = null);

        void RestoreParticipationResources();

        void ShowFriendsList();
        
        void OnCancel();

        ICoopInviteChatProvider FriendsCoopChatProvider { get; }

        CoopState.Types.Type ActualState { get; }
        
        InviteToAccept ProcessedAcceptance { get; }

        void TryAccept(InviteToAccept acceptance);

        void TryCancel(Action<CoopInviteOperationStatus> onCancelCallback);
    }
}
