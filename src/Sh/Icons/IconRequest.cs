/*
 * Contract: poll IsFinished, read GetSprite, then call Release.
 */
using UnityEngine;

namespace Sh.Icons {
  public abstract class IconRequest {
    public abstract bool IsFinished();
    public abstract void Release();
    public abstract Sprite GetSprite();
  }
}
