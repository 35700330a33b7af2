/*
 * Tracks chat panels created under given transforms and forwards show, hide, counter and
 * context-button requests to them. AddChatTo creates a panel, subscribes to its destroy event so
 * it drops out of the list, and sets the counter to the session's new-message count. Show, hide,
 * visibility and context-button calls act only on the most recently added chat still in the list,
 * while SetChatCounter updates all of them. Init must supply the universal holder before
 * AddChatToUniversalChatHolder or DestroyChatsOnSpecialTransform can act.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Utils.Log;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class ChatManager : IChatManager
    {
        private readonly List<IChatLifeCycle> _activeChats = new List<IChatLifeCycle>();

        private Transform _universalChatHolder;

        public void Init(Transform universalChatHolder)
        {
            _universalChatHolder = universalChatHolder;
        }

        public void AddChatTo(Transform parent)
        {
            IChatLifeCycle chatData = ChatPanel.InstantiateChatPanel(parent);
            chatData.OnDestroy += OnDestroyChat;

            _activeChats.Add(chatData);
            // Every active chat gets the current count, not only the new one.
            SetChatCounter(Main.Instance.Session.Chat.GetNewMessagesCount());
        }

        public void AddChatToUniversalChatHolder()
        {
            if (_universalChatHolder == null)
            {
                Logger.Error("ChatManager.AddChatToUniversalChatHolder no universal holder");
                return;
            }

            AddChatTo(_universalChatHolder);
        }

        public void ShowChat()
        {
            if (_activeChats.Count == 0)
            {
                Logger.Error("no chat to open");
                return;
            }

            IChatLifeCycle chatData = _activeChats[_activeChats.Count - 1];

            // GuiLogger is notified only when the visibility actually changes.
            if (!chatData.IsShowNow())
            {
                GuiLogger.Instance.ShowChat();
                chatData.Show();
            }
        }

        public void HideChat()
        {
            if (_activeChats.Count == 0)
            {
                Logger.Error("no chat to close");
                return;
            }

            IChatLifeCycle chatData = _activeChats[_activeChats.Count - 1];

            if (chatData.IsShowNow())
            {
                GuiLogger.Instance.HideChat();
                chatData.Hide();
            }
        }

        public bool IsChatShowNow()
        {
            // False when no chat exists, so callers need no count check.
            return _activeChats.Count > 0 && _activeChats[_activeChats.Count - 1].IsShowNow();
        }

        public ContextButton CreateChatContextButton()
        {
            if (_activeChats.Count > 0)
            {
                IChatLifeCycle chatData = _activeChats[_activeChats.Count - 1];
                return chatData.CreateContextButton();
            }

            Logger.Error("no chat to create context button!");
            // An empty ContextButton is returned in place of null when no chat exists.
            return new ContextButton();
        }

        public void SetChatCounter(int value)
        {
            foreach (IChatLifeCycle chat in _activeChats)
                chat.SetCounter(value);
        }

        public void DestroyChatsOnSpecialTransform()
        {
            // Panels under the holder are removed by destroying its children; nothing is done
            // while the application is quitting.
            if (_universalChatHolder != null && !Main.Instance.IsApplicationQuiting)
                _universalChatHolder.DestroyChildren();
        }

        private void OnDestroyChat(IChatLifeCycle chat)
        {
            _activeChats.Remove(chat);
        }
    }
}
