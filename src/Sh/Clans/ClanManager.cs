/*
 * Keeps the client-side state of the player's clan membership and turns most clan actions into
 * guarded server commands. In the usual flow a ClanManagerChecks call gates the action, Lock
 * raises a busy flag, ClanCommands sends the request, and a response handler calls Unlock and maps
 * the result code to a toast or a blocking reload dialog. Server pushes arrive through the
 * Process* methods, which rebuild _playerClan and _playerAsClanMember and then feed events,
 * donations, clan wars and the resource manager. Listeners learn of changes only through the
 * mutable dispatcher built in the constructor. A one-second real-time coroutine ticks events and
 * donations until Dispose stops it and unsubscribes the handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Sh.Checkers;
using Sh.Clans.ClanResource;
using Sh.Clans.ClanWars;
using Sh.Clans.Events;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Clans
{
    /// <summary>
    /// Owns the sub-systems it creates (events, donations, clan wars, resources, cross-location
    /// state) and passes itself to each of them, so they can call back into this manager. Dispose
    /// must run to stop the coroutine and detach the two handlers attached in the constructor.
    /// </summary>
    public class ClanManager : IClanManager
    {
        /// <summary>
        /// Single busy flag, not a counter: if two locked operations overlap, the first response to
        /// call Unlock clears it for both.
        /// </summary>
        private bool _locked;

        [NotNull] private readonly ClanEventsDispatcher.MutableClanEventsDispatcher _eventDispatcher;
        /// <summary>
        /// Replaced or updated in place by UpdatePlayerClan. It is not cleared when the player
        /// leaves, so membership is judged from _playerAsClanMember rather than from this field.
        /// </summary>
        [CanBeNull] private ClanDataFull _playerClan;
        /// <summary>
        /// Null exactly when IsPlayerInClan is false; LeaveClan, the no-clan branch of
        /// ProcessPlayerClanResponse and the response handlers are what change it.
        /// </summary>
        [CanBeNull] private PlayerAsClanMember _playerAsClanMember;
        [NotNull] private readonly ClanEvents _events;
        /// <summary>
        /// Kept so ShowErrorWindow can tell whether its reload dialog is still on screen and skip
        /// opening a second one.
        /// </summary>
        [CanBeNull] private Sh.UnityUI.SimpleDialog _errorMessage;
        [NotNull] private readonly IClanChangeRoleOperationFactory _roleOperations;
        [NotNull] private readonly ClanManagerChecks _checks;
        [NotNull] private readonly ClanDonateSystem _donateSystem;
        /// <summary>
        /// Doubles as the coroutine's run flag: Update loops while this is non-null, and Dispose
        /// nulls it after stopping the coroutine.
        /// </summary>
        private IEnumerator _updateCoroutine;
        [NotNull] private readonly ClanManagerCrossLocationState _crossLocationState;
        /// <summary>
        /// Cached from the dispatcher's DuelExistenceChanged event; every raise of that event,
        /// including the ones InitiateDuel makes itself, overwrites it.
        /// </summary>
        private bool _lastKnownDuelExistenceState;
        [NotNull] private readonly ClanWarsManager _clanWars;
        [NotNull] private readonly ClanResourceManager _resourceManager;

        private string _messageOfTheDay;
        /// <summary>
        /// Records whether the pending message-of-the-day request was an empty message, so a
        /// success response knows to clear the local text.
        /// </summary>
        private bool _removeMessageOfTheDay;
        /// <summary>
        /// Server time the current message was created; ShouldShowMessageOfTheDay compares the
        /// stored hide time against it.
        /// </summary>
        private int _messageOfTheDayCreationTime;

        public ClanManager()
        {
            _eventDispatcher = new ClanEventsDispatcher.MutableClanEventsDispatcher(this);
            _events = new ClanEvents(this);
            // GetOperationsFactory binds delegates to this instance's methods, so it runs only
            // after _checks and the dispatcher exist for those methods to use later.
            _roleOperations = GetOperationsFactory();
            _checks = new ClanManagerChecks(this);
            _donateSystem = new ClanDonateSystem(this);

            // _updateCoroutine must be assigned before StartCoroutine, because StartCoroutine
            // steps the enumerator at once and Update's loop condition reads this field on that
            // first step.
            _updateCoroutine = Update();
            Main.Instance.StartCoroutine(_updateCoroutine);

            _crossLocationState = new ClanManagerCrossLocationState();
            // Both subscriptions are undone in Dispose; without that, the dispatcher and events
            // objects would keep calling a disposed manager.
            _eventDispatcher.DuelExistenceChanged += ChangeDuelExistenceState;
            _events.EventsRemoved += ProcessEventsRemoved;
            _clanWars = new ClanWarsManager(this);
            _resourceManager = new ClanResourceManager(this);
        }

        private IClanChangeRoleOperationFactory GetOperationsFactory()
        {
            // The first delegate moves a member to Role.Previous, the second to Role.Next, and the
            // third handles a head substitution; every one ends in SetMemberRole, so each runs the
            // same rights check and lock.
            return new ClanChangeRoleOperationFactory(
                member => SetMemberRole(member, member.Role.Previous),
                member => SetMemberRole(member, member.Role.Next),
                SwitchSubstitutionAndHead
            );
        }

        public ClanEventsDispatcher EventDispatcher => _eventDispatcher;

        public IClanWarsManager ClanWars => _clanWars;

        public bool IsPlayerInClan()
        {
            // Membership is defined by the member record alone, not by whether _playerClan holds
            // data.
            return _playerAsClanMember != null;
        }

        public bool HasClanRoom()
        {
            // Reads the room from the cross-location state, so the answer does not depend on which
            // location is currently loaded.
            return GetClanRoomArticle() != null;
        }

        [CanBeNull]
        private Room GetClanRoomArticle()
        {
            return _crossLocationState.GetClanRoomArticle();
        }

        public int GetClanRoomGrade()
        {
            // Logs and returns 0 instead of failing when there is no clan room, so callers always
            // get a number.
            if (!HasClanRoom())
            {
                Logger.Error("ClanManager.GetClanRoomGrade no clan room");
                return 0;
            }
            return GetClanRoomArticle().Grade;
        }

        [NotNull]
        public IClanDataFull GetPlayerClan()
        {
            // Returns the live mutable clan object through its read-only interface; callers see
            // later in-place updates to it.
            return GetMutablePlayerClan();
        }

        public bool CanTryJoinToClan([NotNull] IClanData data)
        {
            return _checks.CanJoinClan(data, true);
        }

        [NotNull]
        public IClanDataFull GetPlayerClanSafe()
        {
            // Unlike GetPlayerClan this runs no assertion, so it is the variant to use when not
            // being in a clan is expected; in that case it returns a new empty clan on each call.
            return IsPlayerInClan()
                ? _playerClan
                : ClanDataFull.CreateEmptyFullClan();
        }

        [NotNull]
        private ClanDataFull GetMutablePlayerClan()
        {
            // If the assertion fails, a new empty clan is returned, so any edit made to it is
            // discarded rather than stored.
            return _checks.AssertPlayerHasClan()
                ? _playerClan
                : ClanDataFull.CreateEmptyFullClan();
        }

        [NotNull]
        public IClanRole GetPlayerRole()
        {
            if (_checks.AssertPlayerHasClan())
            {
                return _playerAsClanMember.Role;
            }
            // Falls back to the default role of the safe clan; out of a clan that is the default
            // role of a freshly made empty clan.
            return GetPlayerClanSafe().DefaultRole;
        }

        [NotNull]
        public ClanEvents GetClanEvents()
        {
            return _events;
        }

        [NotNull]
        public IClanDonateSystem GetDonateSystem()
        {
            return _donateSystem;
        }

        [NotNull]
        public IClanResourceManager GetClanResourceManager()
        {
            return _resourceManager;
        }

        public void Lock()
        {
            // Lock and Unlock fire LockChanged only on a real transition, so repeated calls raise
            // no extra notifications.
            if (_locked)
            {
                return;
            }
            _locked = true;
            _eventDispatcher.CallLockChanged();
        }

        public void Unlock()
        {
            if (!_locked)
            {
                return;
            }
            _locked = false;
            _eventDispatcher.CallLockChanged();
        }

        public void CreateClan(ClanInfo newInfo)
        {
            if (!_checks.CanCreateClan())
            {
                return;
            }

            // The price is checked against the player's resources first; only when the checker
            // passes is it deducted locally, and then the request is sent.
            ResourcesCollection price = DataHelper.Clans.GetCreateClanPrice();
            var checkerCase = CheckerCaseFactory.CreateForHasEnoughResources(price);
            // The callback re-enters CreateClan from the top, so any retry repeats the can-create
            // check and the price check.
            if (!ComplexChecker.CheckAndShowDialog(checkerCase, () =>
                {
                    CreateClan(newInfo);
                }))
            {
                return;
            }

            // Adds the inverted price, which subtracts it from whatever GetPlayerResources
            // returns; outside a location that is a throwaway empty collection.
            GetPlayerResources().DeltaResources(price.Invert());

            Lock();
            ClanCommands.SendCreate(newInfo, OnCreateClanResponse);
        }

        private void OnCreateClanResponse([NotNull] ClanOperationResult result)
        {
            // Only the toast or error dialog is chosen here; the response handler itself does not
            // set _playerClan or _playerAsClanMember.
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.CreateSuccess"));
                    break;
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN:
                    ShowErrorWindow(Localization.Get("LID.Clans.Error.PlayerIsAlreadyInAnotherClan"));
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }

            Unlock();
        }

        public void EditClan(EditClanInfo newInfo)
        {
            if (!_checks.CanEditClan())
            {
                return;
            }

            // The edit is applied locally before the request, and the request payload is built by
            // applying newInfo again to the proto of the already-edited clan.
            GetMutablePlayerClan().Edit(newInfo);
            Lock();
            ClanCommands.SendEdit(newInfo.ApplyTo(GetMutablePlayerClan().AsProto()),
                result =>
                {
                    OnEditResult(result, newInfo);
                });
        }

        private void OnEditResult(ClanOperationResult result, EditClanInfo newInfo)
        {
            Unlock();
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    // The player may have left while the request was in flight; the edit and the
                    // change event are applied only while still a member.
                    if (IsPlayerInClan())
                    {
                        GetMutablePlayerClan().Edit(newInfo);
                        _eventDispatcher.CallClanDataChanged(GetPlayerClan());
                    }
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        public void LeaveClan()
        {
            if (!_checks.CanLeaveClan())
            {
                return;
            }

            // Leaving is applied locally first: the player is removed from the clan data,
            // membership and the message are cleared, events and clan wars are reset, and
            // listeners are told, all before the server answers.
            ClanDataFull updatedClan = GetMutablePlayerClan();
            updatedClan.RemoveMember(Game.Id);
            _messageOfTheDay = null;
            _playerAsClanMember = null;
            _events.LeaveClan();
            _clanWars.PlayerLeavesClan();
            _eventDispatcher.CallPlayerEntersOrLeavesClan();
            _eventDispatcher.CallClanDataChanged(updatedClan);
            // Resetting the stored hide time to 0 makes ShouldShowMessageOfTheDay show the message
            // of any clan joined later, since 0 is below any positive creation time.
            SharedData.AccountDependent.SaveInt("hideMessageOfTheDayTime", 0);

            ClanCommands.SendLeave(updatedClan.Id, OnLeaveClanResponse);
        }

        private void OnLeaveClanResponse([NotNull] ClanOperationResult result)
        {
            // Only PLAYER_ALREADY_AT_ANOTHER_CLAN opens the error dialog; every other result,
            // success or not, produces no UI.
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN:
                    ShowErrorWindow();
                    break;
            }
        }

        public void TryJoinClan([NotNull] IClanData clanData)
        {
            if (!_checks.CanJoinClan(clanData, false))
            {
                return;
            }

            // OPEN joins directly and BY_REQUEST only files a request; both lock until the
            // response. PRIVATE and unknown policies send nothing and never lock.
            switch (clanData.InvitePolicy)
            {
                case ClanInvitePolicy.OPEN:
                    Lock();
                    ClanCommands.SendJoin(clanData.Id, result =>
                    {
                        OnJoinOrJoinRequestClanResponse(result, false);
                    });
                    break;
                case ClanInvitePolicy.BY_REQUEST:
                    Lock();
                    ClanCommands.SendJoinRequest(clanData.Id, result =>
                    {
                        OnJoinOrJoinRequestClanResponse(result, true);
                    });
                    break;
                case ClanInvitePolicy.PRIVATE:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Join.ClanIsPrivate"));
                    break;
                default:
                    Logger.Error("JoinClan unknown invite policy " + clanData.InvitePolicy);
                    break;
            }
        }

        private void OnJoinOrJoinRequestClanResponse([NotNull] ClanOperationResult result, bool isJoinRequest)
        {
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    // A direct join shows no toast here; only a filed request is confirmed to the
                    // user.
                    if (isJoinRequest)
                    {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Join.RequestSent"));
                    }
                    break;
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN:
                    ShowErrorLid("LID.Clans.Error.PlayerIsAlreadyInAnotherClan");
                    break;
                case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
                    ShowErrorLid("LID.Clans.Error.ClanNotFound");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RATING_TO_JOIN:
                    ShowErrorLid("LID.Clans.Error.NotEnoughRatingToJoin");
                    break;
                case ClanOperationResult.Types.Type.THE_CLAN_IS_FULL:
                    ShowErrorLid("LID.Clans.Error.TargetClanIsFull");
                    break;
                case ClanOperationResult.Types.Type.THE_INVITE_POLICY_FAILED:
                    ShowErrorLid("LID.Clans.Error.TargetClanIsClosed");
                    break;
                case ClanOperationResult.Types.Type.MAX_JOIN_REQUESTS_COUNT_WAS_REACHED:
                    ShowErrorLid("LID.Clans.Error.MaxJoinRequestsInClan");
                    break;
                case ClanOperationResult.Types.Type.YOUR_JOIN_REQUEST_ALREDY_EXISTS:
                    ShowErrorLid("LID.Clans.Error.AlreadyHasJoinRequest");
                    break;
                case ClanOperationResult.Types.Type.BANNED_FROM_CLAN:
                    // The ban end is an absolute server time, so the remaining time is end minus
                    // now: for example, an end of 10000 at server time 6400 passes 3600 seconds to
                    // the formatter.
                    ClanOperationResult.Types.BannedFromClanExtension ban = result.GetExtension(ClanOperationResult.Types.BannedFromClanExtension.Ext);
                    int banEndTime = ban.ClanBanEndTime;
                    var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.SimpleDialog>();
                    dialog.InitOkDialog(
                        Localization.Get("LID.Attention"),
                        Localization.Get("LID.Clans.Error.BannedFromClan", DateUtils.FormatSeconds(banEndTime - GameTime.ServerTime, 2)),
                        Localization.Get("LID.Ok"));
                    break;
                case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN_HALL:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.BuildClanRoomFirst"));
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
            // Unlock runs after every branch, including the ban dialog and the default error
            // window.
            Unlock();
        }

        public void TrySendChatMessage(string text)
        {
            // Every chat-send variant below runs the same CanSendChatMessage check and then sends
            // fire-and-forget, with no lock and no response handler.
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendChatMessage(text);
        }
        
        public void TrySendReplayChatMessage(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendReplayChatMessage(replayId, text, copiedLocationChanges);
        }

        public void TrySendEquipmentChatMessage(EquipmentEntry entry, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendEquipmentChatMessage(entry, text);
        }

        public void TrySendEquipmentViewChatMessage(int equipmentViewId, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendEquipmentViewChatMessage(equipmentViewId, text);
        }

        public void TrySendRuneChatMessage(int runeId, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendRuneChatMessage(runeId, text);
        }

        public void TrySendGemstoneChatMessage(GemstoneEntry gemstone, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendGemstoneChatMessage(gemstone, text);
        }
        
        public void TrySendResourceChatMessage(ResourceType resource, int count, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendResourceChatMessage(resource, count, text);
        }

        public void TrySendCraftPieceChatMessage(CraftPiece craftPiece, int count, string text)
        {
            if (!_checks.CanSendChatMessage())
            {
                return;
            }
            ClanCommands.SendCraftPieceChatMessage(craftPiece, count, text);
        }

        public void KickFromClan(int characterId)
        {
            // The target is validated by the checks object before the request, and the UI stays
            // locked until OnKickResponse.
            if (!_checks.CanKickFromClan(characterId))
            {
                return;
            }

            Lock();
            ClanCommands.SendKick(characterId, OnKickResponse);
        }

        private void OnKickResponse([NotNull] ClanOperationResult response)
        {
            // Unlock comes first so the lock is released before any error dialog opens;
            // COULD_NOT_FIND_PLAYER is deliberately silent.
            Unlock();
            if (response.Result == ClanOperationResult.Types.Type.SUCCESS)
            {
                return;
            }
            switch (response.Result)
            {
                case ClanOperationResult.Types.Type.COULD_NOT_FIND_PLAYER:
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    ShowErrorLid("LID.Clans.Error.NotEnoughRights");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        [NotNull]
        public IClanChangeRoleOperation CreatePromoteOperation(int targetId)
        {
            // A failed check yields the factory's invalid operation rather than null, so callers
            // always get an object to work with.
            if (!_checks.CanPromote(targetId))
            {
                return _roleOperations.Invalid();
            }

            var clan = GetPlayerClan();
            // Passes the player's own member entry as the actor and the target's entry as the
            // subject; both are read from the live player clan.
            return _roleOperations.Promote(clan, clan.GetMember(Game.Id), clan.GetMember(targetId));
        }

        [NotNull]
        public IClanChangeRoleOperation CreateDemoteOperation(int targetId)
        {
            if (!_checks.CanDemote(targetId))
            {
                return _roleOperations.Invalid();
            }

            var clan = GetPlayerClan();
            return _roleOperations.Demote(clan, clan.GetMember(Game.Id), clan.GetMember(targetId));
        }

        private void SwitchSubstitutionAndHead(IClanMemberDataProvider substitution)
        {
            // Only sends a change of the given member to Role.Next; no separate request for the
            // current head is made here.
            SetMemberRole(substitution, substitution.Role.Next);
        }

        private void SetMemberRole(IClanMemberDataProvider member, IClanRole newRole)
        {
            // The check runs again at execution time, because a role operation may be carried out
            // well after it was created.
            if (!_checks.CanSetMemberRole(member.GameId))
            {
                return;
            }

            Lock();
            // Sends the member's current role with the new one; if the server's record differs, it
            // answers THE_EXPECTED_ROLE_WAS_CHANGED.
            ClanCommands.SendChangeRole(member.GameId, member.Role, newRole, OnChangeRoleResponse);
        }

        private void OnChangeRoleResponse(ClanOperationResult result)
        {
            Unlock();
            if (result.Result == ClanOperationResult.Types.Type.SUCCESS)
            {
                return;
            }
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.COULD_NOT_FIND_PLAYER:
                    ShowErrorLid("LID.Clans.Error.NoSuchPlayer");
                    break;
                case ClanOperationResult.Types.Type.THE_EXPECTED_ROLE_WAS_CHANGED:
                    ShowErrorLid("LID.Clans.Error.TargetPlayerRoleChanged");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    // Insufficient rights opens the blocking reload dialog with a custom text,
                    // whereas the kick and join-request handlers only show a toast for the same
                    // code.
                    ShowErrorWindow(Localization.Get("LID.Clans.Error.NotEnoughRights"), null);
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        public void AcceptJoinRequest(int characterId)
        {
            if (!_checks.CanAcceptJoinRequest())
            {
                return;
            }

            Lock();
            ClanCommands.SendAcceptJoinRequest(characterId, OnAcceptOrDeclineJoinRequestResult);
        }

        public void RejectJoinRequest(int characterId)
        {
            if (!_checks.CanRejectJoinRequest())
            {
                return;
            }

            Lock();
            ClanCommands.SendDeclineJoinRequest(characterId, OnAcceptOrDeclineJoinRequestResult);
        }

        private void OnAcceptOrDeclineJoinRequestResult([NotNull] ClanOperationResult result)
        {
            // Accept and decline share this handler; Unlock comes after the switch, so it also
            // runs after the default error window has opened.
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    break;
                case ClanOperationResult.Types.Type.COULD_NOT_FIND_PLAYER:
                    ShowErrorLid("LID.Clans.Error.NoSuchPlayer");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    ShowErrorLid("LID.Clans.Error.NotEnoughRights");
                    break;
                case ClanOperationResult.Types.Type.THE_JOIN_REQUEST_NOT_FOUND:
                    ShowErrorLid("LID.Clans.Error.JoinRequestNotFound");
                    break;
                case ClanOperationResult.Types.Type.THE_CLAN_IS_FULL:
                    ShowErrorLid("LID.Clans.Error.ClanIsFullOnJoin");
                    break;
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN:
                    ShowErrorLid("LID.Clans.Error.TargetPlayerIsAlreadyInAnotherClan");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
            Unlock();
        }

        public void InviteToClan(int characterId)
        {
            // Sent with no check and no lock; OnInviteResponse only shows feedback.
            ClanCommands.InviteToClan(characterId, OnInviteResponse);
        }

        public void AcceptInviteToClan(int clanId)
        {
            if (!_checks.CanAcceptInviteToClan())
            {
                return;
            }

            Lock();
            // The clan id is captured in the callback so the matching invite notifications can be
            // removed once the result is known.
            ClanCommands.SendAcceptInviteRequest(clanId, result =>
            {
                OnAcceptInviteResult(result, clanId);
            });
        }

        private void OnAcceptInviteResult([NotNull] ClanOperationResult result, int clanId)
        {
            Unlock();
            // Notifications are removed when the invite was accepted or can no longer be used
            // (clan or invite not found); for a full clan or another membership they stay, so the
            // invite can be tried again.
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    Main.Instance.Session.Notifications.RemoveInviteToClanNotifications(clanId);
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Invite.AcceptInviteSuccess"));
                    break;
                case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
                    Main.Instance.Session.Notifications.RemoveInviteToClanNotifications(clanId);
                    ShowErrorLid("LID.Clans.Error.ClanNotFound");
                    break;
                case ClanOperationResult.Types.Type.THE_CLAN_IS_FULL:
                    ShowErrorLid("LID.Clans.Error.TargetClanIsFull");
                    break;
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_AT_ANOTHER_CLAN:
                    ShowErrorLid("LID.Clans.Error.PlayerIsAlreadyInAnotherClan");
                    break;
                case ClanOperationResult.Types.Type.THE_INVITE_NOT_FOUND:
                    Main.Instance.Session.Notifications.RemoveInviteToClanNotifications(clanId);
                    ShowErrorLid("LID.Clans.Error.InviteRequestNotFound");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        public void DeclineInviteToClan(int clanId)
        {
            // Declining does not wait for a response: the notifications are removed right after
            // the request is sent.
            ClanCommands.SendDeclineInviteRequest(clanId);
            Main.Instance.Session.Notifications.RemoveInviteToClanNotifications(clanId);
        }

        public void StartNavigationToRoomConstruction()
        {
            if (HasClanRoom())
            {
                Logger.Error("ClanManager.StartNavigationToRoomConstruction already has room");
                return;
            }

            // Building is only guided in the player's own normal location; anywhere else a warning
            // is shown and nothing changes.
            if (Game.IsNotOurNormalLocation())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.ReturnToYourCastleFirst"));
                return;
            }

            // The location goes back to its default state and open dialogs are closed before the
            // sub-tutorial, so the arrow or purchase step starts from a clean screen.
            Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
            RoomBase room = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.CLAN_HALL);

            Main.Instance.GuiManager.CloseActiveDialogs();
            var step = TutorialStepBuilder.Create();
            // A CLAN_HALL room can exist in the location while HasClanRoom, which reads the
            // cross-location state, reports none; in that case the step points an arrow at it
            // instead of offering the shop good.
            if (room != null)
            {
                step.AddActionShowArrowOnRoom(room.Id);
            }
            else
            {
                IShopGoodEntity good = DataHelper.Shop.GetShopGoodWithRoomType(Room.Types.Type.CLAN_HALL);
                if (good == null)
                {
                    Logger.Error("ClanManager.StartNavigationToRoomConstruction no shop good with clan hall");
                    return;
                }
                step.AddActionBuyShopGood(good);
            }
            Main.Instance.Session.Tutorial.ScheduleSubtutorial(step.Build());
        }

        private void OnDuelOperationResult(ClanOperationResult result)
        {
            Unlock();
            // Known duel-bid errors become toasts; every other code, SUCCESS included, goes to
            // ProcessOperationResultResponse, which only logs non-success codes as warnings.
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.DUEL_BID_ALREADY_ACCEPTED:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Duel.Error.Already.Accepted"));
                    break;
                case ClanOperationResult.Types.Type.DUEL_BID_ALREADY_EXISTS:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Duel.Error.Already.Exists"));
                    break;
                case ClanOperationResult.Types.Type.DUEL_BID_NOT_FOUND:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Duel.Error.Not.Found"));
                    break;
                default:
                    ProcessOperationResultResponse(result);
                    break;
            }
        }

        private void ChangeDuelExistenceState(bool exists)
        {
            _lastKnownDuelExistenceState = exists;
        }

        public bool IsDuelInitiated()
        {
            // A stale duel flag does not count once the player is out of a clan.
            return IsPlayerInClan() && _lastKnownDuelExistenceState;
        }

        private static bool CanGoToDuelByWorkersCount()
        {
            // Outside the player's own normal location the check passes without looking at the
            // barracks; inside, at least one barracks worker is required.
            return Game.IsNotOurNormalLocation() || Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS).GetWorkers().Any();
        }

        public void InitiateDuel()
        {
            if (IsDuelInitiated())
            {
                // Raising false also reaches ChangeDuelExistenceState through the constructor's
                // subscription, so the cached flag is reset and listeners are told no duel exists.
                Logger.Error("ClanManager.InitiateDuel duel already initiated");
                _eventDispatcher.CallDuelExistenceChanged(false);
                return;
            }

            if (!CanGoToDuelByWorkersCount())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Barracks.GoToBattleFailed.NoWorkers"), ColorUtils.Warning);
                _eventDispatcher.CallDuelExistenceChanged(false);
                return;
            }

            Lock();
            ClanCommands.SendInitiateDuel(OnDuelOperationResult);
        }

        public void CancelDuel()
        {
            if (!IsDuelInitiated())
            {
                Logger.Error("ClanManager.InitiateDuel duel not initiated");
                return;
            }

            Lock();
            ClanCommands.SendCancelDuel(OnDuelOperationResult);
        }

        public void AcceptDuel(long eventId, int initiatorId)
        {
            Lock();
            // Sends no check and takes two callbacks: ShowDuelInfo receives the bid details and
            // OnDuelOperationResult receives a failure result; each of them calls Unlock.
            ClanCommands.SendGetDuelInfo(eventId, initiatorId, ShowDuelInfo, OnDuelOperationResult);
        }

        private void ShowDuelInfo([NotNull] DuelBidInfoResponse response, long eventId, int initiatorId)
        {
            Unlock();
            var dialog = Main.Instance.GuiManager.ShowDialog<TravelInfoDialog>();
            // The worker check runs again when the dialog's action fires, not when the dialog
            // opens, so the barracks state at that moment is what counts.
            dialog.InitDuel(response, () =>
            {
                if (CanGoToDuelByWorkersCount())
                {
                    Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToDuelBattleTask(this, eventId, initiatorId));
                }
                else
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Barracks.GoToBattleFailed.NoWorkers"), ColorUtils.Warning);
                }
            });
        }

        private void OnInviteResponse(ClanOperationResult result)
        {
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Invite.RequestSent"));
                    break;
                case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
                    ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
                    break;
                // CLAN_NOT_FOUND is shown with the same not-in-clan text as PLAYER_HAS_NOT_CLAN.
                case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
                    ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    ShowErrorWindow(Localization.Get("LID.Clans.Error.NotEnoughRights"));
                    break;
                case ClanOperationResult.Types.Type.PLAYER_ALREADY_IN_THIS_CLAN:
                    ShowErrorLid("LID.Clans.Error.TargetPlayerIsAlreadyInAnotherClan");
                    break;
                case ClanOperationResult.Types.Type.MAX_INVITES_TO_CLAN_WAS_EXCEEDED:
                    ShowErrorLid("LID.Clans.Invite.PlayerHasMaxInvitesToClan");
                    break;
                case ClanOperationResult.Types.Type.THE_INVITE_ALREADY_EXISTS:
                    ShowErrorLid("LID.Clans.Error.InviteAlreadyExists");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        public bool ShouldShowMessageOfTheDay()
        {
            if (string.IsNullOrEmpty(_messageOfTheDay))
            {
                return false;
            }
            // The stored value is the server time of the last hide, 0 when never hidden. A message
            // created after the last hide is always shown.
            int hideTimeout = SharedData.AccountDependent.LoadInt("hideMessageOfTheDayTime", 0);
            if (hideTimeout < _messageOfTheDayCreationTime)
            {
                return true;
            }
            // Despite the name, this is the time elapsed since the hide. For example, with a hide
            // at 1000, a message created at 900 and a server time of 1500, 500 seconds have
            // passed, and the message shows again once that reaches TimeToRefreshDailyClanMessage.
            int remainingHideTimeout = GameTime.ServerTime - hideTimeout;
            return remainingHideTimeout >= DataHelper.GlobalSettings.TimeToRefreshDailyClanMessage;
        }

        public void ProcessOperationResultResponse([NotNull] ClanOperationResult response)
        {
            // Non-success codes are only logged as warnings; no UI is shown.
            if (response.Result != ClanOperationResult.Types.Type.SUCCESS)
            {
                Logger.Warning("ClanManager.ProcessOperationResultResponse: " + response.Result);
            }
        }

        public void ProcessPlayerClanResponse(PlayerClanResponse response)
        {
            if (response.HasClan)
            {
                // The clan data is refreshed first, so _playerClan is non-null before GetRole is
                // called on it below.
                UpdatePlayerClan(response.Clan, response.MembersList);
                var playerAsMember = response.MembersList.FirstOrDefault(character => character.Id == Game.Id);

                // If the player is missing from the member list or lacks member data, the clan's
                // default role is used so the player still counts as a member.
                if (playerAsMember == null || !playerAsMember.HasClanMember)
                {
                    Logger.Error("ClanManager.ProcessPlayerClanResponse no player in player clan");
                    IClanDataFull clan = GetPlayerClanSafe();
                    _playerAsClanMember = new PlayerAsClanMember(clan.DefaultRole, response.Clan.Id);
                }
                else
                {
                    _playerAsClanMember = new PlayerAsClanMember(_playerClan.GetRole(playerAsMember.ClanMember.ClanMemberRole), response.Clan.Id);
                }
                _eventDispatcher.CallClanDataChanged(_playerClan);
                // Events are initialised only after the member record and the clan data are in
                // place, since the perform context built here captures the current mutable clan.
                _events.Init(response.Clan.Id, CreateClanEventPerformContext(), response.Events);
                _donateSystem.InitDonationInfo(response.DonationInfo);
                _clanWars.SetShortState(response.ClanWarState);
                _resourceManager.ProcessState(response.RewardState);
            }
            else
            {
                _playerAsClanMember = null;
                _events.LeaveClan();
                _clanWars.PlayerLeavesClan();
                _resourceManager.Clear();
            }

            _eventDispatcher.CallPlayerEntersOrLeavesClan();
            // Unlock runs whichever branch was taken, so this push also releases any lock still
            // held.
            Unlock();
        }

        public void ProcessFullClanInfoResponse(FullClanInfoResponse response)
        {
            if (!response.HasClan)
            {
                _eventDispatcher.CallClanDataChanged(ClanDataFull.CreateEmptyFullClan());
                return;
            }

            ClanDataFull fullData;
            // For the player's own clan the shared object is updated in place, so holders of
            // earlier references see the new data; any other clan is built fresh for this one
            // event.
            if (IsPlayerInClan() && GetPlayerClan().Id == response.Clan.Id)
            {
                UpdatePlayerClan(response.Clan, response.MembersList);
                fullData = _playerClan;
            }
            else
            {
                fullData = new ClanDataFull(response.Clan, response.MembersList);
            }

            _eventDispatcher.CallClanDataChanged(fullData);
        }
        
        private void UpdatePlayerClan(ClanInfo clanInfo, [NotNull] IList<Character> members)
        {
            // Updating in place keeps the object identity that perform contexts and listeners may
            // already hold.
            if (_playerClan != null)
            {
                _playerClan.Update(clanInfo, members);
            }
            else
            {
                _playerClan = new ClanDataFull(clanInfo, members);
            }
        }

        public void ProcessSearchResult(SearchForClansResponse response)
        {
            var searchResult = new List<IClanData>();
            foreach (ClanInfo clanInfo in response.ClanList)
            {
                // Clans reporting zero or fewer members are dropped, so a list of three clans with
                // counts 5, 0 and 2 yields two results.
                if (clanInfo.MembersCount <= 0)
                {
                    continue;
                }
                searchResult.Add(new ClanData(clanInfo));
            }
            _eventDispatcher.CallClanSearchResult(searchResult);
        }

        private ClanEventPerformContext CreateClanEventPerformContext()
        {
            // A new context is built on every call, so it always captures the current mutable clan
            // and the role-update callback.
            return new ClanEventPerformContext(this, GetMutablePlayerClan(), _eventDispatcher, _events, TryUpdatePlayerRoleAtRuntime, _resourceManager, _clanWars);
        }

        public void ProcessClanEvents(ClanEventsResponse response)
        {
            if (!IsPlayerInClan())
            {
                Logger.Warning("ProcessClanEvents no clan");
                return;
            }
            _events.ProcessNewEvents(CreateClanEventPerformContext(), response.Events);
        }

        private void ProcessEventsRemoved(ReadOnlyCollection<IClanEvent> removedEvents)
        {
            // When the player is no longer in a clan, removed events are not disposed at all.
            if (!IsPlayerInClan())
            {
                Logger.Warning("ProcessClanEvents no clan");
                return;
            }
            var performContext = CreateClanEventPerformContext();
            foreach (IClanEvent ev in removedEvents)
            {
                // Each removed event gets the same freshly built context for its cleanup.
                ev.Dispose(performContext);
            }
        }

        public void SetMessageOfTheDayFromEvent(string message, int createTime)
        {
            // The text is stored as given, even when empty; ShouldShowMessageOfTheDay treats null
            // and empty alike as nothing to show.
            _messageOfTheDay = message;
            _messageOfTheDayCreationTime = createTime;
            _eventDispatcher.CallMessageOfTheDayChanged(_messageOfTheDay);
        }

        private void TryUpdatePlayerRoleAtRuntime(IClanRole newRole)
        {
            if (!IsPlayerInClan())
            {
                Logger.Error("TryUpdatePlayerRoleAtRuntime player is not in clan");
                return;
            }
            // The member record is replaced rather than changed, keeping the clan id of the
            // previous one.
            _playerAsClanMember = new PlayerAsClanMember(newRole, _playerAsClanMember.ClanId);
            _eventDispatcher.CallPlayerRoleChanged();
        }

        public void RequestClanInfo(int id)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<ClanIdRequest>(BaseRequest.Types.Type.GET_CLAN_INFO,
                ClanIdRequest.Cmd,
                new ClanIdRequest(id)));
        }

        public void RequestSearch(string pattern)
        {
            // Over-long patterns are cut rather than rejected: with a maximum of 20, a
            // 25-character pattern is sent as its first 20 characters.
            if (pattern.Length > DataHelper.Clans.NameLength.Max)
            {
                Logger.Warning("RequestSearch pattern is too long. trimming to max length");
                pattern = pattern.Substring(0, DataHelper.Clans.NameLength.Max);
            }
            ServerConnector.Instance.Send(new ExtendedGameRequest<SearchForClansRequest>(BaseRequest.Types.Type.SEARCH_FOR_CLANS,
                SearchForClansRequest.Cmd,
                new SearchForClansRequest(pattern)));
        }

        public void RequestSearchAppropriate()
        {
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_CLANS_FOR_JOIN));
        }

        public void ProcessRewardState([NotNull] ClanRewardStateResponse response)
        {
            // A response with no state clears the resource manager, matching the no-clan path of
            // ProcessPlayerClanResponse.
            if (response.HasState)
            {
                _resourceManager.ProcessState(response.State);
            }
            else
            {
                _resourceManager.Clear();
            }
        }

        [CanBeNull]
        public string GetMessageOfTheDay()
        {
            if (!IsPlayerInClan())
            {
                return null;
            }
            return _messageOfTheDay;
        }

        public bool IsLocked()
        {
            return _locked;
        }

        public ClanManagerChecks Checks => _checks;

        public void ShowErrorLid(string lid)
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get(lid));
        }

        public void ShowDefaultErrorWindow(string title, string description)
        {
            // Swaps the arguments into ShowErrorWindow's order of description, then title.
            ShowErrorWindow(description, title);
        }

        public void ShowErrorWindow(string description=null, string title=null)
        {
            // Unity overloads == for destroyed objects, so a closed dialog reads as null here and
            // a new one may be shown; while the old one is still alive the call is ignored.
            if (_errorMessage != null && _errorMessage.gameObject != null)
            {
                return;
            }
            // All activity is paused and the dialog has no close button; the only way out is the
            // reload button.
            Main.Instance.PauseAllActivity();
            _errorMessage = GuiFactory.ShowMessage(
                title ?? Localization.Get("LID.Clans.Error.Title"),
                description ?? Localization.Get("LID.Clans.Error.DefaultDescription"),
                buttonText: Localization.Get("LID.Common.Reload"),
                action: () => { Main.Instance.SceneController.Reload(ReloadReason.FromClanError); },
                hasCloseButton: false);
        }

        private IEnumerator Update()
        {
            while (_updateCoroutine != null)
            {
                // Waits in real time, so Time.timeScale does not slow or pause the tick.
                yield return new WaitForSecondsRealtime(1);
                _events.Update();
                _donateSystem.Update();
            }
        }

        public void UpdateEventsForExpired()
        {
            _events.Update();
        }

        public void Dispose()
        {
            // StopCoroutine needs the same enumerator reference, so it is called before the field
            // is nulled.
            Main.Instance.StopCoroutine(_updateCoroutine);
            _clanWars.Dispose();
            _updateCoroutine = null;
            _crossLocationState.Dispose();
            _resourceManager.Dispose();
            _eventDispatcher.DuelExistenceChanged -= ChangeDuelExistenceState;
            _events.EventsRemoved -= ProcessEventsRemoved;
        }

        [NotNull]
        public LocationResourcesCollection GetPlayerResources()
        {
            if (Game.LocationExists())
            {
                return Game.Instance.Location.OurResources;
            }
            // With no location loaded, a new empty collection is returned, so any change made to
            // it is lost.
            Logger.Error("ClanMananger.GetPlayerResources no location");
            return new LocationResourcesCollection();
        }

        public bool TrySendClanMessageOfTheDay(string message)
        {
            if (!_checks.CanSetClanMessageOfTheDay())
            {
                return false;
            }

            Lock();
            // The flag is set again on every send, so a value left over from a failed request
            // never carries over to the next one.
            _removeMessageOfTheDay = string.IsNullOrEmpty(message);
            ClanCommands.SendClanMessageOfTheDay(message, OnSetMessageOfTheDayResponse);
            return true;
        }

        private void OnSetMessageOfTheDayResponse(ClanOperationResult response)
        {
            Unlock();
            if (response.Result == ClanOperationResult.Types.Type.SUCCESS)
            {
                // Only a successful clear is applied locally; a non-empty message is not stored by
                // this handler.
                if (_removeMessageOfTheDay)
                {
                    _messageOfTheDay = null;
                    _eventDispatcher.CallMessageOfTheDayChanged(_messageOfTheDay);
                }
                _removeMessageOfTheDay = false;
                return;
            }
            switch (response.Result)
            {
                case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
                    ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    ShowErrorLid("LID.Clans.Error.NotEnoughRights");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        public void TryGetClanGift(ClanEventClanGift data)
        {
            // A gift already taken or already expired is answered with a toast and no request is
            // sent.
            if (data.ClanGift.Taken)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanEvent.Gift.GivenDescription"));
                return;
            }

            if (data.GiftsExpired())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clan.GetClanGift.OnExpired"));
                return;
            }

            Lock();
            ClanCommands.RequestClanGift(data.ClanGift.Id, ProcessGetClanGiftOperationResult);
        }

        public void TryResetClanRoleAlias(IClanRole data)
        {
            Lock();
            // A null name asks the server to reset the role's alias, while TrySendNewRoleAlias
            // sends the given name through the same command and handler.
            ClanCommands.RequestChangeRoleName(data, null, ProcessRoleNameChangingOperationResult);
        }

        public void TrySendNewRoleAlias(string roleName, IClanRole data)
        {
            Lock();
            ClanCommands.RequestChangeRoleName(data, roleName, ProcessRoleNameChangingOperationResult);
        }

        private void ProcessRoleNameChangingOperationResult(ClanOperationResult result)
        {
            Unlock();
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    break;
                case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
                    ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
                    break;
                case ClanOperationResult.Types.Type.NOT_ENOUGH_RIGHTS:
                    ShowErrorLid("LID.Clans.Error.NotEnoughRights");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        private void ProcessGetClanGiftOperationResult(ClanOperationResult result)
        {
            Unlock();
            switch (result.Result)
            {
                case ClanOperationResult.Types.Type.SUCCESS:
                    GiveoutClanGift(result);
                    break;
                case ClanOperationResult.Types.Type.PLAYER_HAS_NOT_CLAN:
                    ShowErrorLid("LID.Clans.Error.YouAreNotInClan");
                    break;
                case ClanOperationResult.Types.Type.CLAN_NOT_FOUND:
                    ShowErrorLid("LID.Clans.Error.ClanNotFound");
                    break;
                case ClanOperationResult.Types.Type.CLAN_GIFT_IS_EMPTY:
                    ShowErrorLid("LID.Clan.GetClanGift.OnExpired");
                    break;
                default:
                    ShowErrorWindow();
                    break;
            }
        }

        private void GiveoutClanGift(ClanOperationResult result)
        {
            ClanOperationResult.Types.ClanGetGiftOperationResult operationResult = result.GetExtension(ClanOperationResult.Types.ClanGetGiftOperationResult.Ext);

            // All rewards are granted first; the loop below only decides which toasts to show.
            RewardsManager.GiveWithoutCheck(operationResult.RewardsList);

            foreach (Reward rewardsData in operationResult.RewardsList)
            {
                // Each resource reward that contains diamonds shows its own toast, so two such
                // rewards produce two messages.
                if (rewardsData.Type == Reward.Types.Type.RESOURCES_REWARD)
                {
                    ResourcesReward resourcesReward = rewardsData.GetExtension(ResourcesReward.Ext);
                    ResourcesCollection resources = ResourcesCollection.CreateFromData(resourcesReward.Resources);
                    if (resources.Contains(ResourceType.DIAMOND))
                    {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanGift.Given", resources[ResourceType.DIAMOND]));
                    }
                }
            }
        }
    }
}
