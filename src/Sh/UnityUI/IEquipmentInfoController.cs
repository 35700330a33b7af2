/*
 * Declares the central equipment info controller. It gives data, a localized name and six
 * sub-controllers, initialises an inventory slot, and receives AfterInit with the EquipmentInfo.
 */
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IEquipmentInfoController
	{
		EquipmentDataProvider GetData();

		void InitSlot(InventoryItem slot);

		string GetLocalizedName();

		IEquipmentMainStatController GetMainStatController();

		IEquipmentStatsController GetStatsController();

		IEquipmentRestrictionsController GetRestrictionsController();

		IEquipmentAbilityController GetAbilitiesController();

		IEquipmentButtonsController GetButtonsController();

		IEquipmentGemstonesStatsController GetGemstonesController();

		void AfterInit(EquipmentInfo equipmentInfo);
	}
}
