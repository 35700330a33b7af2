/*
 * Codes for interactive customize items, numbered 1 and 2.
 */
namespace Sh.Settings
{
	public enum CustomizeInteraction
	{
        CUSTOMIZE_INTERACTION_CH_NY_FIREWORKS = 1,
        CUSTOMIZE_INTERACTION_SUMMER_FOUNTAIN = 2
	}
}
