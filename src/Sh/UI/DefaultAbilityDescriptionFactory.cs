/*
 * Creates ability description views by instantiating prefabs under the given container, laid out
 * relative to that parent. The plain and time-reduction variants both use the default prefab and
 * never read an entry. The rune variant uses its own prefab and initialises it with the rune
 * looked up by id.
 */
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
namespace Sh.UI
{
    public class DefaultAbilityDescriptionFactory : MonoBehaviour, IAbilityDescriptionFactory
    {
        [SerializeField]
        AbilityDescription _defaultPrefab;
        [SerializeField]
        RuneAbilityDescription _withRunePrefab;
        
        public AbilityDescription CreateAbilityDescription(AbilityEntry entry, Transform container)
        {
            return Instantiate(_defaultPrefab, container, false);
        }

        public AbilityDescription CreateTimeReductionDescription(Transform container)
        {
            return Instantiate(_defaultPrefab, container, false);
        }

        public AbilityDescription CreateRuneAbilityDescription(AbilityEntry entry, Transform container, int runeId, bool canRemoveRune, AbilityEntry disabledAbility, EquipmentDataProvider equipmentData)
        {
            RuneAbilityDescription description = Instantiate(_withRunePrefab, container, false);

            // The entry argument is not passed on. Only the looked-up rune, disabledAbility, the
            // equipment data and canRemoveRune reach InitWithRune.
            description.InitWithRune(DataHelper.Runes.GetRune(runeId), disabledAbility, equipmentData, canRemoveRune);

            return description;
        }
    }
}
