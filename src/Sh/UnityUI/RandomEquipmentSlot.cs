/*
 * Shows an equipment icon tinted by rarity, with an optional rarity-colored background. Init loads
 * the icon through a RawIconLoader and keeps the image hidden until the load callback applies the
 * tint from the static rarity table and shows it. The background comes from the slot decorator or
 * from the inventory rarity colors.
 */
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RandomEquipmentSlot : MonoBehaviour
	{
		private static readonly Dictionary<Rarity, Color> _rarityToEquipmentColor;

		[SerializeField]
		private Image _backgroundImage;

		[SerializeField]
		private Image _equipmentImage;

		public void Init(Rarity rarity, string equipmentIcon, bool useSlotDecorator)
		{
			// Reuses a loader already on the object and adds one only when none exists.
			RawIconLoader rawIconLoader = GetComponent<RawIconLoader>() ?? base.gameObject.AddComponent<RawIconLoader>();
			// Hidden so no untinted or previous sprite shows while loading.
			_equipmentImage.gameObject.SetActive(value: false);
			rawIconLoader.Load(_equipmentImage, delegate
			{
				// The indexer throws for a rarity missing from the six-entry table.
				_equipmentImage.color = _rarityToEquipmentColor[rarity];
				_equipmentImage.gameObject.SetActive(value: true);
			}, equipmentIcon);
			// The background image is optional; without it only the icon is set.
			if (_backgroundImage != null)
			{
				if (useSlotDecorator)
				{
					SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_backgroundImage, null, null), SlotVisualOptions.CommanderPathRandomEquipment, rarity);
				}
				else
				{
					_backgroundImage.color = Sh.Utils.RarityColors.InventoryItem[rarity];
				}
			}
		}

		static RandomEquipmentSlot()
		{
			_rarityToEquipmentColor = new Dictionary<Rarity, Color>
			{
				{
					Rarity.COMMON,
					UIUtils.HexToColor("#cdd7d1")
				},
				{
					Rarity.UNCOMMON,
					UIUtils.HexToColor("#a3c73f")
				},
				{
					Rarity.RARE,
					UIUtils.HexToColor("#7dcced")
				},
				{
					Rarity.EPIC,
					UIUtils.HexToColor("#bda0d2")
				},
				{
					Rarity.LEGENDARY,
					UIUtils.HexToColor("#ffa021")
				},
				{
					Rarity.ANCIENT,
					UIUtils.HexToColor("#e60101")
				}
			};
		}
	}
}
