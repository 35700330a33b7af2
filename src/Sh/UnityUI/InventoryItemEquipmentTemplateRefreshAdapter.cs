/*
 * Adapts an equipment template to the inventory slot refresh interface by looking up its equipment
 * and tier in equipment data once, in the constructor. Icon and color come from the tier, and
 * rarity, type and id come from the equipment. The other members return fixed answers: no async
 * icon, no extra icon, not a chest, a stack of one, null restrictions and no decorators.
 */
using Sh.Settings;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class InventoryItemEquipmentTemplateRefreshAdapter: IInventoryItemRefreshAdapter
	{
		private readonly Equipment _equipment;
		private readonly EquipmentTier _tier;

		public InventoryItemEquipmentTemplateRefreshAdapter(EquipmentTemplate template)
		{
			_equipment = DataHelper.EquipmentData.GetEquipment(template.EquipmentId);
			_tier = DataHelper.EquipmentData.GetEquipmentTier(template.TierId);
		}

		public bool IsEmpty()
		{
			// Either lookup can yield null, and the members that read _tier or _equipment
			// dereference them directly, so this must be false before those are called.
			return _tier == null || _equipment == null;
		}

		public Vector2 OverrideSizeDelta(Vector2 defaultSizeDelta)
		{
			return defaultSizeDelta;
		}

		public bool TryLoadIconAsync(Image image, GameObject throbber)
		{
			return false;
		}

		public IIconApplier GetIconApplier()
		{
			return new SimpleIconApplier(Main.Instance.ResourcesManager.Icons.Get(_tier.Icon));
		}

		public bool HasAdditionalIcon()
		{
			return false;
		}

		public string GetAdditionalIconName()
		{
			return string.Empty;
		}

		public bool HasColor()
		{
			return !string.IsNullOrEmpty(_tier.SkinColor);
		}

		public Color GetColor()
		{
			Color result;
			// A hash is prepended before parsing, so a SkinColor of "FF0000" is parsed as
			// "#FF0000"; any string that fails to parse gives white.
			return !ColorUtility.TryParseHtmlString("#" + _tier.SkinColor, out result) ? Color.white : result;
		}

		public Rarity? GetRarity()
		{
			return _equipment.Rarity;
		}

		public EquipmentType GetEquipmentType()
		{
			return _equipment.Type;
		}

		public bool IsChest()
		{
			return false;
		}

		public bool ShouldDisplayAsStack()
		{
			return true;
		}

		public int GetCount()
		{
			return 1;
		}

		public System.Collections.Generic.IList<Restriction> GetRestrictions()
		{
			return null;
		}

		public int GetId()
		{
			return _equipment.Id;
		}

	    public void ProvideDecorators(InventoryItemDecoratorProvider decoratorProvider, InventoryItemSlotOptions options)
	    {
	    }
	}
}
