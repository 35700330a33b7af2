/*
 * Colors the rarity tape and writes the localized rarity name, either for equipment (using its
 * type and main stat type too) or for a rune. Either field may be unassigned in the prefab and is
 * then skipped.
 */
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentRarityView : MonoBehaviour
	{
		[SerializeField]
		private Image _rarityTape;
		[SerializeField]
		private Text _rarityText;

		public void Init(EquipmentDataProvider data)
		{
			if (_rarityTape != null)
			{
				_rarityTape.color = EquipmentRarityHelper.GetTapeColor(data.Rarity);
			}
			if (_rarityText != null)
			{
				_rarityText.text = EquipmentRarityHelper.GetLocalizedRarityName(data.Rarity, data.EquipmentType, data.MainStat.Type);
			}
		}

		public void InitForRune(Rarity rarity)
		{
			if (_rarityTape != null)
			{
				_rarityTape.color = EquipmentRarityHelper.GetTapeColor(rarity);
			}
			if (_rarityText != null)
			{
				_rarityText.text = EquipmentRarityHelper.GetLocalizedRuneRarityName(rarity);
			}
		}
	}
}
