/*
 * A slot that holds at most one gemstone and shows it through its drag item. SetGemstone and Clear
 * fill or empty the slot. Gemstones dropped onto it are reported through OnDropGemstone, using the
 * drop handler that Start registers.
 */
using System;
using Sh.Storage;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class GemstoneSlot : DragItemBase
	{
		[SerializeField] private GemDragItem _item;
		/// <summary>
		/// Null whenever the slot is empty, even though _item and its view still exist.
		/// </summary>
		public GemstoneView GemstoneView => Data == null ? null : _item.GemstoneView;
		public GemstoneData Data { get; private set; }
		public event Action<GemstoneData, GemstoneSlot> OnDropGemstone;

		private void Start()
		{
			SetDropAction(DropGemStoneInSlot);
		}

		public void Clear()
		{
			SetGemstone(null);
		}

		internal void SetGemstone(GemstoneData gemstone)
		{
			Data = gemstone;

			if (Data != null)
			{
				_item.gameObject.SetActive(true);
				_item.Init(Data);
				_item.GemstoneView.HideLevelBarAndSelectionIcon();
			}
			else
			{
				_item.Clear();
			}
		}

		/// <summary>
		/// Refuses anything except a gemstone-type GemDragItem dropped onto this slot, and refuses
		/// that too when no one listens. It does not change Data itself; it only passes the dragged
		/// gem's data to the OnDropGemstone subscriber.
		/// </summary>
		private bool DropGemStoneInSlot(DragItemBase dragGemstone, DragItemBase itemBase)
		{
			var gemDragItem = dragGemstone as GemDragItem;
			if (gemDragItem == null || gemDragItem.Type != GemDragItem.GemDragItemType.Gemstone)
			{
				return false;
			}

			var gemstoneData = gemDragItem.GemstoneView.GemstoneData;
			
			if (itemBase == this && OnDropGemstone != null)
			{
				OnDropGemstone.Invoke(gemstoneData, this);
				return true;
			}

			return false;
		}

		public void DisableInternalDrag()
		{
			_item.SetDraggable(false);
		}
	}
}
