/*
 * Lets the player share a replay to the global chat or, for clan members, to the clan chat. Init
 * stores the replay id, shows the clan button and a white-tinted clan emblem only for clan
 * members, then sets the button states. The buttons are re-evaluated every frame. A button under
 * cooldown is desaturated and routed to a message about the remaining time; otherwise it is routed
 * to the sharing handler. Clicks look up the current handler for their chat type, so Init must run
 * before a click can reach one.
 */
using System;
using System.Collections.Generic;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ShareReplayDialog : BaseDialog
    {
        [SerializeField]
        private Button _shareToGlobalChatButton = null;
        [SerializeField]
        private Button _shareToClanChatButton = null;
        [SerializeField]
        private ClanEmblemView _clanEmblemPrefab = null;
        [SerializeField]
        private Transform _emblemContainer = null;
        [SerializeField]
        private InputField _inputField = null;

        private long _replayId;
        private ClanEmblemView _clanEmblem;

        /// <summary>
        /// Current click handler per chat type, replaced on every state update.
        /// </summary>
        private readonly Dictionary<ChatType, Action<ChatType>> _shareButtonHandlers = new Dictionary<ChatType, Action<ChatType>>();
        /// <summary>
        /// Desaturation component added to each greyed button; a key being present means that
        /// button is grey.
        /// </summary>
        private readonly Dictionary<ChatType, Desaturation> _shareButtonDesaturations = new Dictionary<ChatType, Desaturation>();

        public void Init(long replayId)
        {
            _replayId = replayId;

            var isPlayerInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();
            _shareToClanChatButton.gameObject.SetActive(isPlayerInClan);

            if (isPlayerInClan)
            {
                _clanEmblem = Instantiate(_clanEmblemPrefab);
                _clanEmblem.Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem, "#FFFFFF");
                _clanEmblem.transform.SetParent(_emblemContainer, false);
            }

            UpdateShareReplayButtonsState();
        }

        private void Update()
        {
            // Rechecked every frame so a button becomes usable as soon as its cooldown ends.
            UpdateShareReplayButtonsState();
        }

        private void UpdateShareReplayButtonsState()
        {
            UpdateShareReplayButtonState(ChatType.GLOBAL);
            // The clan state is checked only while the clan button is visible, so non-members
            // never get a clan handler.
            if (_shareToClanChatButton.gameObject.activeInHierarchy)
            {
                UpdateShareReplayButtonState(ChatType.CLAN);
            }
        }

        public void UpdateShareReplayButtonState(ChatType chatType)
        {
            if (Main.Instance.Session.Chat.IsReplayMessageUnderCooldown(chatType))
            {
                SetButtonDesaturate(chatType, true);
                _shareButtonHandlers[chatType] = OnShareNotAvailable;
            }
            else
            {
                SetButtonDesaturate(chatType, false);
                _shareButtonHandlers[chatType] = OnShareReplay;
            }
        }

        private void SetButtonDesaturate(ChatType chatType, bool desaturate)
        {
            // Returns when the button is already in the requested state, so the component is added
            // or removed only once per change.
            if ((desaturate && _shareButtonDesaturations.ContainsKey(chatType)) ||
                (!desaturate && !_shareButtonDesaturations.ContainsKey(chatType)))
            {
                return; // Do not modify already modified
            }

            var gameObj = chatType == ChatType.CLAN ? _shareToClanChatButton.gameObject : _shareToGlobalChatButton.gameObject;

            if (desaturate)
            {
                _shareButtonDesaturations[chatType] = gameObj.AddComponent<Desaturation>();
            }
            else
            {
                // Destroying the component restores the normal look, and removing the entry lets a
                // later desaturate add a fresh one.
                Destroy(_shareButtonDesaturations[chatType]);
                _shareButtonDesaturations.Remove(chatType);
            }
        }

        public void OnShareToClanChat()
        {
            InvokeShareHandler(ChatType.CLAN);
        }

        public void OnShareToGlobalChat()
        {
            InvokeShareHandler(ChatType.GLOBAL);
        }

        private void InvokeShareHandler(ChatType chatType)
        {
            if (_shareButtonHandlers.ContainsKey(chatType))
            {
                _shareButtonHandlers[chatType](chatType);
            }
            else
            {
                // Reached when a click arrives for a chat type that has no handler yet, such as
                // the clan type for a non-member.
                Utils.Log.Logger.Error("No share handler for chatType = " + chatType);
            }
        }

        private void OnShareNotAvailable(ChatType chatType)
        {
            var endTime = Main.Instance.Session.Chat.GetReplayMessageCooldownEndTime(chatType);
            var currentTime = GameTime.ServerTime;
            var timeLeft = endTime - currentTime;

            // A negative remaining time is clamped to zero; e.g. end 100 and now 105 shows zero.
            if (timeLeft < 0)
            {
                timeLeft = 0;
            }

            var timeString = DateUtils.FormatSeconds(timeLeft, 2);
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Replay.SharingNotAvailable", timeString));
        }

        private void OnShareReplay(ChatType chatType)
        {
            // The trimmed comment is passed through the bad-words filter before sending, and the
            // dialog hides right after the send request.
            var comment = BadWordsFilter.ReplaceBadWords(_inputField.text.Trim());
            Main.Instance.Session.Chat.TrySendReplayMessage(_replayId, comment, chatType);
            Hide(false);
        }
    }
}
