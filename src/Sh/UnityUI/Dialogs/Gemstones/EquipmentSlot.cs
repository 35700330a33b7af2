/*
 * A drop target that holds one EquipmentData, shows it without gemstones, and raises an event when
 * equipment is dropped onto it.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class EquipmentSlot : DragItemBase
	{
		[SerializeField]
		private GemDragItem _item;

		public event Action<EquipmentData> OnDropEquipment;

		public EquipmentData Data { get; private set; }

		private void Start()
		{
			SetDropAction(DropEquipmentInSlot);
		}

		public void Reset()
		{
			SetData(null, false);
		}

		/// <summary>
		/// Null hides the item. Otherwise the stones are always hidden, and the counter is removed
		/// unless showCounter is true; this runs after Init, so Init cannot recreate the counter.
		/// </summary>
		public void SetData(EquipmentData data, bool showCounter)
		{
			Data = data;
			
			if (Data != null)
			{
				_item.gameObject.SetActive(true);
				_item.Init(Data);
				_item.EquipmentView.HideStones();
				if (!showCounter)
				{
					_item.EquipmentView.HideCounter();
				}
			}
			else
			{
				_item.gameObject.SetActive(false);
			}
		}

		private bool DropEquipmentInSlot(DragItemBase dragItem, DragItemBase itemBase)
		{
			var item = dragItem as GemDragItem;
			if (item == null || item.Type != GemDragItem.GemDragItemType.Equipment)
			{
				return false;
			}

			var data = item.EquipmentView.EquipmentData;
			// Accepts only a drop on this slot itself, and only when a listener exists.
			if (itemBase == this && OnDropEquipment != null)
			{
				OnDropEquipment.Invoke(data);
				return true;
			}

			return false;
		}
	}
}
