/*
 * Receives a loaded sprite and reports whether it is dead.
 */
using UnityEngine;

namespace Sh.ResourceLoading.Icons
{
    public interface IIconLoaderTarget
    {
        bool IsDead();
        void SetSprite(Sprite value);
    }
}
