/*
 * Shows a co-op invite from a friend with level, name, power, optional message, clan emblem and
 * portrait, plus accept and cancel buttons. Refresh hooks RefreshContent to the message's
 * OnRefresh event, so the view redraws when the message changes, and OnDestroy unhooks it. Accept
 * and cancel call the message's own callbacks with the friend id and message time. The portrait
 * starts from whatever the loader returns at once and may be replaced later in OnPhotoLoaded.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentCoopInviteFromFriend : ChatCarouselItemContent<CoopInviteFromFriendChatMessage>
    {
        [SerializeField]
        private RawImage _photo;
        [SerializeField]
        private Texture _defaultPhoto;
        [SerializeField]
        private Text _initiatorNameLabel;
        [SerializeField]
        private Text _initiatorLevelLabel;
        [SerializeField]
        private Button _acceptButton;
        [SerializeField]
        private Button _cancelButton;
        [SerializeField]
        private Text _message;
        [SerializeField]
        private RectTransform _messageBack;
        [SerializeField]
        private RectTransform _clanEmblemContainer;
        [SerializeField]
        private ClanEmblemView _emblemPrefab;
        [SerializeField]
        private Text _clanName;
        [SerializeField]
        private Text _power;
        [SerializeField]
        private RectTransform _refusedText;
        [SerializeField]
        private RectTransform _infoButtonRect;

        /// <summary>
        /// Holds the emblem made on the last refresh so the next refresh can destroy it.
        /// </summary>
        private ClanEmblemView _clanEmblemView;
        
        /// <summary>
        /// The handler is removed only when ChatMessage.Subscribed is true, and then added every
        /// time. The removal runs after base.Refresh, so it acts on the message just passed in.
        /// </summary>
        public override void Refresh(IChatMessage message)
        {
            base.Refresh(message);
            if(ChatMessage.Subscribed)
            {
                ChatMessage.OnRefresh -= RefreshContent;
            }

            ChatMessage.OnRefresh += RefreshContent;
        }

        protected override void RefreshContent()
        {
            _initiatorLevelLabel.text   = StringUtils.FormatInt(ChatMessage.Friend.Level);
            _initiatorNameLabel.text    = ChatMessage.Friend.Name;
            _power.text                 = StringUtils.FormatInt(ChatMessage.Friend.Power);

            string message = ChatMessage.Message;
            // A null or empty message hides the whole message background, not only the text.
            if(!string.IsNullOrEmpty(message))
            {
                _messageBack.gameObject.SetActive(true);
                _message.text = message;
            }
            else
            {
                _messageBack.gameObject.SetActive(false);
            }

            Sh.ServerInteraction.ClanInfo clan = ChatMessage.Clan;
            // A new emblem is instantiated into the container on every refresh; the earlier one is
            // destroyed first.
            if(_clanEmblemView != null)
            {
                Destroy(_clanEmblemView.gameObject);
            }
            ClanEmblemView clanEmblemView = Instantiate(_emblemPrefab, _clanEmblemContainer);
            _clanEmblemView = clanEmblemView;
            // With no clan, an empty emblem and a localized placeholder name are shown.
            if(clan == null)
            {
                clanEmblemView.InitEmpty("#92ced1");
                _clanName.text = Localization.Get("LID.Clans.EmptyClan");
            }
            else
            {
                clanEmblemView.Init(clan.Standard, "#FFFFFF");
                _clanName.text = clan.Name;
            }

            // Once refused, both buttons are hidden and the refused label is shown in their place.
            _acceptButton.gameObject.SetActive(!ChatMessage.Refused);
            _cancelButton.gameObject.SetActive(!ChatMessage.Refused);
            _refusedText.gameObject.SetActive(ChatMessage.Refused);

            // When CanAccept is false the accept button is only greyed out; it stays active.
            Desaturation.SetEnabled(_acceptButton.gameObject, !ChatMessage.CanAccept());

            StartLoadingPhoto();
        }

        /// <summary>
        /// Returns early on a missing account id or when no portrait collection exists for the
        /// account type, leaving the previous texture in place.
        /// </summary>
        private void StartLoadingPhoto()
        {
            string photoId = ChatMessage.AccountId;
            if(string.IsNullOrEmpty(photoId))
            {
                return;
            }

            PortraitsCollectionBase loader = PortraitsCollectionBase.Get(ChatMessage.AccountType);
            if(loader == null)
            {
                return;
            }

            // Retain is called on the collection before loading. A null return from LoadPhoto
            // shows the default photo until OnPhotoLoaded supplies a texture.
            loader.Retain();
            Texture portrait = loader.LoadPhoto(photoId, OnPhotoLoaded);


            if(portrait == null)
            {
                _photo.texture = _defaultPhoto;
            }
            else
            {
                _photo.texture = portrait;
            }
        }

        /// <summary>
        /// A null texture from the loader falls back to the default photo.
        /// </summary>
        private void OnPhotoLoaded(Texture2D texture)
        {
            if(texture == null)
            {
                _photo.texture = _defaultPhoto;
                return;
            }

            _photo.texture = texture;
        }

        /// <summary>
        /// Without a handler the click does nothing; otherwise the friend id and message time go to
        /// the handler.
        /// </summary>
        public void OnAcceptClick()
        {
            if(ChatMessage.OnInviteAccepted != null)
            {
                ChatMessage.OnInviteAccepted(ChatMessage.Friend.Id, ChatMessage.GetTime());
            }
        }

        public void OnCancelClick()
        {
            if(ChatMessage.OnInviteRefused != null)
            {
                ChatMessage.OnInviteRefused(ChatMessage.Friend.Id, ChatMessage.GetTime());
            }
        }

        public void OnInfoButtonClicked()
        {
            CharacterTooltipContext context = ChatMessage.CreateTooltipContext();
            ShowTooltip(context, _infoButtonRect.position);
        }

        /// <summary>
        /// Unhooks RefreshContent, under the same Subscribed condition used in Refresh.
        /// </summary>
        private void OnDestroy()
        {
            if(ChatMessage.Subscribed)
            {
                ChatMessage.OnRefresh -= RefreshContent;
            }    
        }

        /// <summary>
        /// A null context does nothing. The tooltip is shown at the given position only if the
        /// context has buttons.
        /// </summary>
        private void ShowTooltip(CharacterTooltipContext context, Vector3 position)
        {
            if(context == null)
            {
                return;
            }
            
            context.SetBackAction(OnBackToDialog);
            if(context.HasButtons())
            {
                CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), position);
                tooltip.Init(context);
            }
        }

        private void OnBackToDialog()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }
    }
}
