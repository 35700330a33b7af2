/*
 * Wraps an AudioSource and keeps the base volume and a scale factor separately. The volume applied
 * to the source is always their product. Play records the game time when it starts, which lets
 * Time report how long the current clip has been playing.
 */
using UnityEngine;

namespace Sh.Audio
{
    public class AudioSourceWrapper
    {
        private readonly AudioSource _source = null;
        private float _volume = 1f;

        private float _startPlayingTime = 0;

        private float _volumeScale = 1f;

        public AudioSourceWrapper(AudioSource source)
        {
            _source = source;
            // Taking the source's current volume with a scale of 1 leaves its loudness unchanged
            // when wrapped.
            _volume = _source.volume;
        }

        public float Volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                // Example: Volume 0.8 with VolumeScale 0.5 sets the source to 0.4. Changing either
                // setter recomputes the product.
                _source.volume = _volume * _volumeScale;
            }
        }

        public float VolumeScale
        {
            get { return _volumeScale; }
            set
            {
                _volumeScale = value;
                _source.volume = _volume * _volumeScale;
            }
        }

        public float Pitch
        { set { _source.pitch = value; } }

        public bool Loop
        { set { _source.loop = value; } }

        public bool Mute
        { set { _source.mute = value; } }

        public float Time
        {
            // Before any Play, _startPlayingTime is 0, so this equals total game time.
            get { return UnityEngine.Time.time - _startPlayingTime; }
        }

        public bool IsPlaying
        {
            get { return _source.isPlaying; }
        }

        public AudioClip Clip
        {
            get { return _source.clip; }
        }

        /// <summary>
        /// Plays the specified clip.
        /// </summary>
        public void Play(AudioClip audioClip)
        {
            // Enabling first lets Play work on a source that was switched off elsewhere.
            _source.enabled = true;
            _startPlayingTime = UnityEngine.Time.time;
            _source.clip = audioClip;
            _source.Play();
        }

        /// <summary>
        /// Stops the sound if it is playing.
        /// </summary>
        public void Stop()
        {
            if (_source.isPlaying)
            {
                _source.Stop();
            }
        }
    }
}
