/*
 * Ability description that also shows an ability type icon, taking the sprite from a sprite
 * storage by id and resizing the image to the sprite's native size.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    using UnityEngine;
    using UnityEngine.UI;

    public class MercenaryAbilityDescription : AbilityDescription
    {
        [SerializeField]
        private Image _iconImage;
        [SerializeField]
        private SpriteStorage _storage;

        public void SetAbilityTypeIcon(string iconId)
        {
            _iconImage.sprite = _storage.GetSprite(iconId);
            _iconImage.SetNativeSize();
        }
    }
}
