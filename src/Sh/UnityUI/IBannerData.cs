/*
 * Declares banner content: a shop good, equipment and simple rewards, string keys for the
 * description, background sprite and discount, and the old price.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IBannerData
	{
		IShopGoodEntity GetShopGood();
		IEnumerable<EquipmentTemplate> GetEquipmentRewards();
		IEnumerable<Reward> GetSimpleRewards();
		string GetDescriptionLid();
		string GetBackgroundSpriteName();
		string GetDiscountLid();
		ResourcesCollection GetOldPrice();
	}
}
