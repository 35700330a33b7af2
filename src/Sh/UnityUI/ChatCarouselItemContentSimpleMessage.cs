/*
 * Fills in the common part of a chat item: time ago, text, author name and color, level, and
 * either the author's clan name and emblem or their clan role. Rune and tourney-win items use it
 * as a sibling component. RefreshContent does the clan step first and then the rest. Tapping the
 * name opens a character tooltip whose back action reopens the chat.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Chat;
using Sh.Clans;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentSimpleMessage : ChatCarouselItemContent<ISimpleChatMessage>
    {
        [SerializeField] private Text _nameLabel;
        [SerializeField] private Outline _nameLabelOutline;
        /// <summary>
        /// These are the text and outline colors for the name when the author is the session owner;
        /// _nameOtherColor is used for everyone else.
        /// </summary>
        [SerializeField] private FontAndOutlineColor _nameIamColor;
        [SerializeField] private FontAndOutlineColor _nameOtherColor;
        [SerializeField] private Text _timeAgoLabel;
        [SerializeField] private Text _textLabel;
        [SerializeField] private GameObject _levelGameObject;
        [SerializeField] private Text _levelText;
        [SerializeField] private Text _roleText;
        [SerializeField] private RectTransform _clanInfo;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        [SerializeField] private RectTransform _emblemContainer;
        [SerializeField] private Text _clanName;
        [SerializeField] private Color _inClanColor;
        [SerializeField] private Color _outClanColor;
        private ClanEmblemView _clanEmblem;


        protected override void RefreshContent()
        {
            InitClanInfo();
            // Elapsed time is server time minus message time. An empty formatted result clears the
            // label instead of showing a bare "ago" string.
            string timeAgo = DateUtils.FormatChatSeconds(GameTime.ServerTime - ChatMessage.GetTime());
            _timeAgoLabel.text = !string.IsNullOrEmpty(timeAgo)
                ? Localization.Get("LID.AttackLog.Time.Ago", timeAgo)
                : string.Empty;
            _textLabel.text = ChatMessage.GetText();
            _textLabel.gameObject.SetActive(!string.IsNullOrEmpty(_textLabel.text));

            if (ChatMessage.GetAuthor().IsSessionOwner())
            {
                _nameLabel.text = Localization.Get("LID.Chat.Author.Iam");
                _nameLabel.color = _nameIamColor.TextColor;
                _nameLabelOutline.effectColor = _nameIamColor.OutlineColor;

                // Own messages hide the level badge. For other authors the badge shows only when
                // the author is a character.
                _levelGameObject.SetActive(false);
            }
            else
            {
                _nameLabel.text = ChatMessage.GetAuthor().GetName();
                _nameLabel.color = _nameOtherColor.TextColor;
                _nameLabelOutline.effectColor = _nameOtherColor.OutlineColor;

                if (ChatMessage.GetAuthor().IsCharacter())
                {
                    _levelGameObject.SetActive(true);
                    _levelText.text = ChatMessage.GetAuthor().GetCharacter().Level.ToString();
                }
                else
                    _levelGameObject.SetActive(false);
            }
        }

        private void InitClanInfo()
        {
            var author = ChatMessage.GetAuthor();
            // Messages from the session owner's character hide both the clan block and the role
            // text, and the method stops here.
            if (author.IsCharacter() && author.GetCharacter().Id == Main.Instance.Session.Owner.Id)
            {
                _clanInfo.gameObject.SetActive(false);
                _roleText.gameObject.SetActive(false);
                return;
            }

            // Clan event messages show the author's clan role instead of the clan block. All other
            // messages show the clan block with a name and an emblem.
            var communityGuildEventChatMessage = ChatMessage as BaseClanEventChatMessage;
            if (communityGuildEventChatMessage == null)
            {
                _clanInfo.gameObject.SetActive(true);
                _roleText.gameObject.SetActive(false);
                IClanData clan = author.GetClanInfo();
                // The emblem is instantiated from the prefab on first need and then reused for
                // later messages shown by this item.
                if (_clanEmblem == null)
                {
                    _clanEmblem = Instantiate(_emblemPrefab);
                    _clanEmblem.transform.SetParent(_emblemContainer, false);
                }

                // An author without a clan gets the localized empty-clan name, the out-of-clan
                // color and an empty emblem.
                if (clan == null)
                {
                    _clanName.text = Localization.Get("LID.Clans.EmptyClan");
                    _clanName.color = _outClanColor;
                    _clanEmblem.InitEmpty("#92ced1");
                }
                else
                {
                    _clanName.text = clan.Name;
                    _clanName.color = _inClanColor;
                    _clanEmblem.Init(clan.Emblem, "#FFFFFF");
                }
            }
            else
            {
                _clanInfo.gameObject.SetActive(false);
                _roleText.gameObject.SetActive(true);
                var clanAuthor = communityGuildEventChatMessage.GetAuthor() as ClanChatMessageAuthor;
                // If the author is not a clan chat author, the role text stays visible with
                // whatever it held before.
                if (clanAuthor != null)
                {
                    _roleText.text = Clan.GetRole(clanAuthor.GetCharacter().ClanMember.ClanMemberRole).LocalizedName;
                }
            }
        }

        public void OnClicked()
        {
            // Taps do nothing on the owner's messages, on authors that are not characters, or when
            // no tooltip context is created.
            if (ChatMessage.GetAuthor().IsSessionOwner() ||
                !ChatMessage.GetAuthor().IsCharacter())
                return;

            var uiContext = ChatMessage.CreateTooltipContext();
            if (uiContext == null)
                return;

            uiContext.SetBackAction(OnBackToDialog);

            if (uiContext.HasButtons())
            {
                // The tooltip is placed to the right of the name label's world position. The
                // offset is the label width times its x scale, minus half its height times its y
                // scale. For example, a 200 by 40 label at scale 1 gives 200 - 20 = 180.
                Vector3 position = _nameLabel.rectTransform.position + new Vector3(
                                       _nameLabel.rectTransform.sizeDelta.x *
                                       _nameLabel.rectTransform.lossyScale.x -
                                       _nameLabel.rectTransform.sizeDelta.y *
                                       _nameLabel.rectTransform
                                           .lossyScale.y * 0.5f,
                                       0f);
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(
                    GetComponentInParent<GuiBase>(),
                    position);
                tooltip.Init(uiContext);
            }
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }

        [System.Serializable]
        private struct FontAndOutlineColor
        {
            public Color TextColor;
            public Color OutlineColor;
        }
    }
}
