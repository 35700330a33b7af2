/*
 * Wraps a sprite that is already available: the request is finished as soon as the sprite is
 * non-null. Release only drops the reference, after which GetSprite returns null and IsFinished
 * returns false.
 */
using UnityEngine;

namespace Sh.ResourceLoading.Icons {
    public class PreloadedIconRequest : IconRequest {
        private Sprite _icon;

        public PreloadedIconRequest(Sprite icon) {
            _icon = icon;
        }

        public override bool IsFinished() {
            return _icon != null;
        }

        public override void Release() {
            _icon = null;
        }

        public override Sprite GetSprite() {
            return _icon;
        }
    }
}
