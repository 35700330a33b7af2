/*
 * Renders a craft piece slot with a rarity background, icon, count badge and transparency, and
 * copies itself onto the drag item when a drag starts.
 */
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Components;
using  Sh.Rooms.Gemstomes;
using Sh.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class GemCraftPieceView : GemDragItemView
	{
		[SerializeField]
		private Text _countText;

		[SerializeField]
		private GameObject _countObject;

		[SerializeField]
		private Image _background;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private CanvasGroup _canvasGroup;

		private SlotVisualOptions _options;

		public GemCraftPieceData GemCraftPieceData { get; private set; }

		internal override void Init(GemDragItemData data)
		{
			base.Init(data);
			GemCraftPieceData = data as GemCraftPieceData;
			// Data of another type is logged and the view is left unset, with GemCraftPieceData
			// null.
			if (GemCraftPieceData == null)
			{
				Sh.Utils.Log.Logger.Error("GemDragItemData is not CraftPieceData");
				return;
			}
			_canvasGroup.alpha = GemCraftPieceData.ShouldRenderTransparent() ? InactiveStateAlpha : 1;
			UpdateCount();
			// Kept so SetReceivedBackground can change the background from these options; that
			// call needs Init to have run first.
			_options = SlotVisualOptions.GemstoneFactory;
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background),
				_options, GemCraftPieceData.CraftPiece.Rarity);


			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(GemCraftPieceData.CraftPiece.Icon);
		}

		internal override GemDragItem.GemDragItemType Type()
		{
			return GemDragItem.GemDragItemType.CraftPiece;
		}

		internal override void OnBeginDrag(GemDragItem dragItem)
		{
			base.OnBeginDrag(dragItem);

			// The dragged copy gets the same data and hides its count badge.
			dragItem.Init(GemCraftPieceData);
			dragItem.GemCraftPieceView.HideCounter();
		}

		internal void HideCounter()
		{
			_countObject.SetActive(false);
		}

		internal override bool IsDraggable()
		{
			return GemCraftPieceData.IsDraggable();
		}

		public void UpdateCount()
		{
			var count = GemCraftPieceData.Count();
			_countText.text = count.FormatInt();
			// The badge is shown only for counts above 1, so a single piece shows no number.
			_countObject.SetActive(count > 1);
		}


		public void SetReceivedBackground(bool addEmbossBorder)
		{
			// Switches to the non-convex back, applies the emboss flag from addEmbossBorder, then
			// redraws with the piece's rarity.
			_options = _options.SetBackResource(SlotBackResource.NonConvex).SetFlag(SlotFlags.WITH_EMBOSS, addEmbossBorder);
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), _options,
				GemCraftPieceData.CraftPiece.Rarity);
		}
	}

}
