/*
 * Plays a random unit voice line, limited by a cooldown and a random roll. TryPlay picks a name
 * from the list, appends an underscore and the lowercased sex, plays it at full volume, and
 * records the time that starts the next cooldown.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public class UnitSoundPlayer
    {
        private readonly float _cooldown;
        private readonly float _probability;
        /// <summary>
        /// This starts at 0, so calls are ignored until Time.time reaches the cooldown value.
        /// </summary>
        private float _lastPlayedTime;

        public UnitSoundPlayer(float cooldown, float probability)
        {
            _cooldown = cooldown;
            _probability = probability;
        }
        
        public void TryPlay(IList<string> soundsList, Sex sex)
        {
            if (Time.time < _lastPlayedTime + _cooldown)
            {
                return;
            }

            // The sound is skipped when the roll falls below _probability; for example, 0.3 lets
            // about 70% of calls past the cooldown play.
            if (UnityEngine.Random.Range(0f, 1f) < _probability)
            {
                return;
            }

            var path = RandomFromList(soundsList);
            path += "_" + sex.ToString().ToLower();
            Main.Instance.Audio.PlaySound(path, 1f);
            _lastPlayedTime = Time.time;
        }

        public static string RandomFromList(IList<string> list)
        {
            if (list.Count == 0)
            {
                Utils.Log.Logger.Error("list of sounds is empty!");
                // TryPlay still appends the suffix to this empty result, so the path it plays is
                // only the underscore and the sex.
                return string.Empty;
            }

            return list[UnityEngine.Random.Range(0, list.Count)];
        }
    }
}
