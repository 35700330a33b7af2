/*
 * A drop target for one gem dust type: it accepts dust dropped onto it, shows its count, and
 * forwards drops and removals as events.
 */
using System;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class DustSlot : DragItemBase
	{
		[SerializeField]
		private GemDragItem _item;

		[SerializeField]
		private ResourceType _type;

		private GemDustData _data;
		public event Action<GemDustData> OnDropGemDust;

		public event Action<GemDustData> OnRemoveGemDust;

		public ResourceType Type => _type;
		
		/// <summary>
		/// Created on first use with this slot's type and a count of 0, then reused; Reset and
		/// SetGemDust change its count but keep the same object.
		/// </summary>
		private GemDustData Data => _data ?? (_data = new GemDustData(Type, 0));

		private void Start()
		{
			SetDropAction(DropGemDustInSlot);
			Data.State = GemDustData.StateType.Selected;
			Data.OnRemove += dust => OnRemoveGemDust?.Invoke(dust);
		}

		private bool DropGemDustInSlot(DragItemBase dragDust, DragItemBase itemBase)
		{
			var item = dragDust as GemDragItem;
			if (item == null || item.Type != GemDragItem.GemDragItemType.GemDust)
			{
				return false;
			}

			// Rejects drops aimed at another target, dust whose data is already Selected, and
			// drops with no listener, returning false in each of these cases.
			if (itemBase == this && item.GemDustView.DustData.State != GemDustData.StateType.Selected && OnDropGemDust != null)
			{
				OnDropGemDust.Invoke(item.GemDustView.DustData);
				return true;
			}

			return false;
		}
		
		internal void SetGemDust(int count)
		{
			Data.GemDust.Count = count;
			Refresh();
		}

		internal void Reset()
		{
			Data.GemDust.Count = 0;
			Refresh();
		}

		private void Refresh()
		{
			if (Data.GemDust.Count > 0)
			{
				_item.gameObject.SetActive(true);
				_item.Init(_data);
			}
			else
			{
				_item.gameObject.SetActive(false);
			}
		}
	}
}
