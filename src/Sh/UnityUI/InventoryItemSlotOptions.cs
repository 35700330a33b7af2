/*
 * Holds two fixed flags that tell an inventory slot whether to show gemstones and whether to show
 * a fake rune. The Change methods return a new copy with one flag replaced and leave the original
 * untouched.
 */
namespace Sh.UnityUI
{
	public class InventoryItemSlotOptions
	{
		public bool IsShowGemstonesNeeded { get; private set; }
		
		public bool IsShowFakeRuneNeeded { get; private set; }

		public InventoryItemSlotOptions(bool showGemstones, bool showFakeRune)
		{
			IsShowGemstonesNeeded = showGemstones;
			IsShowFakeRuneNeeded = showFakeRune;
		}

		/// <summary>
		/// Gemstones are shown and the fake rune is hidden.
		/// </summary>
		public static InventoryItemSlotOptions Default = new InventoryItemSlotOptions(true, false);

		public InventoryItemSlotOptions ChangeShowGemstonesNeeded(bool showGemstonesNeeded)
		{
			return new InventoryItemSlotOptions(showGemstonesNeeded, IsShowFakeRuneNeeded);
		}

		public InventoryItemSlotOptions ChangeShowFakeRune(bool showFakeRune)
		{
			return new InventoryItemSlotOptions(IsShowGemstonesNeeded, showFakeRune);
		}
	}
}
