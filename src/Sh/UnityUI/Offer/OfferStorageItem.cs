/*
 * Shows an offer's storage item inside a small grid cell. Coloured items get the coloured-icon
 * material and their tint. Other items are reset to the default material and white, so a reused
 * view loses any earlier tint. A click opens the item info dialog for the stored item.
 */
using static Sh.Settings.OfferWindowScheme.Types;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
	public class OfferStorageItem : MonoBehaviour
	{
		[SerializeField]
		private OfferSchemeGrid _grid;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Image _background;

		[SerializeField]
		private RectTransform _transform;

		private StoredItem _storedItem;

		public void Init(StoredItem item, CellPosition position)
		{
			_storedItem = item;
			_icon.gameObject.SetActive(true);
			Sh.ResourceLoading.Icons.RawIconLoader.Load(_icon, item.GetIcon(), null);
			if(item.HasColor())
			{
				_icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
				_icon.color = item.GetColor();
			}else{
				_icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
				_icon.color = Color.white;
			}
			var visual = SlotVisualOptions.Default
				.OverrideBackgroundType(SlotColorType.Reward);
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), visual, item.GetRarity());
			// Passing false keeps the view's local layout under its new parent cell, and the zero
			// anchored position centres it on the cell's anchor.
			_transform.SetParent(_grid.GetCell(CellSize.CELL_SIZE_SMALL, position), false);
			_transform.anchoredPosition = Vector2.zero;
		}

		public void OnClick()
		{
			var itemsInfoDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
			itemsInfoDialog.Init(_storedItem, true, false);
		}
	}
}
