/*
 * Icon background styles for a hero slot, by side (player, enemy, ally) and transparency.
 */
namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	public enum HeroSlotIconBackgroundType
	{
		Player,
		Enemy,
		PlayerTransparent,
		Ally,
		AllyTransparent,
	}
}
