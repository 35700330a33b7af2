/*
 * Shows one gem slot of an equipment item in one of two states. An empty slot shows slot art
 * loaded from raw bytes; a filled slot shows the socketed gem's icon, rarity colour, gloss and
 * stat icon. Both states take the stat icon from the gem type's first level. Init stores the type
 * and slot so HandleClickFromEquipmentInfo can later open the matching tooltip above the view.
 */
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class GemstoneSlotView : MonoBehaviour
	{
		[SerializeField] private Image _slot;
		[SerializeField] private Image _slotIcon;
		[SerializeField] private GameObject _body;
		[SerializeField] private Image _gemstoneIcon;
		[SerializeField] private Image _gemstoneBlickIcon;
		[SerializeField] private Image _gemstoneStatIcon;

		private Gemstone.Types.GemstoneType _gemstoneType;
		private EquipmentGemstoneSlot _gemstoneSlot;
		
		internal void Init(Gemstone.Types.GemstoneType gemstoneType, EquipmentGemstoneSlot slot)
		{
			_gemstoneType = gemstoneType;
			_gemstoneSlot = slot;

			// The type's definition gives the stat icon and the empty-slot art, so it needs at
			// least one level.
			var gemstone = DataHelper.Gemstones.GetGemstoneByType(gemstoneType);
			var sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(
				DataHelperGemstones.GetStatIcon(gemstone.LevelsList[0].Parameter));
			_slotIcon.sprite = sprite;
			if (slot == null || slot.Gemstone == null)
			{
				_body.SetActive(false);
				_slot.gameObject.SetActive(true);
				// The image stays disabled until the raw icon, named from the gem's icon plus
				// inventorySlot, has loaded; the callback then turns it back on.
				_slot.enabled = false;
				RawIconLoader.LoadWithImmediatelyLoadingFromBytes(_slot, gemstone.Icon + "inventorySlot", () =>
				{
					_slot.enabled = true;
				});
			}
			else
			{
				_body.SetActive(true);
				// The socketed gem is looked up by its own id, so its icon and rarity come from
				// that gem rather than from the type's definition.
				var gemstoneDb = DataHelper.Gemstones.GetGemstone(slot.Gemstone.GemstoneId);
				_gemstoneIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(gemstoneDb.Icon);
				_gemstoneIcon.color = RarityColors.Gemstone[gemstoneDb.Rarity];
				_gemstoneBlickIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(gemstoneDb.IconBlick);
				_gemstoneStatIcon.sprite = sprite;
				_slot.gameObject.SetActive(false);
			}

		}

		public void HandleClickFromEquipmentInfo(GemstoneEquipmentTooltipContent prefab)
		{
			var rectTransform = GetComponent<RectTransform>();
			// The tooltip is placed half the view's height above its pivot, to match the
			// downward-pointing arrow.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(),
				rectTransform.TransformPoint(0f, rectTransform.sizeDelta.y / 2, 0f));
			var content = tooltip.Init(SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Gray);

			// A null slot and a slot without a gem get the text tooltip. A slot with a gem gets the
			// custom content.
			if (_gemstoneSlot == null || _gemstoneSlot.Gemstone == null)
			{
				var gemstone = DataHelper.Gemstones.GetGemstoneByType(_gemstoneType);
				if (gemstone != null)
				{
					content.SetText(Localization.Get("LID.GemstoneSlot.Tooltip.Empty$1", Localization.Get(gemstone.Name)));	
				}
				else
				{
					// With no definition for the type there is no text to show, so the tooltip
					// just opened is closed again.
					tooltip.Hide();
				}
			}
			else
			{
				content.SetCustomContent(prefab,false).Init(_gemstoneSlot);
			} 
		}
	}
}
