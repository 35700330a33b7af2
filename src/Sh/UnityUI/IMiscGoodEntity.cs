/*
 * Declares a miscellaneous shop good with a localized name, an icon name, a background state and
 * optional bonus view states.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public interface IMiscGoodEntity : IShopGoodEntity
	{
		string GetLocalizedName();
		string GetIconName();
		ShopGoodCommon.BackgroundStateView GetBackgroundState();

		/// <summary>
		/// Marked CanBeNull, so callers must handle a null sequence here.
		/// </summary>
		[CanBeNull]
		IEnumerable<IShopGoodBonusViewState> GetBonusViewStates();
	}
}
