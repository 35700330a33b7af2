/*
 * Shop good that sells an amount of one resource type, paid in diamonds. HasPlaceForResources
 * compares current and maximum stock, and TryCompletePurchase prices the amount, checks diamonds,
 * then sends the purchase and updates the shop state.
 */
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
	public class RelativeResourceGoodEntity : BaseShopGoodEntity<RelativeResourceGood, RelativeResourceGoodEntity>
	{
		private Chest _chest;

		#region === Overrides ===

		protected override IPurchaseAction CreatePurchaseAction()
		{
			return null;
		}

		protected override RelativeResourceGood GetExtension(ShopGood shopGood)
		{
			return shopGood.GetExtension(RelativeResourceGood.Ext);
		}

		public override ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.RelativeChest;
		}

		public override int GetCount()
		{
			return 1;
		}

		public override bool ContainsResources(ResourceType resourceType)
		{
			return ShopGoodExtension.ResourceType == resourceType;
		}

		public override bool HasInfoButton()
		{
			return false;
		}

		#endregion

		#region === public ===

		public bool HasPlaceForResources()
		{
			// Missing entries count as 0, so a type absent from both maps reports no space.
			var current = Game.Instance.Location.OurResources.Current.Opt(ShopGoodExtension.ResourceType, 0);
			var max = Game.Instance.Location.OurResources.Max.Opt(ShopGoodExtension.ResourceType, 0);

			return current < max;
		}

		public bool TryCompletePurchase(RelativeResourceGood.Types.Percentage percentage, int resourceCount)
		{
			// The diamond price depends on resource type, amount and the owner's throne room
			// grade.
			var diamondCount = MoneyUtils.GetDiamondsToBuyResources(ShopGoodExtension.ResourceType, resourceCount, Main.Instance.Session.Owner.ThroneRoomGrade);
			var hasEnoughDiamondCheckerCase = CheckerCaseFactory.CreateForHasEnoughResources(new ResourcesCollection(ResourceType.DIAMOND, diamondCount), null);

			// If the check fails, the checker is given a callback that reruns this method with the
			// same arguments, and false is returned now.
			var result = ComplexChecker.CheckAndShowDialog(hasEnoughDiamondCheckerCase, () => TryCompletePurchase(percentage, resourceCount));
			if (!result)
				return false;

			BuyRelativeResourceCommand.Send(ShopGood, percentage, resourceCount);
			ShopManager.NewGoods.Purchased(this);
			ShopManager.ShopGoodPurchaseComplete(this);

			return true;
		}

		public RelativeResourceGood GetRelativeResourceGood()
		{
			return ShopGoodExtension;
		}

		#endregion
	}
}
