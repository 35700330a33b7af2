/*
 * Declares what an inventory slot reads when it refreshes: emptiness, size, icon, colour, rarity,
 * equipment type, stack display and count, restrictions, id and decorators.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI.Helpers;
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IInventoryItemRefreshAdapter
	{
		bool IsEmpty();

		Vector2 OverrideSizeDelta(Vector2 defaultSizeDelta);

		/// <summary>
		/// Takes a throbber GameObject alongside the Image and returns bool.
		/// </summary>
		bool TryLoadIconAsync(UnityEngine.UI.Image image, GameObject throbber);

		IIconApplier GetIconApplier();

		bool HasColor();

		Color GetColor();

		/// <summary>
		/// The return type is nullable, so an item can report no rarity at all.
		/// </summary>
		Rarity? GetRarity();

		EquipmentType GetEquipmentType();

		bool IsChest();

		bool ShouldDisplayAsStack();

		int GetCount();

		IList<Restriction> GetRestrictions();

		int GetId();

		void ProvideDecorators(InventoryItemDecoratorProvider decoratorProvider,
			InventoryItemSlotOptions options);
	}
}
