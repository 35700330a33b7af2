/*
 * Flag customization mode: default at 0, clan flag, or background texture.
 */
namespace Sh.Settings
{
	public enum CustomizeFlagType
	{
        DEFAULT_FLAG = 0,
        CLAN_FLAG = 1,
        BACKGROUND_TEX = 2,
	}
}
