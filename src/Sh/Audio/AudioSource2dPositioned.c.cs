/*
 * Fades a Unity AudioSource by the 2D distance between a fixed point and the camera, and switches
 * it off outside a radius. Start caches the point, applies the current global sound setting and
 * subscribes to its changes; OnDestroy unsubscribes. Each Update measures the distance to the
 * camera and does nothing if it moved less than 0.01. Otherwise it either stops the source beyond
 * the radius or sets its volume from the EaseInOut curve, reduced when muffled. The source must be
 * assigned, through the serialized field or Init, before Start runs, because Start dereferences
 * it.
 */
using System;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Audio
{
    public sealed class AudioSource2DPositioned : MonoBehaviour
    {
        [SerializeField]
        private float _radius = 0;

        [SerializeField]
        private AudioSource _audioSource = null;

        private Vector2 _position = new Vector2();

        private Transform _cameraTransform = null;

        /// <summary>
        /// Mirrors whether the source should be enabled while sounds are on; OnSoundsEnabled
        /// restores the source from it, and Update flips it at the radius edge.
        /// </summary>
        private bool _audioSourceEnabled = false;

        private bool _muffled = false;
        /// <summary>
        /// Starting at float.MinValue makes the first distance check fail, so the first Update
        /// always computes a volume.
        /// </summary>
        private float _lastDistance = float.MinValue;

        public void Init(AudioSource source)
        {
            _audioSource = source;
        }

        public void SetRadius(float radius)
        {
            _radius = radius;
        }

        private void Start()
        {
            _position = new Vector2(transform.position.x, transform.position.y);
            OnSoundsEnabled(Main.Instance.Audio.SoundsEnabled);
            Main.Instance.Audio.OnSoundsEnabled += new Action<bool>(OnSoundsEnabled);
            _audioSourceEnabled = _audioSource.enabled;
        }

        private Transform CameraTransform
        {
            get
            {
                if (_cameraTransform != null)
                {
                    return _cameraTransform;
                }

                // Without a Game instance the Camera.main transform is returned but not cached, so
                // later calls check for the game again.
                if (Game.Instance == null)
                {
                    Log.Logger.Warning("AudioSource2DPositioned.CameraTransform no game");
                    return Camera.main.transform;
                }

                return _cameraTransform = Game.Instance.MainCamera.transform;
            }
        }

        private void OnDestroy()
        {
            Main.Instance.Audio.OnSoundsEnabled -= new Action<bool>(OnSoundsEnabled);
        }

        private void OnSoundsEnabled(bool soundsEnabled)
        {
            if (soundsEnabled)
            {
                enabled = true;
                _audioSource.enabled = _audioSourceEnabled;

                if (_audioSourceEnabled && _audioSource.loop)
                {
                    _audioSource.Play();
                }
            }
            else
            {
                _audioSource.enabled = false;
                _audioSource.Stop();
                enabled = false;
            }
        }

        /// <summary>
        /// A cubic ease-in-out over the range 0..parameterMax. Example with parameterMax 10:
        /// parameter 2.5 normalises to 0.5 and gives 0.5*0.125 = 0.0625. Parameter 5 gives 1, and
        /// the second branch gives 0.5*(-1+2) = 0.5. Parameter 10 gives 0.5*(0+2) = 1.
        /// </summary>
        public static float EaseInOut(float parameter, float min, float max, float parameterMax)
        {
            if ((parameter = parameter / (parameterMax / 2f)) < 1f)
            {
                return max / 2f * parameter * parameter * parameter + min;
            }

            float b = max / 2f;
            float c = parameter - 2f;
            parameter = c;

            return b * (c * parameter * parameter + 2f) + min;
        }

        private void Update()
        {
            if (!Game.LocationExists())
            {
                return;
            }

            float distance = Vector2.Distance(
                _position,
                new Vector2(
                    CameraTransform.position.x,
                    CameraTransform.position.y
                )
            );

            // Skips all volume work while the camera stays within 0.01 units of the last measured
            // distance.
            if (Math.Abs(_lastDistance - distance) < 0.01)
            {
                return;
            }

            _lastDistance = distance;

            // With the default radius of 0 this is always true, because a distance is never
            // negative, so the source never plays.
            if (_radius <= distance)
            {
                if (_audioSourceEnabled)
                {
                    _audioSourceEnabled = false;
                    _audioSource.enabled = false;
                }

                _audioSource.Stop();

                return;
            }

            // Update passes min 0 and max 1, so the volume falls from 1 at the point itself to 0
            // at the radius. Example: distance 2.5 within radius 10 gives 1 - 0.0625 = 0.9375, or
            // 0.1875 when muffled.
            _audioSource.volume = (1f - EaseInOut(distance, 0f, 1f, _radius)) *
                (_muffled ? 0.2f : 1f);

            if (!_audioSourceEnabled)
            {
                _audioSourceEnabled = true;
                _audioSource.enabled = true;

                // Only looping clips start here. A one-shot clip is enabled but waits for
                // SetupSound to play it.
                if (_audioSource.loop)
                {
                    _audioSource.Play();
                }
            }
        }

        public void SetupSound(string clipName)
        {
            if (clipName == null)
            {
                _audioSource.clip = null;

                if (_audioSource.enabled)
                {
                    _audioSource.Stop();
                }

                return;
            }

            // Returns early when the same clip name is already loaded, so the clip does not
            // restart.
            if (_audioSource.clip != null && _audioSource.clip.name == clipName)
            {
                return;
            }

            _audioSource.clip = Resources.Load<AudioClip>("Sounds/" + clipName);

            if (_audioSource.enabled)
            {
                _audioSource.Play();
            }
        }

        public void SetMuffled(bool value)
        {
            _muffled = value;

            // Applies only while sound is on. Resetting _lastDistance defeats the 0.01 skip, so
            // the muffle factor takes effect at once.
            if (enabled)
            {
                _lastDistance = float.MinValue;
                Update();
            }
        }

        public void SetPosition(Vector3 pos)
        {
            transform.position = pos;
            // The cached point is read back from the transform with z dropped, so Update measures
            // from the new spot.
            _position = new Vector2(transform.position.x, transform.position.y);
        }
    }
}
