/*
 * Creates inventory item decorator views for equipment, equipment with a custom view, gemstones,
 * equipment gemstones, runes and relic cards, with one method per kind.
 */
namespace Sh.UnityUI
{
	public interface IInventoryItemContentFactory
	{
		InventoryItemDecoratorEquipmentView CreateEquipmentView();

		InventoryItemDecoratorEquipmentWithCustomView CreateEquipmentWithCustomView();

		InventoryItemDecoratorGemstoneView CreateGemstoneView();

		InventoryItemDecoratorEquipmentGemstonesView CreateEquipmentGemstones();

		InventoryItemDecoratorRuneView CreateRuneView();

		InventoryItemDecoratorRelicCardView CreateRelicCardView();
	}
}
