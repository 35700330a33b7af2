/*
 * Fills a chat carousel entry for a clan gift message and lets a clan member claim the gift.
 * RefreshContent fills the icon, description, price, remaining amount and button from
 * ChatMessage.Data and ChatMessage.Gift. The button is hidden on the player's own gift. Otherwise
 * it is greyed out when the gifts have expired, the gift is taken or the clan manager is locked.
 * OnClick asks ClanManager to claim the gift unless the manager is locked, and greys the button
 * out straight away.
 */
using System;
using Sh.Chat;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselItemContentClanGift : ChatCarouselItemContent<ClanChatMessageClanGift>
    {
        [SerializeField]
        private RectTransform          _button;
        [SerializeField]
        private Text                _buttonLabel;
        [SerializeField]
        private Image               _icon;
        [SerializeField]
        private GameObject          _throbber;
        [SerializeField]
        private Text                _description;
        [SerializeField]
        private PriceView           _resources;
        [SerializeField]
        private Text                _restText;
        [SerializeField]
        private Desaturation        _desaturation;

        private bool                _locked;

        /// <summary>
        /// Runs the Init steps in a fixed order; InitButton goes last because it sets the button
        /// label only when the button stays visible.
        /// </summary>
        protected override void RefreshContent()
        {
            InitIcon();
            InitMessage();
            InitPrice();
            InitRestText();
            InitButton();
        }

        /// <summary>
        /// Expiry is checked before Taken, so an expired gift shows the no-gifts label even if it
        /// was already taken.
        /// </summary>
        private void InitButtonLabel()
        {
            string label = string.Empty; 

            if(ChatMessage.Data.GiftsExpired())
            {
                label = Localization.Get("LID.ClanEvent.Gift.NoGifts");
            }
            else
            {
                if(ChatMessage.Data.ClanGift.Taken)
                {
                    label = Localization.Get("LID.ClanEvent.Gift.Given");
                }
                else
                {
                    label = Localization.Get("LID.ClanEvent.Gift.Get");
                }
            }
            _buttonLabel.text = label;
        }

        /// <summary>
        /// On the player's own gift the button is hidden and its label is left unchanged.
        /// </summary>
        private void InitButton()
        {

            if(ChatMessage.Data.IsMyGift())
            {
                _button.gameObject.SetActive(false);
            }
            else
            {
                _button.gameObject.SetActive(true);
                // Grey-out is visual only: OnClick checks just the lock, not expiry or Taken.
                _desaturation.SetDesaturate(ChatMessage.Data.GiftsExpired() || ChatMessage.Data.ClanGift.Taken || Main.Instance.Session.ClanManager.IsLocked());
                InitButtonLabel();
            }
        }

        private void InitRestText()
        {
            // The remaining amount from ClanGift.Amount fills the localized template.
            _restText.text = Localization.Get("LID.ClanEvent.Gift.Rest", ChatMessage.Data.ClanGift.Amount);
        }

        private void InitPrice()
        {
            // Only the first entry of the gift's resource list is shown.
            Settings.Resources.Types.ResourceValue resourceValue = ChatMessage.Gift.Resources.ValuesList[0];
            _resources.Init(resourceValue.Type, resourceValue.Value, false, true, true);
        }

        private void InitMessage()
        {
            if(ChatMessage.Data.IsMyGift())
            {
                // The player's own gift is highlighted with a rich-text color tag around the
                // localized text.
                _description.text = "<color=#fffc35>" + Localization.Get("LID.ClanEvent.Gift.FromMe") + "</color>";
            }
            else
            {
                _description.text = Localization.Get("LID.ClanEvent.Gift.FromMember");
            }
        }

        private void InitIcon()
        {
            // The icon stays hidden and the throbber shows until the loader callback swaps them.
            _icon.gameObject.SetActive(false);
            _throbber.SetActive(true);
            RawIconLoader loader = RawIconLoader.GetOrCreate(_icon.gameObject);
            loader.Load(_icon, () => { 
                _throbber.SetActive(false);
                _icon.gameObject.SetActive(true);
                _icon.preserveAspect = true;
                }, 
                ChatMessage.Gift.Icon);
        }

        /// <summary>
        /// While the clan manager is locked the click is ignored, and the button is not greyed out.
        /// </summary>
        public void OnClick()
        {
            if(Main.Instance.Session.ClanManager.IsLocked())
            {
                return;
            }

            _desaturation.SetDesaturate(true);
            Main.Instance.Session.ClanManager.TryGetClanGift(ChatMessage.Data);
        }
    }
}
