/*
 * Declares the chat contracts. A controller exposes messages, send cooldowns and a new-message
 * counter, and offers Try methods to send text, replays, equipment, runes, resources, gemstones
 * and craft pieces, each returning a bool. Alongside it are message authors, message filters,
 * clan-chat category toggles, coop invite listings from friends and warning messages with
 * localized text. The new-message counter reports changes through ChatNewMessagesDelegate.
 */
using Sh.Clans;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.Settings;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Sh.Chat
{
    /// <summary>
    /// Each notification raised by IChatNewMessagesProvider.OnNewMessages carries the count of new
    /// messages.
    /// </summary>
    public delegate void ChatNewMessagesDelegate(int newMessagesCount);

    public interface IChatController
    {
        bool IsAvailable();
        ChatMessagesContainer GetMessages();
        ICooldownProvider GetSimpleMessageCooldown();
        ICooldownProvider GetReplayCooldown();
        IChatNewMessagesProvider GetNewMessages();

        void Subscribe();

        /// <summary>
        /// NotNull is a JetBrains annotation: it tells analysis tools the list must not be null,
        /// but it adds no runtime check.
        /// </summary>
        void ProcessNewMessages([NotNull]IList<ChatMsg> messages);
        void CheckState();

        bool TrySendSimpleMessage(string text);
        bool TrySendReplayMessage(long replayId, string text, [NotNull]CopiedLocationChanges copiedLocationChanges);

        bool TrySendEquipmentMessage([NotNull]EquipmentEntry equipment, [CanBeNull] string text);
        bool TrySendEquipmentViewMessage([CanBeNull] int equipmentViewId, [CanBeNull] string text);
        bool TrySendRuneMessage(int runeId, [CanBeNull]string text);
        bool TrySendResourceMessage(ResourceType resource, int count, string text);
        bool TrySendGemstoneMessage([CanBeNull] GemstoneEntry gemstone, [CanBeNull] string text);
        bool TrySendCraftPieceMessage(CraftPiece craftPiece, int count, [CanBeNull] string text);
    }

    public interface IChatMessageAuthor
    {
        bool IsCharacter();
        Character GetCharacter();
        bool IsSessionOwner();
        string GetName();
        bool IsIgnored();
        IClanData GetClanInfo();
    }

    public interface IChatMessageFilter
    {
        bool CheckEnabled(IChatMessage msg);
    }

    public interface IChatNewMessagesProvider
    {
        event ChatNewMessagesDelegate OnNewMessages;
        int GetCount();
    }

    /// <summary>
    /// Each category has a get/set pair: tourney messages, clan war messages and new clan war
    /// messages are toggled independently.
    /// </summary>
    public interface IClanChatMessageFilter
    {
        bool IsTourneyMessagesEnabled();
        void SetTourneyMessagesEnabled(bool enable);

        bool IsClanWarMessagesEnabled();
        void SetClanWarMessagesEnabled(bool enable);

        bool IsClanWarNewMessagesEnabled();
        void SetClanWarNewMessagesEnabled(bool enable);
    }

    public interface ICooldownProvider
    {
        bool IsUnderCooldown();
        int GetEndTime();
    }

    public interface ICoopInviteChatProvider
    {
        bool InviteChatEnable { get; }
        event System.Action OnInvitesFromFriendsChanged;
        IList<InviteFromFriend> GetInvitations();
        void TryRefuse(int initiatorId, int startTime);
        void ShowInviteViewForAcceptor(CoopInviteType coopInviteFriends, int initiatorId, int startTime);
    }

    public interface IWarningChatMessage : IChatMessage
    {
        string GetLocalizedText();
    }
}
