/*
 * Shows a clan chat event about a member: leaving, joining, being kicked or changing role. The
 * target's name and role before the event are shown, and a colored event line is built from the
 * event type. Kick and role-change events add an "by" line naming the initiator, while leave and
 * join events hide it. Clicking opens a character tooltip anchored near the name, and its back
 * action reopens the chat.
 */
using Sh.Chat;
using Sh.Clans;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentClanMessageMultiuse : ChatCarouselItemContent<ClanChatMessageMultiUse>
    {
        [SerializeField]
        private Text _memberName;
        [SerializeField]
        private Text _memberRole;
        [SerializeField]
        private Text _initiator;
        [SerializeField]
        private Text _text;
        [SerializeField]
        private Color _greenColor;
        [SerializeField]
        private Color _redColor;
        [SerializeField]
        private Color _whiteColor;

        protected override void RefreshContent()
        {
            _memberName.text    = ChatMessage.GetTarget().Name;

            // The role before the event is shown, so a leaving or kicked member still shows the
            // role they held.
            _memberRole.text    = ChatMessage.GetTarget().RoleBeforeEvent.LocalizedName;
            // Leave and Kick are red and NewMember is green. ChangeRole is green or red by
            // direction. Only Kick and ChangeRole show the initiator line.
            switch(ChatMessage.GetEventType())
            {
                case ClanChatMessageMultiUse.UseType.Leave:
                    _text.color     = _redColor;
                    _text.text      = Localization.Get("LID.Clans.Chat.PlayerLeaveClan");
                    _initiator.gameObject.SetActive(false);
                    break;
                case ClanChatMessageMultiUse.UseType.NewMember:
                    _text.color     = _greenColor;
                    _text.text      = Localization.Get("LID.Clans.Chat.PlayerJoinedTheClan");
                    _initiator.gameObject.SetActive(false);
                    break;
                case ClanChatMessageMultiUse.UseType.Kick:
                    _text.color     = _redColor;
                    _text.text      = Localization.Get("LID.Clans.Chat.PlayerKicked");
                    _initiator.text = Localization.Get("LID.Clans.Chat.By$1", ChatMessage.GetInitiator().Name);
                    _initiator.gameObject.SetActive(true);
                    break;
                case ClanChatMessageMultiUse.UseType.ChangeRole:
                    IClanRole previousRole  = ChatMessage.GetTarget().RoleBeforeEvent;
                    IClanRole newRole       = ChatMessage.GetTarget().RoleAfterEvent;
                    // Equal roles give IsGreaterThan false, so they count as a demotion (red,
                    // DemotedTo text).
                    bool isUp               = newRole.IsGreaterThan(previousRole);
                    _text.color             = isUp ? _greenColor : _redColor;
                    _text.text              = Localization.Get(isUp ? "LID.Clans.Chat.PromotedTo$1" : "LID.Clans.Chat.DemotedTo$1", newRole.LocalizedName);
                    _initiator.text         = Localization.Get("LID.Clans.Chat.By$1", ChatMessage.GetInitiator().Name);
                    _initiator.gameObject.SetActive(true);
                    break;
                default:
                    // An unknown type only logs, and the text and initiator labels keep whatever
                    // they last held.
                    Log.Logger.Error("ChatCarouselItemContentClanMessageMultiuse unexpected type");
                    break;
            }
        }

        /// <summary>
        /// A tooltip opens only when the context exists and has buttons. The back action is set
        /// first in either case.
        /// </summary>
        public void OnClicked()
        {
            CharacterTooltipContext context = ChatMessage.CreateTooltipContext();
            if(context == null)
            {
                // no tooltip - nothing to do..
                return;
            }

            context.SetBackAction(OnBackToDialog);
            if(context.HasButtons())
            {
                // The anchor moves right by the scaled width less half the scaled height. Example:
                // a 200×40 rect at scale 1 gives 200 − 20 = 180.
                Vector3 tooltipShift = _memberName.rectTransform.position + new Vector3(_memberName.rectTransform.sizeDelta.x * _memberName.rectTransform.lossyScale.x - _memberName.rectTransform.sizeDelta.y * _memberName.rectTransform.lossyScale.y * 0.5f, 0.0f);
                CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), tooltipShift);
                tooltip.Init(context);
            }
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }
    }
}
