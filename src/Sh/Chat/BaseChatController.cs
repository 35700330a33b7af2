/*
 * Shared base for chat controllers: it owns the message container, the unread-count provider and
 * two cooldown trackers. Its public send methods run a fixed gate of ban check, an optional
 * cooldown check and a per-chat Impl hook. Subclasses decide availability, how incoming server
 * messages become display messages, whether bans apply and which message kinds they can send;
 * unsupported kinds fall through to default Impl overrides that log an error and return false. The
 * protected welcome and warning builders give subclasses synthetic messages timed just after the
 * newest message of a batch.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils.Log;

namespace Sh.Chat
{
    public abstract class BaseChatController : IChatController
    {
        private readonly ChatType _chatType;
        private readonly ChatMessagesContainer _messages;
        private readonly ChatBanChecker _banChecker;
        /// <summary>
        /// Replay and simple-text sends are throttled separately; each starts with the cooldown
        /// passed to the constructor and is later replaced by server-sent statuses.
        /// </summary>
        private readonly CooldownProvider _replayCooldown;
        private readonly CooldownProvider _simpleMessageCooldown;

        protected readonly ChatNewMessagesProvider.Mutable NewMessages;

        private IChatMessage _welcomeMessage;
        private IChatMessage _welcomeMessageWithoutHeader;
        /// <summary>
        /// Fixed ids for the synthetic messages, so the container's id check keeps at most one
        /// stored message with each of these ids.
        /// </summary>
        private const int WelcomeMessageId = 0;
        private const int WarningMessageId = -10;

        public abstract bool IsAvailable();
        
        public abstract void ProcessNewMessages(IList<ChatMsg> messages);

        public abstract void ProcessFakeEmptyMessages();

        protected abstract bool MustCheckBan();

        protected abstract bool TrySendSimpleMessageImpl(string text);

        protected BaseChatController(
            ChatBanChecker banChecker,
            ChatType chatType,
            int replayCooldown = 0,
            int simpleMessageCooldown = 0,
            IChatMessageFilter filter = null,
            ChatNewMessagesProvider.Mutable newMessagesProvider = null
        )
        {
            _chatType = chatType;
            // A missing filter is replaced by the shared ChatMessageFilterAlwaysTrue instance, so
            // the container never holds a null filter.
            _messages = new ChatMessagesContainer(filter ?? ChatMessageFilterAlwaysTrue.Instance);
            _banChecker = banChecker;
            _replayCooldown = new CooldownProvider(chatType, replayCooldown);
            _simpleMessageCooldown = new CooldownProvider(chatType, simpleMessageCooldown);
            // A caller may inject a provider subclass that changes how the count is stored;
            // otherwise a plain mutable provider is used.
            NewMessages = newMessagesProvider ?? new ChatNewMessagesProvider.Mutable();
        }

        public ChatType GetChatType()
        {
            return _chatType;
        }

        public ChatMessagesContainer GetMessages()
        {
            return _messages;
        }

        public void UpdateReplayCooldown(MsgCooldownStatus status)
        {
            _replayCooldown.UpdateReplayStatus(status);
        }

        public ICooldownProvider GetReplayCooldown()
        {
            return _replayCooldown;
        }

        public void UpdateSimpleMessageCooldown(MsgCooldownStatus status)
        {
            _simpleMessageCooldown.UpdateReplayStatus(status);
        }

        public ICooldownProvider GetSimpleMessageCooldown()
        {
            return _simpleMessageCooldown;
        }

        public void UpdateNewMessagesCount(int newCount)
        {
            NewMessages.SetNewMessagesCount(newCount);
        }

        public IChatNewMessagesProvider GetNewMessages()
        {
            return NewMessages;
        }

        public virtual void Subscribe()
        {
        }

        /// <summary>
        /// MustCheckBan is evaluated first, so a controller built with a null ban checker works as
        /// long as it returns false there.
        /// </summary>
        private bool CheckBan()
        {
            return MustCheckBan() && _banChecker.Check();
        }

        public virtual void CheckState()
        {
        }

        protected virtual bool TrySendReplayMessageImpl(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
        {
            Logger.Error("TrySendReplayMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendEquipmentMessageImpl(EquipmentEntry equipment, string text)
        {
            Logger.Error("TrySendEquipmentMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendEquipmentViewMessageImpl(int equipmentViewId, string text)
        {
            Logger.Error("TrySendEquipmentViewMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendRuneMessageImpl(int equipmentViewId, string text)
        {
            Logger.Error("TrySendEquipmentViewMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendResourceMessageImpl(ResourceType resource, int count, string text)
        {
            Logger.Error("TrySendResourceMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendGemstoneMessageImpl(GemstoneEntry gemstone, string text)
        {
            Logger.Error("TrySendGemstoneMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        protected virtual bool TrySendCraftPieceMessageImpl(CraftPiece craftPiece, int count, string text)
        {
            Logger.Error("TrySendCraftPieceMessageImpl unexpected chatType " + GetChatType());
            return false;
        }

        public bool TrySendSimpleMessage(string text)
        {
            // The send is attempted only when not banned and not under cooldown. The local
            // cooldown renewal on the next line runs whatever the outcome, so a blocked or
            // rejected attempt also restarts the window when a positive cooldown is configured.
            bool ret = !CheckBan() && !_simpleMessageCooldown.IsUnderCooldown() && TrySendSimpleMessageImpl(text);
            _simpleMessageCooldown.TryCreateLocalReplayCooldownStatus();
            return ret;
        }

        /// <summary>
        /// Unlike simple messages, the replay cooldown is renewed only after the Impl reports a
        /// successful send.
        /// </summary>
        public bool TrySendReplayMessage(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
        {
            if (CheckBan() || _replayCooldown.IsUnderCooldown())
            {
                return false;
            }
            if (!TrySendReplayMessageImpl(replayId, text, copiedLocationChanges))
            {
                return false;
            }

            _replayCooldown.TryCreateLocalReplayCooldownStatus();
            return true;
        }

        /// <summary>
        /// Equipment, rune, resource, gemstone and craft-piece sends have no cooldown; only the ban
        /// gate precedes the Impl hook.
        /// </summary>
        public bool TrySendEquipmentMessage(EquipmentEntry equipment, string text)
        {
            return !CheckBan() && TrySendEquipmentMessageImpl(equipment, text);
        }

        public bool TrySendEquipmentViewMessage(int equipmentViewId, string text)
        {
            return !CheckBan() && TrySendEquipmentViewMessageImpl(equipmentViewId, text);
        }
        
        public bool TrySendRuneMessage(int runeId, string text)
        {
            return !CheckBan() && TrySendRuneMessageImpl(runeId, text);
        }

        public bool TrySendResourceMessage(ResourceType resource, int count, string text)
        {
            return !CheckBan() && TrySendResourceMessageImpl(resource, count, text);
        }

        public bool TrySendGemstoneMessage(GemstoneEntry gemstone, string text)
        {
            return !CheckBan() && TrySendGemstoneMessageImpl(gemstone, text);
        }

        public bool TrySendCraftPieceMessage(CraftPiece craftPiece, int count, string text)
        {
            return !CheckBan() && TrySendCraftPieceMessageImpl(craftPiece, count, text);
        }

        /// <summary>
        /// The warning's time is the first element's time plus one, e.g. 500 becomes 501, so with a
        /// batch sorted newest-first it is later than the newest message. An empty batch falls back
        /// to the current server time.
        /// </summary>
        protected static IChatMessage CreateWarningChatMessage(IList<IChatMessage> newMessages, string text)
        {
            return newMessages.Count > 0
                       ? WarningChatMessage.CreateWarningChatMessage(WarningMessageId, newMessages[0].GetTime() + 1, text)
                       : WarningChatMessage.CreateWarningChatMessage(WarningMessageId, GameTime.ServerTime, text);
        }

        /// <summary>
        /// Built once and cached, so later calls return the first instance and ignore their
        /// arguments. With messages it is timed one after the first element; with no messages and
        /// no texts the shared WelcomeChatMessage.Instance is used; otherwise it gets time zero.
        /// </summary>
        protected IChatMessage CreateWelcomeMessage(List<IChatMessage> newMessages, string header = null, string description = null)
        {
            if (_welcomeMessage == null)
            {
                if (newMessages.Count > 0)
                {
                    _welcomeMessage = WelcomeChatMessage.CreateWelcomeMessage(WelcomeMessageId, newMessages[0].GetTime() + 1, header, description);
                }
                else if (header == null && description == null)
                {
                    _welcomeMessage = WelcomeChatMessage.Instance;
                }
                else
                {
                    _welcomeMessage = WelcomeChatMessage.CreateWelcomeMessage(WelcomeMessageId, 0, header, description);
                }
            }
            return _welcomeMessage;
        }

        /// <summary>
        /// Same caching as CreateWelcomeMessage, kept in a separate field so both variants can
        /// coexist; an empty batch yields time zero.
        /// </summary>
        protected IChatMessage CreateWelcomeMessageWithoutHeader(List<IChatMessage> newMessages, string description)
        {
            if (_welcomeMessageWithoutHeader == null)
            {
                if (newMessages.Count > 0)
                {
                    _welcomeMessageWithoutHeader = WelcomeChatMessage.CreateWithoutHeader(WelcomeMessageId,
                        newMessages[0].GetTime() + 1, description);
                }
                else
                {
                    _welcomeMessageWithoutHeader = WelcomeChatMessage.CreateWithoutHeader(WelcomeMessageId, 0, description);
                }
            }
            return _welcomeMessageWithoutHeader;
        }

        public virtual void UpdateGameTime()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
