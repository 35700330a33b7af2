/*
 * One row showing a way to get a card: an icon found by name in the sprite storage, and a caption.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections
{
    public class CollectionCardHowToGetBlock : MonoBehaviour
    {
        [SerializeField]
        private Image _sourceImage;
        
        [SerializeField]
        private Text _sourceLabel;

        public void SetIcon(string iconName)
        {
            _sourceImage.sprite = Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite(iconName);
        }

        public void SetText(string text)
        {
            _sourceLabel.text = text;
        }
    }
}
