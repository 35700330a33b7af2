/*
 * Dialog where the player types a message and shares it to global or clan chat; the
 * content-specific parts are delegated to an IShareToChatDialogController. Init must run first: it
 * sets the length limit, title, placeholder and cooldown object, then lays out the buttons. Every
 * frame, Update asks the cooldown whether each chat type is blocked. It then stores either the
 * real share action or the cooldown's refusal action in _shareButtonHandlers, and adds or removes
 * a Desaturation component to match. The button callbacks invoke whichever handler is currently
 * stored.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareToChatDialog : BaseDialog
    {
        [SerializeField]
        private Text _title;

        [SerializeField]
        private Text _placeholder;

        [SerializeField]
        private Button _shareToGlobalChatButton;

        [SerializeField]
        private Button _shareToClanChatButton;

        [SerializeField]
        private ClanEmblemView _clanEmblemPrefab;

        [SerializeField]
        private Transform _emblemContainer;

        [SerializeField]
        private InputField _inputField;

        private ClanEmblemView _clanEmblem;

        private IShareToChatDialogController _controller;

        private IShareToChatCooldownController _cooldown;

        /// <summary>
        /// Maps each chat type to the action its button runs; rewritten every frame by
        /// UpdateShareButtonState.
        /// </summary>
        private readonly Dictionary<ChatType, Action<ChatType>> _shareButtonHandlers =
            new Dictionary<ChatType, Action<ChatType>>();

        /// <summary>
        /// A key is present exactly while that button carries an added Desaturation component.
        /// </summary>
        private readonly Dictionary<ChatType, Desaturation> _shareButtonDesaturations =
            new Dictionary<ChatType, Desaturation>();

        public void Init(IShareToChatDialogController controller)
        {
            _inputField.characterLimit = DataHelper.GlobalSettings.MaxChatShareMessageLength;
            _controller = controller;
            _cooldown = _controller.CreateCooldown();
            _title.text = _controller.GetLocalizedTitle();
            _placeholder.text = _controller.GetLocalizedDescription();

            RefreshButtons();
        }

        private void RefreshButtons()
        {
            var playerIsInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();

            // The global button is hidden only for OnlyToClan; the clan button depends solely on
            // clan membership.
            _shareToGlobalChatButton.gameObject.SetActive(_controller.GetButtonsType() !=
                                                          ShareToChatDialogButtons.OnlyToClan);
            _shareToClanChatButton.gameObject.SetActive(playerIsInClan);

            if (playerIsInClan)
            {
                // Creates a new emblem instance on each call; RefreshButtons is called only from
                // Init.
                _clanEmblem = Instantiate(_clanEmblemPrefab);
                _clanEmblem.Init(
                    Main.Instance.Session.ClanManager.GetPlayerClan().Emblem,
                    "#FFFFFF");
                _clanEmblem.transform.SetParent(_emblemContainer, false);
            }

            UpdateShareButtonsState();
        }

        private void Update()
        {
            UpdateShareButtonsState();
        }

        private void UpdateShareButtonsState()
        {
            // The global state is tracked even when its button is hidden, so a global handler
            // always exists after the first update.
            UpdateShareButtonState(ChatType.GLOBAL);

            if (_shareToClanChatButton.gameObject.activeInHierarchy)
            {
                UpdateShareButtonState(ChatType.CLAN);
            }
        }

        private void UpdateShareButtonState(ChatType chatType)
        {
            if (_cooldown.UnderCooldown(chatType))
            {
                SetButtonDesaturate(chatType, true);
                _shareButtonHandlers[chatType] = _cooldown.OnShareNotAvailable;
            }
            else
            {
                SetButtonDesaturate(chatType, false);
                _shareButtonHandlers[chatType] = OnShare;
            }
        }

        private void SetButtonDesaturate(ChatType chatType, bool desaturate)
        {
            // Returns early when the button is already in the requested state, so per-frame calls
            // add or destroy a component at most once per change.
            if (desaturate && _shareButtonDesaturations.ContainsKey(chatType)
                || !desaturate && !_shareButtonDesaturations.ContainsKey(chatType))
            {
                return;
            }

            var button = chatType == ChatType.CLAN
                             ? _shareToClanChatButton
                             : _shareToGlobalChatButton;

            if (desaturate)
            {
                _shareButtonDesaturations[chatType] = button.gameObject.AddComponent<Desaturation>();
            }
            else
            {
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

        /// <summary>
        /// A missing entry means no state was computed for that type, which is the case for clan
        /// chat while its button is inactive. It is logged rather than thrown.
        /// </summary>
        private void InvokeShareHandler(ChatType chatType)
        {
            if (_shareButtonHandlers.ContainsKey(chatType))
            {
                _shareButtonHandlers[chatType].Invoke(chatType);
            }
            else
            {
                Logger.Error("No share handler for chatType = " + chatType);
            }
        }

        private void OnShare(ChatType chatType)
        {
            // The text is trimmed and filtered before sending. The cooldown time is saved after
            // the send, and then the dialog closes.
            var message = BadWordsFilter.ReplaceBadWords(_inputField.text.Trim());
            _controller.OnShare(chatType, message);
            _cooldown.SaveCooldownTime(chatType);
            Hide();
        }
    }
}
