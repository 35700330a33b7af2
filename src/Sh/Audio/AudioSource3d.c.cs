/*
 * Adds placement to the wrapper by forwarding position and radius to an AudioSource2DPositioned,
 * which sets the source's volume from its distance to the camera.
 */
using UnityEngine;

namespace Sh.Audio
{
    public class AudioSource3DWrapper : AudioSourceWrapper
    {
        private readonly AudioSource2DPositioned _positionedSource = null;

        public AudioSource3DWrapper(
            AudioSource2DPositioned positionedSource,
            AudioSource source
        )
            : base(source)
        {
            _positionedSource = positionedSource;
        }

        public void SetPosition(Vector3 pos)
        {
            _positionedSource.SetPosition(pos);
        }

        public void SetRadius(float radius)
        {
            _positionedSource.SetRadius(radius);
        }
    }
}
