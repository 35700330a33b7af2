/*
 * Adapts an IIconHolder to IconRequest: the request is finished once the holder yields a sprite.
 */
using UnityEngine;

namespace Sh.Icons {
  public class DynamicIconRequest : IconRequest {
    private IIconHolder _iconHolder;

    public DynamicIconRequest(IIconHolder iconHolder) {
      _iconHolder = iconHolder;
    }

    public override bool IsFinished() {
      return GetSprite() != null;
    }

    public override void Release() {
      if (_iconHolder != null) {
        _iconHolder.Release();
        // Release is forwarded only once, and afterwards GetSprite returns null.
        _iconHolder = null;
      }
    }

    public override Sprite GetSprite() {
      return _iconHolder != null ? _iconHolder.GetIcon() : null;
    }

    public interface IIconHolder {
      Sprite GetIcon();
      void Release();
    }
  }
}
