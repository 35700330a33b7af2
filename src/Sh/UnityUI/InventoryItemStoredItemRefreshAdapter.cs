/*
 * Adapts a stored inventory item, plus a unit, to the slot refresh interface. Most queries are
 * forwarded to the stored item, and type checks choose the answers that depend on the subtype.
 * Equipment supplies its equipment type and merged restrictions, while other items get
 * UNKNOWN_EQUIPMENT and null. ProvideDecorators runs a fixed sequence of Try methods. Each one
 * tests the item's runtime type, flags or item type and, on a match, creates a decorator from the
 * provider's factory and initializes it with the provider. Several can match one item, so the call
 * order is the order in which decorators are created.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Storage;
using Sh.UI.Helpers;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;

namespace Sh.UnityUI
{
	public class InventoryItemStoredItemRefreshAdapter : IInventoryItemRefreshAdapter
	{
		private readonly StoredItem _storedItem;
		private readonly Unit _unit;

		public InventoryItemStoredItemRefreshAdapter(StoredItem storedItem, Unit unit)
		{
			this._storedItem = storedItem;
			this._unit = unit;
		}

		public bool IsEmpty()
		{
		    // GetIconApplier, HasColor, GetColor, GetRarity, ShouldDisplayAsStack, GetCount and
		    // ProvideDecorators dereference _storedItem directly, so they need this to be false.
		    return _storedItem == null;
		}

	    /// <summary>
	    /// Virtual, like TryLoadIconAsync and GetRarity, so a subclass can override it; here the
	    /// default size passes through unchanged.
	    /// </summary>
	    public virtual Vector2 OverrideSizeDelta(Vector2 defaultSizeDelta)
	    {
		    return defaultSizeDelta;
	    }

	    public virtual bool TryLoadIconAsync(Image image, GameObject throbber)
	    {
		    return false;
	    }

		public IIconApplier GetIconApplier()
		{
			return _storedItem.GetIconApplier();
		}

		public bool HasColor()
		{
			return _storedItem.HasColor();
		}

		public Color GetColor()
		{
			return _storedItem.GetColor();
		}

		public virtual Rarity? GetRarity()
		{
			return _storedItem.GetRarity();
		}

		public EquipmentType GetEquipmentType()
		{
			var equipment = _storedItem as StoredEquipment;
			// A non-equipment item, or a null item, makes the cast yield null, so the
			// null-coalescing falls back to UNKNOWN_EQUIPMENT.
			return equipment?.GetEquipmentType() ?? EquipmentType.UNKNOWN_EQUIPMENT;
		}

		public bool IsChest()
		{
			return _storedItem is StoredChest;
		}

		public bool ShouldDisplayAsStack()
		{
			return _storedItem.ShouldDisplayAsStack();
		}

		public int GetCount()
		{
			return _storedItem.Count;
		}

		public IList<Restriction> GetRestrictions()
		{
			var equipment = _storedItem as StoredEquipment;
			// Only equipment has restrictions, merged from its Entry; every other item gets null
			// rather than an empty list.
			return equipment != null ? EquipmentRestrictionsHelper.GetMergedRestrictions(equipment.Entry) : null;
		}

		public int GetId()
		{
			// A null item yields id 0 instead of throwing.
			return _storedItem?.GetItemId() ?? 0;
		}

	    public void ProvideDecorators(InventoryItemDecoratorProvider decoratorProvider, InventoryItemSlotOptions options)
	    {
		    // Only the two equipment-view decorators depend on this setting; the rune, gemstone
		    // and relic decorators are tried regardless.
		    if (GameSettings.EnableEquipmentView)
	        {
	            //редкий случай, когда StoredEquipmentView передается в конструктор, как NOT StoredEquipmentView
	            TryShowEquipmentViewDecorator(decoratorProvider);
	            TryShowEquipmentWithCustomViewDecorator(decoratorProvider);
	        }

	        // IsShowFakeRuneNeeded forces the rune decorator onto any equipment, even one without
	        // a rune id.
	        TryShowEquipmentWithRuneViewDecorator(decoratorProvider, options.IsShowFakeRuneNeeded);

	        if (options.IsShowGemstonesNeeded)
	        {
	            TryShowEquipmentWithGemstonesViewDecorator(decoratorProvider);
	        }

	        TryShowGemstoneCustomViewDecorator(decoratorProvider);
	        TryShowRelicCardViewDecorator(decoratorProvider);
	    }

	    private void TryShowEquipmentViewDecorator(InventoryItemDecoratorProvider decoratorProvider)
	    {
	        // Only StoredEquipmentView items qualify, and this is the one decorator here that also
	        // enables the owner's content mask.
	        var equipment = _storedItem as StoredEquipmentView;
	        if (equipment == null)
	            return;

	        var decorator = decoratorProvider.Factory.CreateEquipmentView();

	        decorator.Init(decoratorProvider);
	        decoratorProvider.Owner.SetContentMaskEnabled(true);
	    }

	    private void TryShowEquipmentWithCustomViewDecorator(InventoryItemDecoratorProvider decoratorProvider)
	    {
	        var equipment = _storedItem as StoredEquipment;
	        // Requires equipment that reports a custom view; the unit given to the constructor is
	        // passed on to the decorator with it.
	        if (equipment == null || !equipment.HasCustomView())
	            return;

	        var decorator = decoratorProvider.Factory.CreateEquipmentWithCustomView();
	        decorator.Init(decoratorProvider);
	        decorator.SetStoredEquipment(equipment, _unit);
	    }

	    private void TryShowGemstoneCustomViewDecorator(InventoryItemDecoratorProvider decoratorProvider)
	    {
	        var gemstone = _storedItem as StoredGemstone;
	        if (gemstone == null)
	            return;

	        var decorator = decoratorProvider.Factory.CreateGemstoneView();
	        decorator.Init(decoratorProvider);
	        decorator.SetStoredGemstone(gemstone);
	    }

	    private void TryShowRelicCardViewDecorator(InventoryItemDecoratorProvider decoratorProvider)
	    {
	        // Selected by the FAKE_RELIC_CARD item type rather than by runtime class.
	        if (_storedItem.GetItemType() != ItemEntry.Types.Type.FAKE_RELIC_CARD)
	            return;

	        var decorator = decoratorProvider.Factory.CreateRelicCardView();
	        decorator.Init(decoratorProvider);
	    }

		private void TryShowEquipmentWithGemstonesViewDecorator(InventoryItemDecoratorProvider decoratorProvider)
		{
			var equipment = _storedItem as StoredEquipment;
			// Skipped when the entry has no gemstone slots; otherwise the decorator receives the
			// provider and the entry through two Init overloads.
			if (equipment == null || equipment.Entry.GemstoneSlotsList.Count <= 0)
				return;

			var decorator = decoratorProvider.Factory.CreateEquipmentGemstones();
			decorator.Init(decoratorProvider);
			decorator.Init(equipment.Entry);
		}

		private void TryShowEquipmentWithRuneViewDecorator(InventoryItemDecoratorProvider decoratorProvider, bool forceShow)
	    {
	        var equipment = _storedItem as StoredEquipment;
	        if (equipment == null)
	            return;

	        // Shown when the entry has a rune id or forceShow is set; for example, forceShow true
	        // with no rune id still creates the rune view.
	        if (!(equipment.Entry.HasRuneId || forceShow))
	            return;

	        var decorator = decoratorProvider.Factory.CreateRuneView();
	        decorator.Init(decoratorProvider);
		}
	}
}
