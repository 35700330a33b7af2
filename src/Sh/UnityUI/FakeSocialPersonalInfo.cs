/*
 * Fills the character info card at the head of a character's carousel page with the full-size
 * photo and the localized name, status and about text of the item's SocialCharacter.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class FakeSocialPersonalInfo : FakeSocialCarouselItemContent
    {
        [SerializeField] private Image _photo;
        [SerializeField] GameObject _throbber;
        [SerializeField] private Text _nick;
        [SerializeField] private Text _status;
        [SerializeField] private Text _aboutText;

        public override FakeSocialCarousel.SocialCarouselItemType GetItemType()
        {
            return FakeSocialCarousel.SocialCarouselItemType.CharacterInfo;
        }

        public override void Refresh(IFakeSocialCarouselItem item)
        {
            SocialCharacter character = item.GetCharacter();

            // The photo stays hidden behind the throbber until the loader's callback, which also
            // sizes the image to the loaded sprite.
            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _photo.gameObject.SetActive(false);
            iconLoader.Load(_photo, () =>
            {
                _photo.gameObject.SetActive(true);
                _throbber.SetActive(false);
                _photo.SetNativeSize();
            }, character.CurrentPhoto);

            // Name, status and info are localization keys, not display text.
            _nick.text = Localization.Get(character.Name);
            _status.text = Localization.Get(character.CurrentStatus);
            _aboutText.text = Localization.Get(character.PersonalInfo);
        }
    }
}
