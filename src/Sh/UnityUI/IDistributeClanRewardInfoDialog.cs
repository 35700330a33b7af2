/*
 * Declares a clan reward distribution dialog that creates its content and hides after
 * distribution.
 */
namespace Sh.UnityUI
{
	public interface IDistributeClanRewardInfoDialog
	{
		DistributeClanRewardInfoContent CreateDistributeClanRewardContent();

		void HideAfterDistribute();
	}
}
