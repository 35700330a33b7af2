/*
 * Builds AbilityDescription views inside a given container Transform.
 */
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UI
{
	public interface IAbilityDescriptionFactory
	{
		AbilityDescription CreateAbilityDescription(AbilityEntry entry, Transform container);

		/// <summary>
		/// Beyond the entry, the rune variant also takes the rune id, a removal flag, a disabled
		/// ability and equipment data.
		/// </summary>
		AbilityDescription CreateRuneAbilityDescription(
			AbilityEntry entry, Transform container,
			int runeId, bool canRemoveRune,
			AbilityEntry disabledAbility, EquipmentDataProvider equipmentData);

		AbilityDescription CreateTimeReductionDescription(Transform container);
	}
}
