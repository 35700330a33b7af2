/*
 * Shared singleton for icons that cannot be resolved: it never reports finished, has nothing to
 * release and never yields a sprite.
 */
using UnityEngine;

namespace Sh.Icons {
  public class FailedIconRequest : IconRequest {
    private static FailedIconRequest _instance;

    private FailedIconRequest() {
    }

    public static FailedIconRequest Instance {
      get { return _instance ?? (_instance = new FailedIconRequest()); }
    }

    public override bool IsFinished() {
      return false;
    }

    public override void Release() {
    }

    public override Sprite GetSprite() {
      return null;
    }
  }
}
