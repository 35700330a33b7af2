/*
 * Adapts a RawImage as an icon target; a RawImage shows a texture rather than a sprite, so
 * assignment goes through UIUtils.SetSpriteToRawImage.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ResourceLoading.Icons
{
    public class IconLoaderTargetRawImage : IIconLoaderTarget
    {
        private readonly RawImage _image;

        public IconLoaderTargetRawImage(RawImage image)
        {
            _image = image;
        }

        public bool IsDead()
        {
            return _image == null || _image.gameObject == null;
        }

        public void SetSprite(Sprite value)
        {
            Sh.UI.UIUtils.SetSpriteToRawImage(_image, value);
        }
    }
}
