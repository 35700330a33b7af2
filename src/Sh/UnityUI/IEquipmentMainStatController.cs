/*
 * Describes the main stat of an equipment item: the stat, its name, its formatted value, whether a
 * difference shows and in which direction, and hooks for customising the view and handling clicks.
 */
namespace Sh.UnityUI
{
	public interface IEquipmentMainStatController
	{
		IMainStat GetMainStat();

		string GetLocalizedName();

		string GetFormattedValue();

		bool IsDifferenceVisible();

		DifferenceType GetDifferenceType();

		void CustomizeView(EquipmentMainStatView view);

		void ClickHandler(EquipmentMainStatView view);
	}
}
