/*
 * Wraps a stored equipment item and its unit for the gemstone dialog, with a State that decides
 * which tooltip actions a click offers.
 */
using System;
using Sh.Storage;
using Sh.Units;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class EquipmentData : GemDragItemDataWithEvents<EquipmentData>
	{
		private Func<StoredEquipment, bool> _checkActiveState;
		public EquipmentData(StoredEquipment gemstone, Unit unit)
		{
			Equipment = gemstone;
			Unit = unit;
		}
		
		public StateType State { get; set; } = StateType.Default;
		
		public enum StateType
		{
			Default,
			Active,
			Selected
		}

		public Unit Unit { get; private set; }

		public StoredEquipment Equipment { get; private set; }

		private void OnInfoClick()
		{
			var window = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
			window.Init(this);
		}

		/// <summary>
		/// The count comes straight from the stored equipment rather than from a field of this
		/// class.
		/// </summary>
		internal override int Count()
		{
			return Equipment.Count;
		}

		internal override void OnClick(GemDragItemView dragItem)
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<Tooltip.GemstoneRoomTooltip>(dragItem.GetComponentInParent<GuiBase>(), dragItem.transform.position);
			tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Info, OnInfoClick);

			// The tooltip always has Info; Selected adds Remove, Active adds Use, and Default
			// offers Info alone.
			if (State == StateType.Selected)
			{
				tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Remove, OnRemoveClick);
			}
			else if(State == StateType.Active)
			{
				tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Use, OnUseClick);
			}
		}
	}
}
