/*
 * Central hub for six chat channels: global, clan, tourney, clan war, coop invitations and active
 * coop. It finds a channel by ChatType minus one, routes each send call to that channel, applies
 * server status lists for bans and cooldowns, counts unread messages for the chat badge, and
 * forwards time ticks. The constructor subscribes to each channel's new-message event and to the
 * time updater, and Dispose removes both. The constructor is protected, so instances come from
 * subclasses such as MutableChatController.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Chat
{
    public class ChatController
    {
        /// <summary>
        /// Shared by the global, clan, tourney and clan-war channels; the two coop channels are
        /// built without it.
        /// </summary>
        private readonly MutableChatBanChecker _banChecker;
        public readonly ChatBlackList BlackList;
        protected readonly List<BaseChatController> AllChats;
        private readonly GlobalChatController _global;
        private readonly ClanChatController _clan;
        private readonly TourneyChatController _tourney;
        private readonly ClanWarChatController _clanWar;
        private readonly CoopInvitationsChatController _coopInvitations;
        private readonly ActiveCoopChatController _activeCoop;

        protected ChatController()
        {
            _banChecker = new MutableChatBanChecker();
            // Built before the channels; ChatBlackList only stores this reference at this point.
            BlackList = new ChatBlackList(this);

            _global = new GlobalChatController(_banChecker);
            _clan = new ClanChatController(_banChecker, new ClanChatMessageFilter());
            _tourney = new TourneyChatController(_banChecker);
            _clanWar = new ClanWarChatController(_banChecker);
            _coopInvitations = new CoopInvitationsChatController();
            _activeCoop = new ActiveCoopChatController();

            // CastChatTypeToIndex relies on this order: the channel for a type sits at (int)type -
            // 1, so a type with value 1 maps to _global at index 0. Reordering this list or the
            // enum sends calls to the wrong channel.
            AllChats = new List<BaseChatController>
            {
                _global,
                _clan,
                _tourney,
                _clanWar,
                _coopInvitations,
                _activeCoop
            };

            foreach (var chatController in AllChats)
            {
                // A new message in any channel reruns DispatchNewMessages, which recounts the
                // total.
                chatController.GetNewMessages().OnNewMessages += DispatchNewMessages;
            }

            // The time updater keeps a reference to this object until Dispose unsubscribes.
            Main.Instance.TimeUpdater.TimeStepPerformed += UpdateGameTime;
        }

        public IChatController Global
        {
            get { return _global; }
        }

        public IChatController Clan
        {
            get { return _clan; }
        }

        public IChatController Tourney
        {
            get { return _tourney; }
        }

        public IChatController ClanWar
        {
            get { return _clanWar; }
        }

        public IChatController CoopInvitations
        {
            get { return _coopInvitations; }
        }

        public IChatController ActiveCoop
        {
            get { return _activeCoop; }
        }

        /// <summary>
        /// Each channel is unsubscribed before it is disposed; the controller shouldn't be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (var chatController in AllChats)
            {
                chatController.GetNewMessages().OnNewMessages -= DispatchNewMessages;
                chatController.Dispose();
            }
            Main.Instance.TimeUpdater.TimeStepPerformed -= UpdateGameTime;
        }

        private void UpdateGameTime()
        {
            for (var i = 0; i < AllChats.Count; i++)
            {
                var chatController = AllChats[i];
                chatController.UpdateGameTime();
            }
        }

        protected int CastChatTypeToIndex(ChatType chatType)
        {
            // Example: a type with value 3 gives index 2, which is _tourney. A value of 0, or
            // above 6, gives an index outside the list, and the indexer throws
            // ArgumentOutOfRangeException.
            return (int) chatType - 1;
        }

        public IChatController this[ChatType type]
        {
            get { return AllChats[CastChatTypeToIndex(type)]; }
        }

        public ChatMessagesContainer GetMessages(ChatType type)
        {
            var chatController = this[type];
            return chatController.GetMessages();
        }

        public bool TrySendSimpleChatMessage(string text, ChatType chatType)
        {
            // Null or empty text returns false without reaching the channel.
            return !string.IsNullOrEmpty(text) && this[chatType].TrySendSimpleMessage(text);
        }

        public bool TrySendReplayMessage(long replayId, string text,
            CopiedLocationChanges copiedLocationChanges, ChatType chatType)
        {
            // copiedLocationChanges is passed through as given; the overload below passes null.
            return this[chatType].TrySendReplayMessage(replayId, text, copiedLocationChanges);
        }

        /// <summary>
        /// A replay shared without location changes (a plain battle replay).
        /// </summary>
        public bool TrySendReplayMessage(long replayId, string text, ChatType chatType)
        {
            return TrySendReplayMessage(replayId, text, null, chatType);
        }

        /// <summary>
        /// A resource shared as a kind, without an amount (the message carries a count of 0).
        /// </summary>
        public bool TrySendResourceMessage(ResourceType resource, string text, ChatType chatType)
        {
            return TrySendResourceMessage(resource, text, 0, chatType);
        }

        public bool TrySendEquipmentMessage(EquipmentEntry equipment, string text, ChatType chatType)
        {
            return this[chatType].TrySendEquipmentMessage(equipment, text);
        }

        public bool TrySendEquipmentViewMessage(int equipmentViewId, string text, ChatType chatType)
        {
            return this[chatType].TrySendEquipmentViewMessage(equipmentViewId, text);
        }

        public bool TrySendRuneMessage(int runeId, string text, ChatType chatType)
        {
            return this[chatType].TrySendRuneMessage(runeId, text);
        }

        public bool TrySendResourceMessage(ResourceType resource, string text, int count, ChatType chatType)
        {
            // The channel method takes count before text, unlike this method's parameter order.
            return this[chatType].TrySendResourceMessage(resource, count, text);
        }

        public bool TrySendGemstoneMessage(GemstoneEntry gemstone, string text, ChatType chatType)
        {
            return this[chatType].TrySendGemstoneMessage(gemstone, text);
        }

        public bool TrySendCraftPieceMessage(CraftPiece craftPiece, string text, int count, ChatType chatType)
        {
            // Same parameter reordering as the resource overload: count moves ahead of text.
            return this[chatType].TrySendCraftPieceMessage(craftPiece, count, text);
        }

        public bool IsReplaySharingAvailable()
        {
            // True as soon as any one channel is off replay cooldown; false only when every
            // channel is cooling down.
            for (var i = 0; i < AllChats.Count; i++)
            {
                if (!AllChats[i].GetReplayCooldown().IsUnderCooldown())
                {
                    return true;
                }
            }
            return false;
        }

        private IEnumerator ProcessFakeEmptyMessages()
        {
            // To be sure that all messages has been processed
            yield return null;
            foreach (var chatController in AllChats)
            {
                chatController.ProcessFakeEmptyMessages();
            }
        }

        /// <summary>
        /// Every channel first checks its own state, then each status is applied in list order, and
        /// fake-empty processing runs a frame later.
        /// </summary>
        public void ProcessStatus(IList<ChatStatus> statusList)
        {
            foreach (var chatController in AllChats)
            {
                chatController.CheckState();
            }

            // An empty list clears the ban, but a non-empty list without a ban status leaves the
            // earlier ban in place.
            if (statusList.Count == 0)
            {
                _banChecker.UpdateState(null);
            }

            foreach (var chatStatus in statusList)
            {
                switch (chatStatus.Type)
                {
                    case ChatStatusType.STATUS_PLAYER_BANNED:
                    case ChatStatusType.INITIAL_BAN:
                        _banChecker.UpdateState(chatStatus.GetExtension(BannedChatStatus.Ext));
                        break;
                    
                    case ChatStatusType.STATUS_REPLAY_MSG_COOLDOWN:
                    case ChatStatusType.INITIAL_REPLAY:
                    {
                        var cooldown = chatStatus.GetExtension(MsgCooldownStatus.Ext);
                        // The channel comes from the ChatType inside the cooldown payload, not
                        // from the status type, using the same minus-one index.
                        AllChats[(int) cooldown.ChatType - 1].UpdateReplayCooldown(cooldown);
                        break;
                    }
                    
                    case ChatStatusType.STATUS_MSG_COOLDOWN:
                    {
                        var cooldown = chatStatus.GetExtension(MsgCooldownStatus.Ext);
                        // Simple-message cooldowns come only from STATUS_MSG_COOLDOWN; no initial
                        // status maps here.
                        AllChats[(int) cooldown.ChatType - 1].UpdateSimpleMessageCooldown(cooldown);
                        break;
                    }
                    
                    default:
                        // Unknown types are logged and skipped, so the rest of the list is still
                        // applied.
                        Log.Logger.WarningFormat("Unknown chat status {0}, skip it", chatStatus.Type);
                        break;
                }
            }

            // This class isn't a MonoBehaviour, so it runs the coroutine on Main.Instance.
            Main.Instance.StartCoroutine(ProcessFakeEmptyMessages());
        }

        public void ComplainAboutMessage(ISimpleChatMessage message)
        {
            // Only authors that are characters can be complained about; any other author is
            // silently ignored.
            if (!message.GetAuthor().IsCharacter())
            {
                return;
            }
            ChatCommands.SendComplainChatMessage(message.GetId(), message.GetAuthor().GetCharacter().Id);
        }

        /// <summary>
        /// Each result is shown as a message, with the limit and duplicate cases in red; unknown
        /// values are only logged.
        /// </summary>
        public void ProcessComplainResult(ComplainChatMsgResultResponse.Types.ComplainResultType resultType)
        {
            switch (resultType)
            {
                case ComplainChatMsgResultResponse.Types.ComplainResultType.COMPLAIN_OK:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.Complain.Complete"));
                    break;
                
                case ComplainChatMsgResultResponse.Types.ComplainResultType.COMPLAIN_LIMIT_ACHIEVED:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.Complain.LimitAchieved"), Color.red);
                    break;
                
                case ComplainChatMsgResultResponse.Types.ComplainResultType.COMPLAIN_DUPLICATE:
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.Complain.Duplicate"), Color.red);
                    break;
                
                default:
                    Log.Logger.ErrorFormat("Unsupported resultType: {0}", resultType);
                    break;
            }
        }

        public int GetNewMessagesCount()
        {
            var count = 0;
            foreach (var chatController in AllChats)
            {
                // Unavailable channels are left out, so their unread messages don't add to the
                // badge.
                if (!chatController.IsAvailable())
                {
                    continue;
                }
                count += chatController.GetNewMessages().GetCount();
            }
            return count;
        }

        /// <summary>
        /// The event's argument is ignored; the total is recounted over all available channels each
        /// time.
        /// </summary>
        private void DispatchNewMessages(int unused)
        {
            var newMessagesCount = GetNewMessagesCount();
            Main.Instance.GuiManager.Chat.SetChatCounter(newMessagesCount);
        }

        public IClanChatMessageFilter GetClanFilter()
        {
            // Read from the concrete clan channel field rather than through the indexer.
            return _clan.Filter;
        }

        public void Subscribe()
        {
            foreach (var chatController in AllChats)
            {
                chatController.Subscribe();
            }
        }

        public void AddCharacterToBlackList(int characterId)
        {
            BlackList.Add(characterId);
        }

        public bool IsReplayMessageUnderCooldown(ChatType chatType)
        {
            // Uses the same minus-one index, so an unknown type throws.
            return this[chatType].GetReplayCooldown().IsUnderCooldown();
        }

        public int GetReplayMessageCooldownEndTime(ChatType chatType)
        {
            return this[chatType].GetReplayCooldown().GetEndTime();
        }
    }
}
