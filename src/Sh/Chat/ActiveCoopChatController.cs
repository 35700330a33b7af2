/*
 * Drives the chat shown during an active cooperative battle map. Server messages are converted by
 * ChatFactory, joined with locally built welcome and partner-left notices, and handed to the
 * inherited message container. SetCoop must run before any state change arrives, because it
 * subscribes CheckState to the battle map and CheckState dereferences the stored coop controller.
 * Each state change either reinjects the notices through an empty batch or clears the history once
 * the map is no longer available.
 */
using System;
using System.Collections.Generic;
using Sh.Coop;
using Sh.Coop.BattleMap;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;

namespace Sh.Chat
{
    public class ActiveCoopChatController : BaseChatController
    {
        /// <summary>
        /// Starts true so the first batch processed gets the welcome notice; CheckState sets it
        /// again on every available state change.
        /// </summary>
        private bool _addWelcomeMessageNeeded = true;
        private bool _partnerLeaveMessageNeeded;

        private ICoopController _coop;

        /// <summary>
        /// Passes a null ban checker, which is never touched because MustCheckBan returns false and
        /// CheckBan short-circuits.
        /// </summary>
        public ActiveCoopChatController() : base(null, ChatType.COOP)
        {
        }

        private ICoopBattleMap BattleMap
        {
            get
            {
                return Main.Instance.Session.Coop.BattleMap;
            }
        }
        
        public override bool IsAvailable()
        {
            return BattleMap.IsActive() && !BattleMap.IsFinishing();
        }
        
        /// <summary>
        /// Sorting before each insert lets the base helpers time the notice one unit after the
        /// element at index 0, which is the newest under the descending comparator. Re-adding the
        /// welcome after a state change does not duplicate it while it is still stored: the base
        /// caches the same instance, and the container rejects ids it already holds.
        /// </summary>
        public override void ProcessNewMessages(IList<ChatMsg> messages)
        {
            List<IChatMessage> messagesList = new List<IChatMessage>();
            foreach (ChatMsg message in messages)
            {
                IChatMessage chatMessage = ChatFactory.CreateMessage(message);
                if (chatMessage != null)
                {
                    messagesList.Add(chatMessage);
                }
            }

            if (_addWelcomeMessageNeeded)
            {
                messagesList.Sort(ChatMessagesContainer.MessagesComparator);
                IChatMessage welcomeMessage = CreateWelcomeMessageWithoutHeader(messagesList, "LID.Chat.ActiveCoop.Welcome.Description");
                messagesList.Insert(0, welcomeMessage);
                _addWelcomeMessageNeeded = false;
            }

            if (_partnerLeaveMessageNeeded)
            {
                messagesList.Sort(ChatMessagesContainer.MessagesComparator);
                IChatMessage warningMessage = CreateWarningChatMessage(messagesList, "LID.Chat.ActiveCoop.PartnerLeaved.Message");
                // The warning goes just before the last element of the batch rather than at the
                // front.
                messagesList.Insert(messagesList.Count - 1, warningMessage);
                _partnerLeaveMessageNeeded = false;
            }
            
            GetMessages().AddRange(messagesList);
        }

        public override void ProcessFakeEmptyMessages()
        {
            if (!IsAvailable())
            {
                return;
            }

            ProcessNewMessages(new List<ChatMsg>());
        }

        protected override bool MustCheckBan()
        {
            return false;
        }

        protected override bool TrySendSimpleMessageImpl(string text)
        {
            ChatCommands.SendCoopChatMessage(text);
            return true;
        }

        public override void UpdateGameTime()
        {
            bool available = IsAvailable();
            if (available)
            {
                return;
            }

            // Once the map is inactive or finishing, any pending unread count is reset so the
            // badge disappears.
            int unreadCount = NewMessages.GetCount();
            if (unreadCount > 0)
            {
                NewMessages.SetNewMessagesCount(0);
            }
        }

        public override void CheckState()
        {
            if (!_coop.StateExists)
            {
                return;
            }

            if (IsAvailable())
            {
                _partnerLeaveMessageNeeded = _coop.BattleMap.GetParticipants().GetRemote().IsLeaving();
                _addWelcomeMessageNeeded = true;
                ProcessFakeEmptyMessages();
                return;
            }

            GetMessages().Clear();
        }

        public void SetCoop(ICoopController coop)
        {
            _coop = coop;
            _coop.BattleMap.OnStateChanged += CheckState;
        }

        public override void Dispose()
        {
            if (_coop != null)
            {
                _coop.BattleMap.OnStateChanged -= CheckState;
            }
        }
    }
}
