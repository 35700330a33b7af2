/*
 * Builds mercenary ability description widgets by instantiating one serialized prefab under the
 * given container. Plain ability descriptions also get a type icon looked up by ability id, the
 * time-reduction variant is the bare prefab, and the rune variant logs a warning and then
 * delegates to the plain ability path.
 */
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Crusade.Components;
using UnityEngine;

namespace Sh.UI
{
	public class MercenaryAbilityDescriptionFactory : MonoBehaviour, IAbilityDescriptionFactory
	{
		[SerializeField]
		private MercenaryAbilityDescription _defaultPrefab;

		public AbilityDescription CreateAbilityDescription(AbilityEntry entry, Transform container)
		{
			// Passing false keeps the prefab's local layout relative to the container instead of
			// its world position.
			MercenaryAbilityDescription description = Object.Instantiate(_defaultPrefab, container, false);
			Ability ability = DataHelper.AbilityData.GetAbilityById(entry.AbilityId);
			// Without a mercenary icon id the prefab's default icon is left as is.
			if (ability.MercIconId != null)
			{
				description.SetAbilityTypeIcon(ability.MercIconId);
			}
			return description;
		}

		public AbilityDescription CreateTimeReductionDescription(Transform container)
		{
			return Object.Instantiate(_defaultPrefab, container, false);
		}

		public AbilityDescription CreateRuneAbilityDescription(AbilityEntry entry, Transform container, int runeId, bool canRemoveRune, AbilityEntry disabledAbility, EquipmentDataProvider equipmentData)
		{
			Sh.Utils.Log.Logger.Warning("Rune abilities for mercs not implemented");
			return this.CreateAbilityDescription(entry, container);
		}
	}
}
