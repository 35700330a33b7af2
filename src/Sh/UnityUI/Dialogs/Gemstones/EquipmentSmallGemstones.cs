/*
 * Shows small gemstone markers on an equipment item: one marker per gem slot, each coloured by the
 * rarity of the stone in that slot.
 */
using System.Linq;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class EquipmentSmallGemstones : MonoBehaviour
	{
		[SerializeField]
		private SmallGemstone[] _gemstones;

		internal void Init(EquipmentEntry equipment)
		{
			HideStones();

			// Example: with 3 markers, 2 slots and a stone in slot 1, marker 0 shows without icon
			// or blick, marker 1 shows a coloured stone and marker 2 stays hidden. Slots past the
			// marker count are not shown.
			for (var i = 0; i < _gemstones.Length; i++)
			{
				if (equipment.GemstoneSlotsList.Count <= i)
				{
					continue;
				}

				_gemstones[i].GemStoneObject.SetActive(true);

				var gemstone = equipment.GemstonesList.FirstOrDefault(slot => slot.SlotId == i);
				_gemstones[i].GemstoneIcon.gameObject.SetActive(gemstone != null);
				_gemstones[i].BlickIcon.gameObject.SetActive(gemstone != null);
				if (gemstone == null)
				{
					continue;
				}

				_gemstones[i].GemstoneIcon.color =
					RarityColors.GemstoneSmall[DataHelper.Gemstones.GetGemstoneRarity(gemstone.Gemstone.GemstoneId)];
			}
		}

		internal void HideStones()
		{
			for (var i = 0; i < _gemstones.Length; i++)
			{
				_gemstones[i].GemStoneObject.SetActive(false);
			}
		}
		
		[System.Serializable]
		public class SmallGemstone
		{
			public GameObject GemStoneObject;
			public Image GemstoneIcon;
			public Image BlickIcon;
		}
	}
}
