/*
 * Plays a location sound on the serialized AudioSource during battle. Only the WeatherMain
 * placement is accepted, and nothing plays while sounds are disabled. The clip is loaded by name
 * from the Sounds folder of Resources.
 */
using Sh.Utils.Log;
using UnityEngine;

namespace Sh
{
    public class BattleAudioController : MonoBehaviour, ICustomizeAudioController
    {
        [SerializeField] private AudioSource _audioSource;

        public void SetupSound(LocationSoundPlacement placement, string sound)
        {
            if (placement != LocationSoundPlacement.WeatherMain)
            {
                Sh.Utils.Log.Logger.Warning("Only WeatherMain sounds can be played in battle");
                return;
            }

            if (!Main.Instance.Audio.SoundsEnabled)
            {
                return;
            }

            // If no clip exists under that name, Resources.Load returns null, and the source then
            // plays nothing.
            _audioSource.clip = Resources.Load<AudioClip>("Sounds/" + sound);
            _audioSource.enabled = true;
            _audioSource.Play();
        }
    }
}
