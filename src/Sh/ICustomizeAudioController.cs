/*
 * Sets up a sound, given by its name, at a LocationSoundPlacement.
 */
namespace Sh
{
    public interface ICustomizeAudioController
    {
        void SetupSound(LocationSoundPlacement placement, string sound);
    }
}
