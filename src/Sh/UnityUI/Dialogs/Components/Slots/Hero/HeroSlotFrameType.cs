/*
 * Frame styles a hero slot can draw: default golden, pale green or pale blue.
 */
namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	public enum HeroSlotFrameType
	{
		DefaultGolden,
		PaleGreen,
		PaleBlue
	}
}
