/*
 * Fills a bonus effect row with an icon looked up by key, plus a description text and a value
 * text. An unknown key leaves the current sprite in place, while both texts are overwritten on
 * every call.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components {
    
    public class BonusEffectdescriptionView : MonoBehaviour {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _description;

        [SerializeField]
        private Text _value;        

        [SerializeField]
        private SpriteStorage _spriteStorage;

        public void Init(string icon, string description, string value) {
            var iconSprite = _spriteStorage.GetSprite(icon);
            if (iconSprite != null) {
                _icon.sprite = iconSprite;
            }                     

            _description.text = description;               
            _value.text = value;
        }
    }
}
