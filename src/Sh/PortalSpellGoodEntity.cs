/*
 * Describes a portal spell good. A purchase sends nothing to the server; it adds the configured
 * count of the spell to the session's travel map portal and then shows a localized message naming
 * the spell. The default purchase info is a spell tooltip centered over the active dialog. The
 * spell's ability grade follows the current throne room grade.
 */
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh
{
	public class PortalSpellGoodEntity : BaseShopGoodEntity<PortalSpellGood, PortalSpellGoodEntity>
	{
		private class PurchaseAction : Sh.PurchaseAction
		{
			private readonly PortalSpellGoodEntity _shopGood;
			
			public PurchaseAction(PortalSpellGoodEntity shopGood)
			{
				_shopGood = shopGood;
			}
			
			public override void SendPurchaseToServer()
			{
			}

			public override void ApplyChangesAfterPurchase()
			{
				Main.Instance.Session.TravelMap.Portal.AddPortalSpell(_shopGood.GetSpell().Id, _shopGood.GetCount());
			}

			public override void NotifyAboutPurchase()
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Shop.Complete.Purchase.Spell", Localization.Get(_shopGood.GetSpell().Name)));
			}
		}

		private PortalSpell _spell;

		protected override IPurchaseAction CreatePurchaseAction() => new PurchaseAction(this);

		protected override PortalSpellGood GetExtension(ShopGood shopGood) => shopGood.GetExtension(PortalSpellGood.Ext);

		protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			SpellFactoryInfoTooltip tooltip = null;
			// tooltip is assigned only inside this callback, so if the callback does not run, the
			// method returns null.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseDialog>(baseDialog =>
			{
				tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(baseDialog, Vector3.zero);
				tooltip.Init(this);
				tooltip.ShowInCenter(baseDialog.GetComponent<RectTransform>());
			});

			return tooltip;
		}

		public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.PortalSpell;

		public override int GetCount() => ShopGoodExtension.Count;

		public override bool ContainsResources(ResourceType resourceType) => false;

		public int GetSpellAbilityGrade()
		{
			PortalSpell spell = GetSpell();
			int currentThroneLevel = Game.Instance.Location.Rooms.GetThroneRoomGrade();

			int actualGrade = -1;
			// Grades are scanned in ascending throne order, keeping the last one the throne has
			// reached. With thrones 1, 5 and 10 giving grades 1, 2 and 3 and a current throne of
			// 7, the result is grade 2.
			foreach (var grade in spell.GradesList.OrderBy(g => g.Throne))
			{
				if (grade.Throne > currentThroneLevel)
				{
					break;
				}

				actualGrade = grade.Grade_;
			}

			// No grade was reached, because every grade needs a higher throne or the list is
			// empty; a warning is logged and grade 1 is used.
			if (actualGrade < 0)
			{
				Utils.Log.Logger.WarningFormat("Unknown grade from spell with id {0} and throne {1}", spell.Id, currentThroneLevel);
				return 1;
			}

			return actualGrade;
		}
		
		public PortalSpell GetSpell()
		{
			// Cached after the first non-null lookup by the extension's spell id.
			return _spell ?? (_spell = DataHelper.Portal.GetSpell(ShopGoodExtension.PortalSpellId));
		}

		public int GetStoredSpellCount()
		{
			// Returns how many of this spell the portal already stores, not the count this good
			// sells.
			return Main.Instance.Session.TravelMap.Portal.GetPortalSpellCount(GetSpell().Id);
		}
	}
}
