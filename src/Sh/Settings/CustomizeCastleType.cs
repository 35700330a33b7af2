/*
 * Castle part codes for customization, 1 to 7: flag, rooftop, walls, windows, bridge, background,
 * weather.
 */
namespace Sh.Settings
{
	public enum CustomizeCastleType
	{
        CUSTOMIZE_FLAG          = 1,
        CUSTOMIZE_ROOFTOP       = 2,
        CUSTOMIZE_WALLS         = 3,
        CUSTOMIZE_WINDOWS       = 4,
        CUSTOMIZE_BRIDGE        = 5,
        CUSTOMIZE_BACKGROUND    = 6,
        CUSTOMIZE_WEATHER       = 7
	}
}
