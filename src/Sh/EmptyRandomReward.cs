/*
 * Fallback strategy for an unrecognised reward type: it shows no dialog, returning null, and every
 * purchase step does nothing.
 */
namespace Sh
{
	public class EmptyRandomReward : BaseRandomRewardImpl
	{
		public EmptyRandomReward(RandomRewardGoodEntity owner) : base(owner)
		{ }

		public override Sh.UnityUI.IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			return null;
		}

		public override void PerformCompletePurchase()
		{ }

		public override void NotifyAboutPortalPurchase()
		{ }

		public override void NotifyAboutNormalPurchase()
		{ }
	}
}
