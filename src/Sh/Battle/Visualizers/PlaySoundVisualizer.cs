/*
 * Plays one sound when entered and reports itself complete from the start, so completion does not
 * track how long the sound lasts.
 */
using Sh.Battle;
using Sh.Battle.View;

namespace Sh.Battle.Visualizers
{
    internal class PlaySoundVisualizer : IBattleVisualizer
    {
        private readonly string _soundId;

        internal PlaySoundVisualizer(string soundId)
        {
            _soundId = soundId;
        }

        public bool IsComplete()
        {
            return true;
        }

        public void OnEnter()
        {
            // The sound id is passed through unchanged from the constructor, together with a fixed
            // second argument of 1.
            Main.Instance.Audio.PlaySound(_soundId,1);
        }

        public void OnExit()
        {
        }

        public void Update(float dt)
        {
        }
    }
}
