/*
 * Holds one chat's display history, kept sorted newest-first. AddRange drops null, already stored
 * or ignorable messages and merges the rest. It then re-sorts, applies the replay limits and
 * clan-war search bookkeeping, and finally removes whatever the filter rejects, raising events
 * before and after. Clear and RemoveAll raise MessagesRemoved instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI;

namespace Sh.Chat
{
    public class ChatMessagesContainer
    {
        private readonly List<IChatMessage> _messages = new List<IChatMessage>();
        private readonly IChatMessageFilter _filter;

        public ChatMessagesContainer(IChatMessageFilter filter)
        {
            _filter = filter;
        }

        public event Action OnBeforeNewMessages;
        public event Action<List<IChatMessage>> OnAfterNewMessages;
        public event Action MessagesRemoved;

        /// <summary>
        /// Both comparisons are negated, giving descending order: sort times 20 and 10 put the 20
        /// first. Equal sort times fall back to the higher id first, e.g. id 5 before id 3.
        /// </summary>
        public static int MessagesComparator(IChatMessage lhs, IChatMessage rhs)
        {
            int sortTimeCompareResult = -lhs.GetSortTime().CompareTo(rhs.GetSortTime());
            return sortTimeCompareResult != 0 ? sortTimeCompareResult : -lhs.GetId().CompareTo(rhs.GetId());
        }

        private bool ShouldAddMessage(IChatMessage message)
        {
            // Duplicates are detected by id only, so a message whose id is already stored is
            // dropped even if its content differs.
            return message != null &&
                   !_messages.Exists(element => element.GetId() == message.GetId()) &&
                   !message.ShouldBeIgnored();
        }

        private const int _userReplaysPerChat = 3;

        /// <summary>
        /// Runs on the full sorted list, newest first. The first loop iterates a copy because it
        /// removes from the live list. Per character it keeps the first three distinct replay ids,
        /// e.g. replays A, B, A, C, D from newest to oldest keep A, B and C. The second loop walks
        /// oldest to newest, so a cancel only clears a search start older than it, and the newest
        /// uncancelled start wins.
        /// </summary>
        private void WorkWithNewMessages()
        {
            Dictionary<int, List<long>> replaysMap = new Dictionary<int, List<long>>();

            ClanChatMessageClanWarSearchStarted searchingMessage = null;

            foreach (IChatMessage message in _messages.ToList())
            {
                IReplayChatMessage replayMessage = message as IReplayChatMessage;
                if (replayMessage != null && message.GetAuthor().IsCharacter())
                {
                    int characterId = message.GetAuthor().GetCharacter().Id;

                    if (!replaysMap.ContainsKey(characterId))
                    {
                        replaysMap[characterId] = new List<long>();
                    }

                    if (replaysMap[characterId].Contains(replayMessage.GetReplayId()) || replaysMap[characterId].Count >= _userReplaysPerChat)
                    {
                        _messages.Remove(message);
                        continue;
                    }

                    replaysMap[characterId].Add(replayMessage.GetReplayId());
                }
            }

            for (int i = _messages.Count - 1; i >= 0; --i)
            {
                IChatMessage message = _messages[i];

                ClanChatMessageClanWarSearchStarted searchStarted = message as ClanChatMessageClanWarSearchStarted;
                if (searchStarted != null)
                {
                    searchingMessage = searchStarted;
                }

                ClanChatMessageClanWarSearchCanceled searchCanceled = message as ClanChatMessageClanWarSearchCanceled;
                if (searchCanceled != null && searchingMessage != null)
                {
                    searchingMessage.SetCanceled();
                    searchingMessage = null;
                }
            }

            // An uncancelled search without its own sort time is restamped with the current server
            // time and moved to the front.
            if (searchingMessage != null && !searchingMessage.Canceled && !searchingMessage.HasCustomSortTime())
            {
                _messages.Remove(searchingMessage);
                searchingMessage.SetSortTime(GameTime.ServerTime);

                _messages.Insert(0, searchingMessage);
            }
        }

        public void AddRange(IList<IChatMessage> messages)
        {
            if (messages.Count <= 0)
            {
                return;
            }

            // OnAfterNewMessages receives this accepted list even if some of its messages are
            // later trimmed or filtered out.
            List<IChatMessage> newMessages = messages.Where((message, i) => ShouldAddMessage(message)).ToList();
            if (newMessages.Count <= 0)
            {
                return;
            }

            if (OnBeforeNewMessages != null)
            {
                OnBeforeNewMessages();
            }

            _messages.AddRange(newMessages);
            _messages.Sort(MessagesComparator);
            WorkWithNewMessages();
            _messages.RemoveAll(message => !_filter.CheckEnabled(message));

            if (OnAfterNewMessages != null)
            {
                OnAfterNewMessages(newMessages);
            }
        }

        public void Clear()
        {
            _messages.Clear();
            if (MessagesRemoved != null)
            {
                MessagesRemoved();
            }
        }
        
        public int Count { get { return _messages.Count; } }

        /// <summary>
        /// Returns the live list, so changes made through it raise no events.
        /// </summary>
        public IList<IChatMessage> AsList()
        {
            return _messages;
        }

        public IChatMessage this[int index]
        {
            get { return _messages[index]; }
        }

        public void RemoveAll(Func<IChatMessage, bool> checkFunction)
        {
            // MessagesRemoved fires even when nothing matched.
            _messages.RemoveAll(message => checkFunction(message));

            if (MessagesRemoved != null)
            {
                MessagesRemoved();
            }
        }
    }
}
