/*
 * Plays music and sound effects through a fixed pool of Unity AudioSources that are created as
 * children of this component in Awake, and keeps their enabled flags and volumes in
 * SharedData.Common. Callers pass string ids, which GetSoundData resolves through
 * AudioDataCollection and caches together with a clip loaded from Resources. 2D sounds either play
 * at once or wait in _delayedSounds until Update counts their delay down. A playing sound can also
 * be muffled. Both pools skip a clip that the same pool began playing less than the threshold ago,
 * and reuse the first source in the pool once every source is busy. Awake must run before any
 * other member, because they all assume the sources exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Audio
{
    public class AudioSystem : MonoBehaviour
    {
        [SerializeField]
        private int _soundSourcesCount;

        [SerializeField]
        private int _soundSources3DCount;

        /// <summary>
        /// Window for dropping repeats of the same clip, compared against each source's Time after
        /// conversion to seconds.
        /// </summary>
        [SerializeField]
        private int _sameSoundsThresholdMilliseconds;

        /// <summary>
        /// Multipliers put on VolumeScale when several 2D sounds overlap; see
        /// UpdatePlayingSoundsVolumeScale for how each tier is picked.
        /// </summary>
        [SerializeField]
        private float _volumeScaleSmall;

        [SerializeField]
        private float _volumeScaleMedium;

        [SerializeField]
        private float _volumeScaleBig;

        /// <summary>
        /// Keyed by sound id; entries stay, even with a null clip, until ResetCachedSounds clears
        /// them.
        /// </summary>
        private readonly Dictionary<string, CachedSoundData> _cachedSounds = new Dictionary<string, CachedSoundData>();
        private readonly List<DelayedSound> _delayedSounds = new List<DelayedSound>();
        private AudioSourceWrapper _musicSource;

        private AudioSourceWrapper[] _soundSources;
        private AudioSource3DWrapper[] _soundSources3D;
        private AudioDataCollection _audios;
        private string _lastMusicId;
        private const float MuffleAmount = 0.95f;
        private const float MinMuffleVolume = 0.05f;
        /// <summary>
        /// Used as the limit of sources per volume-scale tier in UpdatePlayingSoundsVolumeScale,
        /// not as a pool size.
        /// </summary>
        private const int DefaultSoundSourcesCount = 3;

        private bool _musicEnabled = true;
        private const string MusicEnabledKey = "music";
        private bool _soundsEnabled = true;
        private const string SoundsEnabledKey = "sound";
        private float _soundsVolume = 1f;
        private float _musicVolume = 1f;
        private const string MusicVolumeKey = "soundVolume";
        private const string SoundsVolumeKey = "musicVolume";

        private bool _musicMuffled;
        
        public event Action<bool> OnMusicEnabled;
        public event Action<bool> OnSoundsEnabled;
        
        public bool MusicEnabled
        {
            get { return _musicEnabled; }
            set { EnableMusic(value, true); }
        }

        public bool SoundsEnabled
        {
            get { return _soundsEnabled; }
            set { EnableSound(value, true); }
        }

        public float MusicVolume
        {
            get { return _musicVolume; }
            // Saves the new volume and then switches music on or off to match it, so setting 0
            // also disables and persists MusicEnabled = false.
            set
            {
                SetMusicVolume(value);
                SharedData.Common.SaveFloat(MusicVolumeKey, _musicVolume);
                MusicEnabled = _musicVolume != 0;
            }
        }

        private void SetMusicVolume(float value)
        {
            _musicVolume = value;
            RefreshMusicVolume();
        }

        private void RefreshMusicVolume()
        {
            // Muffling scales by 0.2, so a volume of 0.5 plays at 0.1 while muffled and returns to
            // 0.5 when unmuffled.
            _musicSource.Volume = _musicVolume * (_musicMuffled ? 0.2f : 1f);
        }

        public float SoundsVolume
        {
            get { return _soundsVolume; }
            // As with MusicVolume, a value of 0 also turns sounds off through SoundsEnabled, which
            // saves the flag.
            set
            {
                SetSoundsVolume(value);
                SharedData.Common.SaveFloat(SoundsVolumeKey, _soundsVolume);
                SoundsEnabled = _soundsVolume != 0;
            }
        }

        private void SetSoundsVolume(float value)
        {
            _soundsVolume = value;
            // Sets only the 2D pool; 3D sources keep whatever volume they have.
            foreach (var audioSourceWrapper in _soundSources)
            {
                audioSourceWrapper.Volume = _soundsVolume;
            }
        }

        public void EnableMusic(bool value, bool saveToSettings)
        {
            // Returning on an unchanged value means no save and no OnMusicEnabled event in that
            // case.
            if (_musicEnabled == value) return;

            _musicEnabled = value;
            _musicSource.Mute = !_musicEnabled;

            if (saveToSettings)
            {
                SharedData.Common.SaveBool(MusicEnabledKey, _musicEnabled);
            }

            if (OnMusicEnabled != null)
            {
                OnMusicEnabled(_musicEnabled);
            }
        }

        /// <summary>
        /// Unlike EnableMusic it has no early return, so it saves and raises OnSoundsEnabled even
        /// when the value is unchanged. It mutes nothing; the Play methods check SoundsEnabled
        /// instead.
        /// </summary>
        public void EnableSound(bool value, bool saveToSettings)
        {
            _soundsEnabled = value;
            if (saveToSettings)
            {
                SharedData.Common.SaveBool(SoundsEnabledKey, _soundsEnabled);
            }

            if (OnSoundsEnabled != null)
            {
                OnSoundsEnabled(_soundsEnabled);
            }
        }

        private AudioSourceWrapper CreateAudioSource(string audioSourceName, int priority)
        {
            var soundGameObject = new GameObject(audioSourceName);
            soundGameObject.transform.SetParent(transform, false);
            var audioSource = soundGameObject.AddComponent<AudioSource>();
            audioSource.priority = priority;
            return new AudioSourceWrapper(audioSource);
        }

        /// <summary>
        /// Linear rolloff with playOnAwake off; AudioSource2DPositioned receives the source so the
        /// wrapper can place it and set its radius.
        /// </summary>
        private AudioSource3DWrapper Create3DAudioSource(string audioSourceName, int priority)
        {
            var soundGameObject = new GameObject(audioSourceName);
            soundGameObject.transform.SetParent(transform, false);
            var audioSource = soundGameObject.AddComponent<AudioSource>();
            audioSource.priority = priority;
            audioSource.rolloffMode = AudioRolloffMode.Linear;
            audioSource.playOnAwake = false;
            var src = soundGameObject.AddComponent<AudioSource2DPositioned>();
            src.Init(audioSource);
            return new AudioSource3DWrapper(src, audioSource);
        }

        protected void Awake ()
        {
            _audios = AudioDataCollection.Instance;

            // The 2D pool must not be empty because GetFreeSoundSource falls back to First().
            if (_soundSourcesCount < 1)
            {
                throw new Exception("_audioSourcesCount must be at least 1");
            }

            // Priority 0 is Unity's highest, so music wins over the effect sources at 128 when
            // voices run short.
            _musicSource = CreateAudioSource("MusicSource", 0);
            _musicSource.Loop = true;

            _soundSources = new AudioSourceWrapper[_soundSourcesCount];
            for (var index = 0; index < _soundSourcesCount; index++)
            {
                _soundSources[index] = CreateAudioSource("SoundSource" + index, 128);
            }

            _soundSources3D = new AudioSource3DWrapper[_soundSources3DCount];
            for (var index = 0; index < _soundSources3DCount; index++)
            {
                _soundSources3D[index] = Create3DAudioSource("SoundSource3D" + index, 128);
            }

            // Sources are built first because these calls write to _soundSources and _musicSource.
            // Passing false keeps the loaded flags from being saved again.
            SetSoundsVolume(SharedData.Common.LoadFloat(SoundsVolumeKey, 1f));
            SetMusicVolume(SharedData.Common.LoadFloat(MusicVolumeKey, 1f));
            EnableSound(SharedData.Common.LoadBool(SoundsEnabledKey, true), false);
            EnableMusic(SharedData.Common.LoadBool(MusicEnabledKey, true), false);
        }

        protected void Update()
        {
            if (!_delayedSounds.Any())
            {
                return;
            }

            // Each pending sound loses this frame's deltaTime; one that has reached zero plays,
            // and the RemoveAll below drops it after the loop, since removing inside the foreach
            // would invalidate the enumerator.
            foreach (var delayedSound in _delayedSounds)
            {
                delayedSound.Delay -= Time.deltaTime;
                if (delayedSound.Delay <= 0)
                {
                    PlaySoundImmediately(delayedSound.Sound, delayedSound.VolumeAdjust);
                }
            }

            _delayedSounds.RemoveAll(delayedSound => delayedSound.Delay <= 0);
        }

        public void PlayMusic(string id)
        {
            // The same id is ignored only while still playing; a stopped track with the same id
            // restarts.
            if (_lastMusicId == id && _musicSource.IsPlaying)
            {
                return;
            }

            _lastMusicId = id;
            // The coroutine runs on Main.Instance, not on this component.
            Main.Instance.StartCoroutine(PlayMusicInternal(_audios.Find(_lastMusicId)));
        }

        private IEnumerator PlayMusicInternal(AudioData musicData)
        {
            _musicSource.Stop();

            AudioClip clip = Resources.Load<AudioClip>(musicData.FileWithoutExtension);
            if (clip == null)
            {
                Logger.Error("AudioSystem.PlayMusicInternal no clip loaded for " + musicData.File);
                yield break;
            }

            _musicSource.Play(clip);
        }

        public void Play3DSound(string id, Vector3 position, float radius)
        {
            if (!SoundsEnabled)
            {
                return;
            }

            var sound = GetSoundData(id);
            // Drops the request if the same clip started on a 3D source less than the threshold
            // ago; for example, a threshold of 150 gives 0.15 seconds.
            if (_soundSources3D.Any(src => src.Clip == sound.Clip
                                          && src.IsPlaying
                                          && src.Time < _sameSoundsThresholdMilliseconds / 1000.0f))
            {
                return;
            }

            // Prefers an idle source; if all are busy, the first in the pool is stopped and
            // reused.
            var source = Array.Find(_soundSources3D, s => !s.IsPlaying);
            if (source == null)
            {
                source = _soundSources3D.First();
                source.Stop();
            }

            source.SetPosition(position);
            source.SetRadius(radius);
            source.Pitch = sound.Data.Pitch;
            source.Play(sound.Clip);
            // Orders the pool by ascending Time. The comparer never returns 0, so sources with
            // equal Time have no fixed order.
            Array.Sort(_soundSources3D, (source1, source2) => source1.Time > source2.Time ? 1 : -1);
        }

        public void PlaySound(string id, float volumeAdjust = 1f)
        {
            if (!SoundsEnabled)
            {
                return;
            }

            var sound = GetSoundData(id);
            // A delay near zero plays at once. Any other value, negative included, is queued, and
            // a negative one fires on the next Update.
            if (Math.Abs(sound.Data.Delay) < 0.0001f)
            {
                PlaySoundImmediately(sound, volumeAdjust);
            }
            else
            {
                _delayedSounds.Add(new DelayedSound(sound, volumeAdjust));
            }
            
        }

        public AudioSystemSoundLoopStopper PlaySoundLooped(string id)
        {
            if (!SoundsEnabled)
            {
                return new AudioSystemSoundLoopStopper(null);
            }

            var sound = GetSoundData(id);
            // PlaySoundImmediately returns null when the clip is a recent repeat, so the stopper
            // can wrap null here as well as when sounds are off.
            var source = PlaySoundImmediately(sound, 1f);
            if (source != null)
            {
                source.Loop = true;
            }

            return new AudioSystemSoundLoopStopper(source);
        }

        public void ForcePlaySound(string id)
        {
            if (!SoundsEnabled)
            {
                return;
            }

            var sound = GetSoundData(id);

            // Scans from the newest queued entry, plays the first one with the same clip, and
            // removes only that one. If nothing matching is queued, nothing plays.
            for (var i = _delayedSounds.Count - 1; i >= 0; i--)
            {
                if ((_delayedSounds[i].Sound.Clip == sound.Clip))
                {
                    PlaySoundImmediately(_delayedSounds[i].Sound, _delayedSounds[i].VolumeAdjust);
                    _delayedSounds.RemoveAt(i);
                    return;
                }
            }
        }

        public void MuffleSound(string id)
        {
            if (!SoundsEnabled)
            {
                return;
            }

            var sound = GetSoundData(id);

            // Searches only the 2D pool, and only the first source holding this clip; if that
            // source has stopped, nothing is muffled.
            var soundSource = Array.Find(_soundSources, audioSource => audioSource.Clip == sound.Clip);
            if (soundSource != null && soundSource.IsPlaying)
            {
                StartCoroutine(MuffleSoundCoroutine(soundSource));
            }
        }

        private IEnumerator MuffleSoundCoroutine(AudioSourceWrapper source)
        {
            // Each frame multiplies the volume by 0.95 until it reaches 0.05 or below; from 1.0
            // that takes 59 frames, because 0.95^59 ≈ 0.048. The volume stays at that level and is
            // not restored.
            while (source.IsPlaying && source.Volume > MinMuffleVolume)
            {
                source.Volume *= MuffleAmount;
                yield return new WaitForEndOfFrame();
            }
        }

        public bool IsInitialized()
        {
            return _audios != null && _audios.IsInitialized();
        }

        private AudioSourceWrapper PlaySoundImmediately(CachedSoundData sound, float volumeAdjust)
        {
            if (!SoundsEnabled)
            {
                return null;
            }

            // Same repeat filter as Play3DSound, applied to the 2D pool.
            if ( _soundSources.Any(src => src.Clip == sound.Clip
                                          && src.IsPlaying
                                          && src.Time < _sameSoundsThresholdMilliseconds / 1000.0f))
            {
                return null;
            }

            var source = GetFreeSoundSource();
            // Combines per-call, per-sound (percent) and global volume; for example 0.5 × 80 / 100
            // × 1.0 gives 0.4.
            source.Volume = volumeAdjust * sound.Data.Volume / 100f * _soundsVolume;
            // VolumeScale is reset before the new source plays, so UpdatePlayingSoundsVolumeScale
            // sees it at 1 and does not count it in any tier unless a tier value equals 1.
            source.VolumeScale = 1f;
            source.Pitch = sound.Data.Pitch;
            source.Play(sound.Clip);
            Array.Sort(_soundSources, (source1, source2) => source1.Time > source2.Time ? 1 : -1);
            UpdatePlayingSoundsVolumeScale(source);

            return source;
        }

        private void UpdatePlayingSoundsVolumeScale(AudioSourceWrapper newPlayingSource)
        {
            // With one playing sound nothing changes. With two, every source in the pool, idle
            // ones included, gets the small scale. With more, the new source takes the first tier
            // that still has fewer than three playing members: small, then medium, else big.
            var playingSoundsCount = _soundSources.Count(src => src.IsPlaying);
            if (playingSoundsCount < 2)
            {
                return;
            }

            if (playingSoundsCount == 2)
            {
                Array.ForEach(_soundSources, src => src.VolumeScale = _volumeScaleSmall);
                return;
            }

            // For example, with four playing and three already at small, small is full and the new
            // source gets medium.
            var smallScaleSounds =
                _soundSources.Count(src => src.IsPlaying && Math.Abs(src.VolumeScale - _volumeScaleSmall) < 0.0001f);
            if (smallScaleSounds < DefaultSoundSourcesCount)
            {
                newPlayingSource.VolumeScale = _volumeScaleSmall;
                return;
            }

            var mediumScaleSounds =
                _soundSources.Count(src => src.IsPlaying && Math.Abs(src.VolumeScale - _volumeScaleMedium) < 0.0001f);

            if (mediumScaleSounds < DefaultSoundSourcesCount)
            {
                newPlayingSource.VolumeScale = _volumeScaleMedium;
            }
            else
            {
                newPlayingSource.VolumeScale = _volumeScaleBig;
            }
        }

        private CachedSoundData GetSoundData(string id)
        {
            CachedSoundData sound;
            // The entry is stored even when the clip is null, either for a fake entry or a failed
            // load. A failed load is therefore logged once per id until the cache is reset.
            if (_cachedSounds.ContainsKey(id))
            {
                sound = _cachedSounds[id];
            }
            else
            {
                var audio = _audios.Find(id);
                AudioClip clip = audio.IsFake ? null : Resources.Load<AudioClip>(audio.FileWithoutExtension);

                if (!audio.IsFake && clip == null)
                {
                    Logger.ErrorFormat("Can't load sound '{0}'", audio.FileWithoutExtension);
                }

                sound = new CachedSoundData() { Data = audio, Clip = clip };
                _cachedSounds.Add(id, sound);
            }
            return sound;
        }

        public void ResetCachedSounds()
        {
            _cachedSounds.Clear();
        }

        private AudioSourceWrapper GetFreeSoundSource()
        {
            // The fallback takes element 0, which after the sort in PlaySoundImmediately is the
            // source with the smallest Time.
            var source = Array.Find(_soundSources, s => !s.IsPlaying);
            if (source == null)
            {
                source = _soundSources.First();
                source.Stop();
            }

            return source;
        }

        public void SwitchOffMusic()
        {
            // Touches only Mute and leaves _musicEnabled as it is, so music that the user disabled
            // stays muted after SwitchOnMusic.
            if (MusicEnabled)
            {
                _musicSource.Mute = true;
            }
        }

        public void SwitchOnMusic()
        {
            if (MusicEnabled)
            {
                _musicSource.Mute = false;
            }
        }

        public void SetMusicMuffled(bool value)
        {
            // Muffle changes that arrive while the application quits are ignored.
            if (Main.Instance.IsApplicationQuiting)
            {
                return;
            }
            
            _musicMuffled = value;
            RefreshMusicVolume();
        }

        /// <summary>
        /// A struct, so each DelayedSound and cache lookup holds its own copy of the pair.
        /// </summary>
        private struct CachedSoundData
        {
            public AudioData Data;
            public AudioClip Clip;
        }

        private class DelayedSound
        {
            public DelayedSound(CachedSoundData sound, float volumeAdjust)
            {
                VolumeAdjust = volumeAdjust;
                // AudioData.Delay is read as milliseconds and stored in seconds, so 250 becomes
                // 0.25. Update then subtracts deltaTime from it.
                Delay = sound.Data.Delay / 1000f;
                Sound = sound;
            }

            public float Delay { get; set; }
            public CachedSoundData Sound { get; private set; }
            public float VolumeAdjust { get; private set; }
        }
    }
}
