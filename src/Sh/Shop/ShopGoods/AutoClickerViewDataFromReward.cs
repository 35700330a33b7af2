/*
 * Adapts an auto-clicker reward and its optional view settings to the auto-clicker good view data.
 * Icon and name come from the auto-clicker settings looked up by the reward's id, the working time
 * from the reward, and the header and description texts from the view. The modal flag is fixed at
 * construction, and the item is never locked for sale.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// View data of an auto-clicker sold as a reward of a reward-list good.
	/// </summary>
	public class AutoClickerViewDataFromReward : IAutoClickerGoodViewData
	{
		private readonly AutoClickerReward _reward;
		private readonly RewardListGoodViewAutoClicker _view;
		private readonly bool _modalWhilePurchaseInProgress;

		public AutoClickerViewDataFromReward(AutoClickerReward reward, RewardListGoodViewAutoClicker view, bool modalWhilePurchaseInProgress)
		{
			_reward = reward;
			_view = view;
			_modalWhilePurchaseInProgress = modalWhilePurchaseInProgress;
		}

		public bool IsViewMustBeModalWhilePurchaseInProgress()
		{
			return _modalWhilePurchaseInProgress;
		}

		public string GetPurchaseHeaderLid()
		{
			// With no view both texts are empty rather than failing.
			return _view != null ? _view.PurchaseHeaderLid : string.Empty;
		}

		public string GetIcon()
		{
			// Looks the auto-clicker up again on each call; the same lookup serves GetNameLid.
			return DataHelper.AutoClicker.Get(_reward.AutoClickerId).Icon;
		}

		public string GetNameLid()
		{
			return DataHelper.AutoClicker.Get(_reward.AutoClickerId).NameLid;
		}

		public string GetPurchaseDescriptionLid()
		{
			return _view != null ? _view.PurchaseDescriptionLid : string.Empty;
		}

		public int GetWorkingSeconds()
		{
			return _reward.WorkingSeconds;
		}

		public bool IsLockedForSale()
		{
			return false;
		}
	}
}
