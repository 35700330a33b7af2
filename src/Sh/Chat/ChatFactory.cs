/*
 * Translates between server chat protocol objects and the client's message types. Incoming ChatMsg
 * objects are dispatched on their body type to a concrete message class that initialises itself
 * from the raw message. Authors are built through a type-keyed table of factory delegates. The
 * outgoing helpers work the other way: each wraps the caller's text and payload in a ChatMsgBody
 * whose type tag matches the attached extension.
 */
using System;
using System.Collections.Generic;

using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Chat
{
    public static class ChatFactory
    {
        /// <summary>
        /// Only player and system authors are mapped; each entry is the generic Create method
        /// closed over the protocol author type and the matching client author type. Adding an
        /// author kind needs a new entry here, otherwise CreateAuthor falls back to the empty
        /// author.
        /// </summary>
        private static readonly Dictionary<ChatMsgAuthor.Types.Type, BuildChatMessageAuthorFromDataDelegate> _authorFactoryMethods =
            new Dictionary<ChatMsgAuthor.Types.Type, BuildChatMessageAuthorFromDataDelegate>
            {
                {ChatMsgAuthor.Types.Type.PLAYER_AUTHOR, BaseChatMessageAuthor<PlayerChatMsgAuthor, PlayerChatMessageAuthor>.Create},
                {ChatMsgAuthor.Types.Type.SYSTEM_AUTHOR, BaseChatMessageAuthor<SystemChatMsgAuthor, SystemChatMessageAuthor>.Create},
            };

        /// <summary>
        /// Each branch constructs the message and calls Init with the whole ChatMsg before
        /// returning it. An unknown body type logs a warning and returns null.
        /// ActiveCoopChatController skips null results and the container's ShouldAddMessage rejects
        /// them too, so a new body type must get its own case to be shown.
        /// </summary>
        public static IChatMessage CreateMessage(ChatMsg message)
        {
            switch (message.Body.Type)
            {
                case ChatMsgBody.Types.Type.SIMPLE_CHAT_MSG:
                    SimpleChatMessage smsg = new SimpleChatMessage();
                    smsg.Init(message);
                    return smsg;
                case ChatMsgBody.Types.Type.SYSTEM_MSG:
                    SystemChatMessage sysmsg = new SystemChatMessage();
                    sysmsg.Init(message);
                    return sysmsg;
                case ChatMsgBody.Types.Type.REPLAY_CHAT_MSG:
                    ReplayChatMessage repmsg = new ReplayChatMessage();
                    repmsg.Init(message);
                    return repmsg;
                case ChatMsgBody.Types.Type.EQUIPMENT_MSG:
                    EquipmentChatMessage eqmsg = new EquipmentChatMessage();
                    eqmsg.Init(message);
                    return eqmsg;
                case ChatMsgBody.Types.Type.TOURNEY_WIN_MSG:
                    TourneyWinChatMessage tourneyWinMsg = new TourneyWinChatMessage();
                    tourneyWinMsg.Init(message);
                    return tourneyWinMsg;
                case ChatMsgBody.Types.Type.EQUIPMENT_VIEW_MSG:
                    EquipmentViewChatMessage equipmentViewMsg = new EquipmentViewChatMessage();
                    equipmentViewMsg.Init(message);
                    return equipmentViewMsg;
                case ChatMsgBody.Types.Type.RESOURCE_MSG:
                    ResourceChatMessage resourceMsg = new ResourceChatMessage();
                    resourceMsg.Init(message);
                    return resourceMsg;
                case ChatMsgBody.Types.Type.GEMSTONE_MSG:
                    GemstoneChatMessage gemstoneMsg = new GemstoneChatMessage();
                    gemstoneMsg.Init(message);
                    return gemstoneMsg;
                case ChatMsgBody.Types.Type.CRAFTPIECE_MSG:
                    CraftPieceChatMessage craftPieceMsg = new CraftPieceChatMessage();
                    craftPieceMsg.Init(message);
                    return craftPieceMsg;
                case ChatMsgBody.Types.Type.RUNE_MSG:
                    RuneChatMessage runeMsg = new RuneChatMessage();
                    runeMsg.Init(message);
                    return runeMsg;
            }
            Logger.WarningFormat("Unsupported chat message type {0}, return empty!", message.Body.Type);
            return null;
        }

        public static IChatMessageAuthor CreateAuthor(ChatMsg message)
        {
            // The key is checked before indexing, so an unmapped type never throws
            // KeyNotFoundException. That path returns the shared empty author instead of null.
            if (_authorFactoryMethods.ContainsKey(message.Author.Type))
            {
                return _authorFactoryMethods[message.Author.Type](message);
            }

            Logger.WarningFormat("Unsupported chat author: {0}, return empty!", message.Author.Type);
            return EmptyChatMessageAuthor.Instance;
        }

        /// <summary>
        /// Each builder tags the body with its type and attaches the payload under the extension
        /// key of the same kind. The tag and extension must agree, because CreateMessage chooses
        /// the message class by the tag alone.
        /// </summary>
        public static ChatMsgBody CreateSimpleChatMessageBody(string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.SIMPLE_CHAT_MSG);
            body.SetExtension(SimpleMsgBody.Ext, new SimpleMsgBody(text));
            return body;
        }

        public static ChatMsgBody CreateReplayChatMessageBody(long replayId, string text, CopiedLocationChanges copiedLocationChanges)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.REPLAY_CHAT_MSG);
            // Only the text, the replay id and the copied location changes are filled in; the four
            // middle arguments are passed as null.
            body.SetExtension(ReplayMsgBody.Ext, new ReplayMsgBody(text, replayId, null, null, null, null, copiedLocationChanges));
            return body;
        }

        public static ChatMsgBody CreateEquipmentChatMessageBody(EquipmentEntry entry, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.EQUIPMENT_MSG);
            body.SetExtension(EquipmentMsgBody.Ext, new EquipmentMsgBody(text, entry));
            return body;
        }

        public static ChatMsgBody CreateEquipmentViewChatMessageBody(int equipmentViewId, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.EQUIPMENT_VIEW_MSG);
            body.SetExtension(EquipmentViewMsgBody.Ext, new EquipmentViewMsgBody(text, equipmentViewId));
            return body;
        }

        public static ChatMsgBody CreateRuneChatMessageBody(int runeId, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.RUNE_MSG);
            body.SetExtension(RuneMsgBody.Ext, new RuneMsgBody(text, runeId));
            return body;
        }

        public static ChatMsgBody CreateResourceChatMessageBody(ResourceType resource, int count, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.RESOURCE_MSG);
            body.SetExtension(ResourceMsgBody.Ext, new ResourceMsgBody(text, resource, count));
            return body;
        }

        public static ChatMsgBody CreateGemstoneChatMessBody(GemstoneEntry gemstone, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.GEMSTONE_MSG);
            body.SetExtension(GemstoneMsgBody.Ext, new GemstoneMsgBody(text, gemstone));
            return body;
        }

        public static ChatMsgBody CreateCraftPieceChatMessBody(CraftPiece craftPiece, int count, string text)
        {
            ChatMsgBody body = new ChatMsgBody(ChatMsgBody.Types.Type.CRAFTPIECE_MSG);
            // Only the piece's Id goes into the body, not the CraftPiece object itself.
            body.SetExtension(CraftPieceMsgBody.Ext, new CraftPieceMsgBody(text, craftPiece.Id, count));
            return body;
        }
        
        /// <summary>
        /// Signature shared by the author factories stored in the table above.
        /// </summary>
        private delegate IChatMessageAuthor BuildChatMessageAuthorFromDataDelegate(ChatMsg data);
    }
}
