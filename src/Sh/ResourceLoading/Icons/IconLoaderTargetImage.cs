/*
 * Adapts a UI Image as an icon target: it reports dead once the Image or its GameObject is gone
 * (Unity's null check also covers destroyed objects) and assigns sprites directly.
 */
using UnityEngine.UI;

namespace Sh.ResourceLoading.Icons
{
    public class IconLoaderTargetImage : IIconLoaderTarget
    {
        private readonly Image _image;

        public IconLoaderTargetImage(Image image)
        {
            _image = image;
        }

        public bool IsDead()
        {
            return _image == null || _image.gameObject == null;
        }

        public void SetSprite(UnityEngine.Sprite value)
        {
            _image.sprite = value;
        }
    }
}
