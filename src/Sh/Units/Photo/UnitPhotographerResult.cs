/*
 * Photo result backed by a render texture: ApplyTo points the RawImage at the texture, and Release
 * frees it and clears the field, so repeat calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Units.Photo
{
    public class UnitPhotographerResult : IUnitPhotoResult
    {
        private RenderTexture _texture;

        public UnitPhotographerResult(RenderTexture texture)
        {
            _texture = texture;
        }

        public void Release()
        {
            if (_texture != null)
            {
                RenderTexture.ReleaseTemporary(_texture);
                _texture.Release();
                _texture = null;
            }
        }

        public void ApplyTo(RawImage image)
        {
            image.texture = _texture;
        }
    }
}
