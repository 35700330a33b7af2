/*
 * Declares a shop good bonus view state with a play time and a refresh of a bonus view controller.
 */
namespace Sh.UnityUI
{
	public interface IShopGoodBonusViewState
	{
		float GetTimeToPlay();
		void Refresh(ShopGoodBonusViewController bonusViewController);
	}
}
