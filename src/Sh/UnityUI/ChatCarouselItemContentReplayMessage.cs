/*
 * Shows a shared battle replay in chat: who shared it, an optional text, and attacker and defender
 * panels. The replay button asks for the replay when the message says it is available, and
 * otherwise shows a default no-replay message. Clicks on the name, attacker or defender open a
 * character tooltip through one shared helper. Clicks on the player's own character or own message
 * are skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Battle;
using Sh.Chat;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentReplayMessage : ChatCarouselItemContent<IReplayChatMessage>
    {
        [SerializeField]
        private Text                        _nameLabel;
        [SerializeField]
        private Text                        _textLabel;
        [SerializeField]
        private ChatReplayItemCharacterInfo _attackerInfo;
        [SerializeField]
        private ChatReplayItemCharacterInfo _defenderInfo;

        private ClanEmblemView              _clanEmblem;

        protected override void RefreshContent()
        {
            // The author's name fills the localized "shared by" template.
            _nameLabel.text = Localization.Get("LID.Chat.Replay.SharedBy", ChatMessage.GetAuthor().GetName());

            string text = ChatMessage.GetText();
            // A null or empty text hides the text label and leaves its old text unchanged.
            bool hasText = !string.IsNullOrEmpty(text);
            _textLabel.gameObject.SetActive(hasText);
            if(hasText)
            {
                _textLabel.text = text;
            }

            InitAttacker();
            InitDefender();
        }

        private void InitAttacker()
        {
            CharacterWithClanInfo attacker = ChatMessage.GetAttacker();
            InitCharacterInfo(attacker, _attackerInfo);
        }
        private void InitDefender()
        {
            CharacterWithClanInfo defender = ChatMessage.GetDefender();
            InitCharacterInfo(defender, _defenderInfo);
        }

        /// <summary>
        /// Each panel fills itself from the character and clan data.
        /// </summary>
        private void InitCharacterInfo(CharacterWithClanInfo character, ChatReplayItemCharacterInfo item)
        {
            item.Init(character);
        }

        /// <summary>
        /// When IsAvailable is true, the request is sent by replay id with default error handling;
        /// otherwise only the no-replay message is shown.
        /// </summary>
        public void OnReplayClicked()
        {
            if(ChatMessage.IsAvailable())
            {
                BattleCommands.SendGetReplayWithDefaultErrorMessage(ChatMessage.GetReplayId());
            }
            else
            {
                BattleCommands.ShowDefaultNoReplayMessage();
            }
        }

        /// <summary>
        /// Skips the player's own messages and authors that are not characters.
        /// </summary>
        public void OnNameClick()
        {
            if(ChatMessage.GetAuthor().IsSessionOwner() || !ChatMessage.GetAuthor().IsCharacter())
            {
                return;
            }

            CharacterTooltipContext context = ChatMessage.CreateTooltipContext();
            ShowTooltip(context, _nameLabel.rectTransform.position);
        }

        public void OnAttackerClick()
        {
            // No tooltip when the attacker is the session owner, compared by character id.
            if(ChatMessage.GetAttacker().Character.Id == Main.Instance.Session.Owner.Id)
            {
                return;
            }

            CharacterTooltipContext context  = ChatMessage.CreateAttackerTooltipContext();
            RectTransform rectTransform         = _attackerInfo.GetComponent<RectTransform>();
            // The anchor moves right by 0.4 of the panel's scaled width. Example: width 250 at
            // scale 2 gives x + 200.
            Vector3 position                    = _attackerInfo.transform.position + new Vector3(rectTransform.sizeDelta.x * rectTransform.lossyScale.x * 0.4f, 0.0f);
            ShowTooltip(context, position);
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }

        public void OnDefenderClick()
        {
            // Same own-character check as for the attacker, applied to the defender.
            if(ChatMessage.GetDefender().Character.Id == Main.Instance.Session.Owner.Id)
            {
                return;
            }

            CharacterTooltipContext context  = ChatMessage.CreateDefenderTooltipContext();
            RectTransform rectTransform         = _defenderInfo.GetComponent<RectTransform>();
            Vector3 position                    = _defenderInfo.transform.position + new Vector3(rectTransform.sizeDelta.x * rectTransform.lossyScale.x * 0.4f, 0.0f);
            ShowTooltip(context, position);
        }

        /// <summary>
        /// A tooltip opens only for a non-null context that has buttons. The back action reopens
        /// the chat.
        /// </summary>
        private void ShowTooltip(CharacterTooltipContext context, Vector3 position)
        {
            if(context == null)
            {
                // no tooltip - nothing to do..
                return;
            }

            context.SetBackAction(OnBackToDialog);
            if(context.HasButtons())
            {
                CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), position);
                tooltip.Init(context);
            }
        }
    }
}
