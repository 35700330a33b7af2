/*
 * Shows one equipment shop good through a reward slot widget. The name comes from the equipment
 * tier and the slot colors come from the equipment rarity. All three values are read from the
 * good's stored candidate at Init, and nothing is redrawn afterwards.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalEquipmentsGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private EquipmentRewardSlot _equipmentSlot = null;

		private Settings.Equipment _equipment;
		private Settings.EquipmentEntry _entry;
		private Settings.EquipmentTier _tier;

		public RectTransform GetRectTransform()
		{
			return _rectTransform;
		}
		public void SetActive( bool active )
		{
			gameObject.SetActive( active );
		}
		public bool UseCustomColors()
		{
			// Always true, so the color getters read _equipment.Rarity and depend on Init having
			// run.
			return true;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundColors[_equipment.Rarity];
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowColors[_equipment.Rarity];
		}
		public string GetLocalizedName()
		{
			// The displayed name is the tier's, not the base equipment's.
			return Localization.Get( _tier.Name);
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			EquipmentGoodEntity equipmentGood = (EquipmentGoodEntity)shopGood;

			// Entry, description and tier are each read from the stored candidate, which the good
			// holds ready for display.
			_entry = equipmentGood.GetStoredEquipmentCandidate().Entry;
			_equipment = equipmentGood.GetStoredEquipmentCandidate().Description;
			_tier = equipmentGood.GetStoredEquipmentCandidate().Tier;

			_equipmentSlot.Init( _equipment, _entry, 1 );
			// Applies the slot's convex background after Init has filled the slot.
			_equipmentSlot.SetConvexBack();
		}
		public void Refresh()
		{
		}
		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			//skip correction
		}
	}
}
