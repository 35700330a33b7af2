/*
 * Describes a generated equipment good in the shop. It reads its GeneratedEquipmentGood extension,
 * counts as a single item and holds no resources. Its default purchase info is an items info
 * dialog. Its equipment template comes from the owning shop, and its gemstone slot range is
 * derived from that template's equipment.
 */
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh
{
	public class GeneratedEquipmentGoodEntity : BaseShopGoodEntity<GeneratedEquipmentGood, GeneratedEquipmentGoodEntity>
	{
		private class PurchaseAction : Sh.PurchaseAction
		{
			public override void SendPurchaseToServer()
			{
			}

			public override void ApplyChangesAfterPurchase()
			{
			}
		}

		public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.GeneratedEquipment;

		public override int GetCount() => 1;

		public override bool ContainsResources(ResourceType resourceType) => false;

		protected override IPurchaseAction CreatePurchaseAction() => new PurchaseAction();

		protected override GeneratedEquipmentGood GetExtension(ShopGood shopGood) => shopGood.GetExtension(GeneratedEquipmentGood.Ext);
		
		protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			ItemsInfoDialog infoDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
			infoDialog.Init(this);
			return infoDialog;
		}
		
		public EquipmentTemplate GetTemplate() => GetShop().GeneratedEquipmentGoods.GetEquipmentTemplate(this);
		
		/// <summary>
		/// Goes from the template to its equipment id, then to the equipment record, then to that
		/// record's slot range; each call repeats the template lookup.
		/// </summary>
		public IntRange GetGemstoneSlots()
		{
			EquipmentTemplate template = GetTemplate();
			Equipment eq = DataHelper.EquipmentData.GetEquipment(template.EquipmentId);
			return DataHelper.Gemstones.GetGemstoneSlotsRange(eq);
		}
	}
}
