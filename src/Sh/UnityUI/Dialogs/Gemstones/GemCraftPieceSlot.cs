/*
 * Holds one craft piece as a drop target and shows it through a child drag item. A drop is only
 * reported through OnDropCraftPiece; the slot does not store the dropped piece itself, so the
 * subscriber must call SetCraftPiece to show it.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class GemCraftPieceSlot : DragItemBase
	{
		[SerializeField]
		private GemDragItem _item;

		private GemCraftPieceData _data;

		public event Action<GemCraftPieceData> OnDropCraftPiece;

		public GemCraftPieceData Data => _data;

		protected void Start()
		{
			SetDropAction(DropGemStoneInSlot);
		}

		public void Clear()
		{
			SetCraftPiece(null);
		}

		public void SetCraftPiece(GemCraftPieceData data)
		{
			// Passing null, as Clear does, hides the item view and leaves Data null.
			_data = data;
			_item.gameObject.SetActive(Data != null);
			if (Data != null)
			{
				_item.gameObject.SetActive(true);
				_item.Init(Data);
			}
		}

		private bool DropGemStoneInSlot(DragItemBase dragGemScroll, DragItemBase itemBase)
		{
			var item = dragGemScroll as GemDragItem;
			if (item == null || item.Type != GemDragItem.GemDragItemType.CraftPiece)
			{
				return false;
			}

			// Only pieces that CanUse accepts, meaning those from the store panel while the room
			// is unlocked, can be dropped here.
			if (itemBase == this && item.GemCraftPieceView.GemCraftPieceData.CanUse() && OnDropCraftPiece != null)
			{
				OnDropCraftPiece.Invoke(item.GemCraftPieceView.GemCraftPieceData);
				return true;
			}

			return false;
		}

		public void UpdateCount()
		{
			// Refreshes only the count badge from the data's current count, for example after
			// ChangeCount. An empty slot is skipped.
			if (Data != null && _item.GemCraftPieceView != null)
			{
				_item.GemCraftPieceView.UpdateCount();
			}
		}
	}
}
