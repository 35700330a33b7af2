/*
 * Ends a looping sound by clearing its loop flag and then stopping it; with a null target Stop
 * does nothing.
 */
namespace Sh.Audio
{
    public class AudioSystemSoundLoopStopper
    {
        private AudioSourceWrapper _target = null;

        public AudioSystemSoundLoopStopper(AudioSourceWrapper target)
        {
            _target = target;
        }

        public void Stop()
        {
            if (_target == null)
            {
                return;
            }

            _target.Loop = false;
            _target.Stop();
        }
    }
}
