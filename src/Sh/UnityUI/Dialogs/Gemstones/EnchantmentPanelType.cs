/*
 * Internal list of the enchantment dialog's panels, from main to craft piece processing.
 */
namespace Sh.UnityUI.Dialogs.Gemstones
{
	internal enum EnchantmentPanelType
	{
		Main,
		UpgradeEquipment,
		UpgradeGemstone,
		ModificationGemstone,
		CraftPieceProcessing
	}
}
