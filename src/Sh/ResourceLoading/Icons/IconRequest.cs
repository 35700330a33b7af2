/*
 * The contract icon requests share: poll IsFinished, read GetSprite, and call Release when the
 * icon is no longer needed.
 */
using UnityEngine;

namespace Sh.ResourceLoading.Icons {
    public abstract class IconRequest {
        public abstract bool IsFinished();
        public abstract void Release();

        public abstract Sprite GetSprite();
    }
}
