/*
 * Font sizes a hero slot can use for its text.
 */
namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	public enum HeroSlotFontSize
	{
		Default,
		Large,
		VeryLarge
	}
}
