/*
 * Tooltip that shows a localized description built from two numbers and, when its button is
 * clicked, buys the premium shop good or logs an error if there is none.
 */
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class AdditionalGiftsFromPremiumTooltip : BaseTooltip
	{
		[SerializeField] private Text _description;

		public void Init(int fromValie, int toValue)
		{
			_description.text = Localization.Get("LID.AdditionalGiftsTooltip.Description",
					fromValie, toValue);
		}

		public void OnButtonClick()
		{
			PremiumGoodEntity premiumEntity = DataHelper.Shop.GetPremiumShopGoodEntity();
			if (premiumEntity != null)
			{
				premiumEntity.TryPurchase();
			}
			else
			{
				Log.Logger.Error("Premium good are not found!");
			}
		}
	}
}
