/*
 * Routes location sounds to 2D positioned audio sources that are assigned per placement in the
 * serialized _locations array. SetupSound finds the entry for a placement and passes the sound to
 * its source; if no entry matches, it logs a warning and plays nothing. SetMuffled passes the flag
 * to every configured source.
 */
using Sh.Audio;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
  public class LocationAudioController : MonoBehaviour, ICustomizeAudioController
  {
    [SerializeField] private SoundPlacementLocation[] _locations;

    #region ICustomizeAudioController Members

    public void SetupSound(LocationSoundPlacement placement, string sound)
    {
      AudioSource2DPositioned source;
      if (TryGetSource(placement, out source))
      {
        source.SetupSound(sound);
      }
    }

    private bool TryGetSource(LocationSoundPlacement placement, out AudioSource2DPositioned source)
    {
      // The first matching entry wins, and any later entry with the same placement is ignored.
      foreach (var item in _locations)
      {
        if (item.placement != placement)
          continue;

        source = item.source;
        return true;
      }

      Logger.Warning(
        string.Format("Placement for {0} on object {1} not found", placement, gameObject.name));
      source = null;
      return false;
    }

    public void SetMuffled(bool value)
    {
      foreach (var location in _locations)
      {
        location.source.SetMuffled(value);
      }
    }

    #endregion

    [System.Serializable]
    public struct SoundPlacementLocation
    {
      public LocationSoundPlacement placement;
      public AudioSource2DPositioned source;
    }
  }
}
