/*
 * Lists four location sound placements: one weather slot and three background slots.
 */
namespace Sh
{
    public enum LocationSoundPlacement
    {
        WeatherMain,
        BackgroundMain,
        BackgroundWaterfall,
        BackgroundSky,
    };
}
