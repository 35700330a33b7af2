/*
 * Contract for the player's clan features. It exposes clan state, an event dispatcher and clan
 * wars, and it declares operations for creating, joining and leaving clans, sending typed chat
 * messages, managing members, handling invitations, running duels and setting the message of the
 * day. Server replies come in through the Process methods, and lookups go out through the Request
 * methods.
 */
using Sh.Clans.ClanResource;
using Sh.Clans.ClanWars;
using Sh.Clans.Events;
using Sh.Settings;

namespace Sh.Clans
{

public interface IClanManager
{
    ClanEventsDispatcher EventDispatcher { get; }
    IClanWarsManager ClanWars { get; }

    bool IsPlayerInClan();
    bool IsLocked();
    bool HasClanRoom();
    int GetClanRoomGrade();
    IClanDataFull GetPlayerClan();
    bool CanTryJoinToClan(IClanData data);
    /// <summary>
    /// Declared next to GetPlayerClan with the same return type.
    /// </summary>
    IClanDataFull GetPlayerClanSafe();
    IClanRole GetPlayerRole();
    ClanEvents GetClanEvents();
    IClanDonateSystem GetDonateSystem();
    IClanResourceManager GetClanResourceManager();

    void CreateClan(ServerInteraction.ClanInfo newInfo);
    void EditClan(EditClanInfo newInfo);
    void LeaveClan();
    void TryJoinClan(IClanData clanData);

    void TrySendChatMessage(string text);
    /// <summary>
    /// Besides the replay id and text, a replay message carries copied location changes.
    /// </summary>
    void TrySendReplayChatMessage(long replayId, string text, ServerInteraction.CopiedLocationChanges copiedLocationChanges);
    void TrySendEquipmentChatMessage(EquipmentEntry entry, string text);
    /// <summary>
    /// Equipment can be shared as a full entry or by a view id alone.
    /// </summary>
    void TrySendEquipmentViewChatMessage(int equipmentViewId, string text);
    void TrySendRuneChatMessage(int runeId, string text);
    void TrySendGemstoneChatMessage(GemstoneEntry gemstone, string text);
    void TrySendResourceChatMessage(ResourceType resource, int count, string text);
    void TrySendCraftPieceChatMessage(CraftPiece craftPiece, int count, string text);

    void KickFromClan(int playerId);
    /// <summary>
    /// Role changes are returned as operation objects for a target id rather than carried out
    /// directly.
    /// </summary>
    IClanChangeRoleOperation CreatePromoteOperation(int targetId);
    IClanChangeRoleOperation CreateDemoteOperation(int targetId);
    /// <summary>
    /// Join requests are answered by character id.
    /// </summary>
    void AcceptJoinRequest(int characterId);
    void RejectJoinRequest(int characterId);
    
    /// <summary>
    /// An invitation is sent by character id, but it is accepted or declined by clan id.
    /// </summary>
    void InviteToClan(int characterId);
    void AcceptInviteToClan(int clanId);
    void DeclineInviteToClan(int clanId);

    void StartNavigationToRoomConstruction();

    //Duel
    bool IsDuelInitiated();
    void InitiateDuel();
    void CancelDuel();
    /// <summary>
    /// Accepting a duel needs both the event id and the initiator's id.
    /// </summary>
    void AcceptDuel(long eventId, int initiatorId);

    /// <summary>
    /// Unlike the other TrySend methods, this one returns a bool.
    /// </summary>
    bool TrySendClanMessageOfTheDay(string message);
    string GetMessageOfTheDay();
    bool ShouldShowMessageOfTheDay();

    /// <summary>
    /// These methods each take a server response type, while the Request methods below take only an
    /// id or search text.
    /// </summary>
    void ProcessOperationResultResponse(ServerInteraction.ClanOperationResult response);
    void ProcessPlayerClanResponse(ServerInteraction.PlayerClanResponse response);
    void ProcessFullClanInfoResponse(ServerInteraction.FullClanInfoResponse response);
    void ProcessSearchResult(ServerInteraction.SearchForClansResponse response);
    void ProcessClanEvents(ServerInteraction.ClanEventsResponse response);
    void RequestClanInfo(int id);
    void RequestSearch(string namePart);
    void RequestSearchAppropriate();

    void ProcessRewardState(ServerInteraction.ClanRewardStateResponse response);

    void ShowDefaultErrorWindow(string title, string description);
    void TryGetClanGift(ClanEventClanGift data);
    void TryResetClanRoleAlias(IClanRole data);
    void TrySendNewRoleAlias(string roleName, IClanRole data);
}
}
