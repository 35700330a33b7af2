/*
 * Renders an equipment item in the gemstone dialog: rarity background, icon with optional tint,
 * selection mark, gemstone overlay and a count badge. Init hands the data to the base view, then
 * RefreshView rebuilds every part from EquipmentData. The gemstone overlay and the counter are
 * created once and reused on later refreshes.
 */
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.Utils;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class EquipmentView : GemDragItemView
	{
		[SerializeField]
		private Image _background;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Image _gemstoneSelectedIcon;

		private RewardSlotCounter _counter;

		private Vector2 _defaultIconSizeDelta;

		private InventoryItemDecoratorEquipmentGemstonesView _gemstonesView;

		public EquipmentData EquipmentData => Data as EquipmentData;
		
		private void Awake()
		{
			// The original size is cached once, so the weapon enlargement below is applied to it
			// and never compounds over refreshes.
			_defaultIconSizeDelta = _icon.rectTransform.sizeDelta;
		}

		internal override void Init(GemDragItemData data)
		{
			base.Init(data);
			RefreshView();
		}

		private void RefreshView()
		{
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background),
				SlotVisualOptions.GemstoneFactory, EquipmentData.Equipment.GetRarity());

			EquipmentData.Equipment.GetIconApplier().Apply(_icon);

			// Coloured icons need the tint material; otherwise the default material and white
			// colour are restored, since the view can be re-initialised with other data.
			if (EquipmentData.Equipment.HasColor())
			{
				_icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
				_icon.color = EquipmentData.Equipment.GetColor();
			}
			else
			{
				_icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
				_icon.color = Color.white;
			}
			
			if (_gemstoneSelectedIcon != null)
			{
				_gemstoneSelectedIcon.gameObject.SetActive(EquipmentData.State == EquipmentData.StateType.Selected);
			}
			
			// Example: a 100 by 100 icon becomes 112 by 112 for a weapon and returns to 100 by 100
			// for anything else.
			if (EquipmentData.Equipment.GetEquipmentType() == EquipmentType.WEAPON_EQUIPMENT)
			{
				_icon.rectTransform.sizeDelta = _defaultIconSizeDelta * 1.12f;
			}
			else
			{
				_icon.rectTransform.sizeDelta = _defaultIconSizeDelta;
			}

			if (_gemstonesView == null)
			{
				var factory = Main.Instance.SpriteStorages.InventoryItemContents;

				_gemstonesView = factory.CreateEquipmentGemstones();
				_gemstonesView.transform.SetParent(transform, true);
				_gemstonesView.transform.localScale = Vector3.one;
				
				// Stretched to the full rect so the overlay covers the whole item.
				_gemstonesView.GetComponent<RectTransform>().SetAnchorsToFullRect();
			}

			_gemstonesView.Init(EquipmentData.Equipment.Entry);

			// The badge appears only for more than one item; a count of 1 or less destroys any
			// existing badge.
			if (EquipmentData.Count() > 1)
			{
				if (_counter == null)
				{
					_counter =
						Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.GetCounterPrefab(SlotCounterType.TopLeftWhite),
							transform, false);
					
					_counter.GetComponent<RectTransform>().SetAnchorsToFullRect();
				}

				_counter.Display(EquipmentData.Count().FormatInt());
			}
			else
			{
				HideCounter();
			}
		}

		internal void HideStones()
		{
			if (_gemstonesView != null)
			{
				_gemstonesView.HideStones();
			}
		}

		public void HideCounter()
		{
			if (_counter != null)
			{
				Destroy(_counter.gameObject);
				_counter = null;
			}
		}

		internal override GemDragItem.GemDragItemType Type()
		{
			return GemDragItem.GemDragItemType.Equipment;
		}

		internal override bool IsDraggable()
		{
			return true;
		}

		internal override void OnBeginDrag(GemDragItem dragItem)
		{
			base.OnBeginDrag(dragItem);

			// The dragged copy shows the equipment without its gemstone markers.
			dragItem.EquipmentView.HideStones();
		}
	}
}
