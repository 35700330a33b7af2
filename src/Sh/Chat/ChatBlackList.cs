/*
 * Keeps blocked character ids in memory and stores them as a semicolon-joined string under one
 * shared-data key. The list is loaded once in the constructor and saved on every Add. Adding also
 * removes global chat messages that now report they should be ignored.
 */
using System.Collections.Generic;
using System.Text;

namespace Sh.Chat
{
    public class ChatBlackList
    {
        private const string BlackListSharedDataName = "CHAT_BLACK_LIST";
        private readonly List<int> _blackList = new List<int>();
        private readonly ChatController _chatController;

        /// <summary>
        /// Only stores the controller and uses it later in Add, so ChatController can pass itself
        /// while it is still being constructed.
        /// </summary>
        public ChatBlackList(ChatController chatController)
        {
            _chatController = chatController;
            Load();
        }

        private void Load()
        {
            var bl = SharedData.Common.LoadString(BlackListSharedDataName, string.Empty);
            _blackList.Clear();
            // Tokens that don't parse are skipped, including the empty string from an empty store,
            // so "12;;x;40" loads as [12, 40].
            var split = bl.Split(new[] { ';' });
            foreach (var s in split)
            {
                int characterId;
                if (int.TryParse(s, out characterId))
                {
                    _blackList.Add(characterId);
                }
            }
        }

        private void Save()
        {
            var sb = new StringBuilder();
            foreach (var i in _blackList)
            {
                sb.Append(i).Append(';');
            }
            // The trailing separator is trimmed: [12, 40] saves as "12;40", and an empty list
            // saves an empty string.
            SharedData.Common.SaveString(BlackListSharedDataName, sb.Length > 0 ? sb.ToString(0, sb.Length - 1) : string.Empty);
        }

        public void Add(int characterId)
        {
            // Nothing checks for duplicates, so adding an id twice stores it twice.
            _blackList.Add(characterId);
            Save();

            var messagesContainer = _chatController.GetMessages(ServerInteraction.ChatType.GLOBAL);
            // Only the GLOBAL container is purged here; other channels keep their messages.
            messagesContainer.RemoveAll(message => message.ShouldBeIgnored());
        }

        public bool Contains(int characterId)
        {
            return _blackList.Contains(characterId);
        }
    }
}
