/*
 * Unit photo result backed by an already loaded sprite. ApplyTo draws it on a RawImage, and
 * Release does nothing.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Units.Photo {
    public class IconPhotoResult : IUnitPhotoResult {
        private readonly Sprite _sprite;

        public IconPhotoResult(Sprite sprite) {
            _sprite = sprite;
        }

        public void ApplyTo(RawImage image) {
            UIUtils.SetSpriteToRawImage(image, _sprite);
        }

        public void Release() {
        }
    }
}
