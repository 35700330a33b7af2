/*
 * Shows a clan join request with the applicant's name in color, and accept and reject buttons that
 * go through ClanManager. The buttons switch to a desaturated material while the clan manager is
 * locked. LockStateChanged is subscribed in Awake and unsubscribed in OnDestroy, and also applied
 * on each refresh. Clicks during a lock show a wait message instead of sending a request. Clicking
 * the text opens a character tooltip for other players.
 */
using Sh.Chat;
using Sh.Clans;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentJoinRequest : ChatCarouselItemContent<ClanChatMessageJoinRequest>
    {
        [SerializeField]
        private Color _nameColor;
        [SerializeField]
        private Text  _text;
        [SerializeField]
        private Image  _acceptButton;
        [SerializeField]
        private Image  _rejectButton;

        protected override void RefreshContent()
        {
            // The name is wrapped in a rich-text color tag built from _nameColor's hex value, then
            // passed to the localized template.
            _text.text = Localization.Get("LID.Clans.Chat.JoinRequest$1", "<color=#" + UIUtils.ColorToHex(_nameColor) + ">" + ChatMessage.Character.Name + "</color>");
            // Applied here too, so a refresh picks up the current lock state without waiting for
            // the event.
            OnLockStateChanged();
        }

        public void Awake()
        {
            ClanManager.EventDispatcher.LockStateChanged += OnLockStateChanged;
        }

        public void OnDestroy()
        {
            ClanManager.EventDispatcher.LockStateChanged -= OnLockStateChanged;
        }

        private void OnLockStateChanged()
        {
            // Only the material changes, so the buttons stay clickable. The click handlers check
            // the lock again.
            _acceptButton.material = ClanManager.IsLocked() ? Main.Instance.MaterialsCollection.DesaturateMaterial : Main.Instance.MaterialsCollection.DefaultUIMaterial;
            _rejectButton.material = ClanManager.IsLocked() ? Main.Instance.MaterialsCollection.DesaturateMaterial : Main.Instance.MaterialsCollection.DefaultUIMaterial;
        }


        public void OnAcceptClick()
        {
            if(ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }

            ClanManager.AcceptJoinRequest(ChatMessage.Character.GameId);
        }

        public void OnRejectClick()
        {
            if(ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }

            ClanManager.RejectJoinRequest(ChatMessage.Character.GameId);
        }

        /// <summary>
        /// No tooltip for the player's own messages or for authors that are not characters.
        /// </summary>
        public void OnClicked()
        {
            if(ChatMessage.GetAuthor().IsSessionOwner() || !ChatMessage.GetAuthor().IsCharacter())
            {
                return;
            }

            CharacterTooltipContext context = ChatMessage.CreateTooltipContext();
            if(context == null)
            {
                // no tooltip - nothing to do..
                return;
            }

            context.SetBackAction(OnBackToDialog);
            if(context.HasButtons())
            {
                // Moves the anchor left by 0.4 of the scaled text width and up 10 units. Example:
                // width 300 at scale 1 gives x − 120.
                Vector3 tooltipShift = new Vector3(-_text.rectTransform.sizeDelta.x * _text.rectTransform.lossyScale.x * 0.4f, 10.0f, 0.0f);
                Vector3 tooltipPosition = _text.rectTransform.position + tooltipShift;
                CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), tooltipPosition);
                tooltip.Init(context);
            }
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }

        /// <summary>
        /// Read from Main.Instance.Session on every access, so it follows the current session.
        /// </summary>
        private IClanManager ClanManager
        {
            get { return Main.Instance.Session.ClanManager; }
        }
    }
}
