namespace Sh
{
	/// <summary>
	/// View data of an auto-clicker sold as its own shop good: texts from the good, icon and name
	/// from the auto-clicker settings, working time of the first price option.
	/// </summary>
	public class AutoClickerViewDataDefault : IAutoClickerGoodViewData
	{
		private readonly AutoClickerGoodEntity _good;

		public AutoClickerViewDataDefault(AutoClickerGoodEntity good)
		{
			_good = good;
		}

		public bool IsViewMustBeModalWhilePurchaseInProgress()
		{
			return false;
		}

		public string GetPurchaseHeaderLid()
		{
			return _good.GetGood().PurchaseHeaderLid;
		}

		public string GetIcon()
		{
			return _good.GetAutoClickerData().Icon;
		}

		public string GetNameLid()
		{
			return _good.GetAutoClickerData().NameLid;
		}

		public string GetPurchaseDescriptionLid()
		{
			return _good.GetGood().PurchaseDescriptionLid;
		}

		public int GetWorkingSeconds()
		{
			return _good.GetFirstPurchaseDescription().GetWorkingSeconds();
		}

		public bool IsLockedForSale()
		{
			return !_good.CanBuy();
		}
	}
}
