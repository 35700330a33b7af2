/*
 * Wraps an already loaded sprite, so it is finished at once unless it was built with null; Release
 * only drops the reference.
 */
using UnityEngine;

namespace Sh.Icons {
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
