/*
 * Shows a tourney-win chat item. The sibling simple-message component fills in the author part,
 * and this component shows either a chest image or a place badge, each with matching localized
 * text.
 */
using System;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Chat;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [RequireComponent(typeof (ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentTourneyWinMessage : ChatCarouselItemContent<ITourneyWinChatMessage>
    {
        [SerializeField] private ChatCarouselItemContentSimpleMessage _simpleChatComponent;
        [SerializeField] private Place _place;
        [SerializeField] private Text _text;

        private ClanEmblemView _clanEmblem;
        private StoredItem _storedItem;

        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            // When a chest is present the chest sprite replaces the place badge, but the place
            // number is still passed into the text.
            if (ChatMessage.HasChest())
            {
                _place.ShowChest();
                _text.text = Localization.Get("LID.Chat.TourneyWin.PlaceAndChest", ChatMessage.GetPlace());
            }
            else
            {
                _place.Show(ChatMessage.GetPlace());
                _text.text = Localization.Get("LID.Chat.TourneyWin.Place", ChatMessage.GetPlace());
            }
        }

        [Serializable]
        private class Place
        {
            [SerializeField] private Image _placeImage;
            [SerializeField] private Sprite[] _placeSprites;
            [SerializeField] private Sprite _chestSprite;

            public void Show(int place)
            {
                // Places are 1-based, so place 1 picks sprite index 0. A place of 0, or one beyond
                // the sprite count, returns early and keeps the previous sprite.
                place--;
                if (place < 0 || place >= _placeSprites.Length)
                {
                    return;
                }

                _placeImage.sprite = _placeSprites[place];
            }

            public void ShowChest()
            {
                _placeImage.sprite = _chestSprite;
            }
        }
    }
}
