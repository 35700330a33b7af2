/*
 * Holds a craft piece with its count and the panel it sits in, and decides from the room state
 * whether it can be used, removed or dragged.
 */
using Sh.Rooms.Gemstomes;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	public class GemCraftPieceData : GemDragItemDataWithEvents<GemCraftPieceData>
	{
		private int _count;
		/// <summary>
		/// Fixed at construction, so a piece shown in the other panel needs a new instance.
		/// </summary>
		private readonly StateType _state;

		private readonly GemstonesRoom _room;

		public enum StateType
		{
			InStorePanel,
			InActivePanel,
		}

		public GemCraftPieceData(CraftPiece craftPiece, int count, StateType state, GemstonesRoom room)
		{
			_state = state;
			CraftPiece = craftPiece;
			_count = count;
			_room = room;
		}

		public CraftPiece CraftPiece { get; private set; }

		private void OnInfoClick()
		{
			Main.Instance.GuiManager.ShowDialog<CraftPieceInfoDialog>().Init(CraftPiece);
		}

		internal override int Count()
		{
			return _count;
		}

		public void ChangeCount(int diff)
		{
			// diff may be negative and is not clamped; for example, a count of 3 changed by -1
			// gives 2.
			_count += diff;
		}

		internal override void OnClick(GemDragItemView dragItem)
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<Tooltip.GemstoneRoomTooltip>(dragItem.GetComponentInParent<GuiBase>(), dragItem.transform.position);
			tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Info, OnInfoClick);

			if (CanRemove())
			{
				tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Remove, OnRemoveClick);
			}
			else if (CanUse())
			{
				tooltip.AddButton(Tooltip.GemstoneRoomTooltip.ButtonType.Use, OnUseClick);
			}
		}

		public bool CanRemove()
		{
			return _state == StateType.InActivePanel && !IsRoomLocked();
		}

		public bool CanUse()
		{
			return _state == StateType.InStorePanel && !IsRoomLocked();
		}

		public bool ShouldRenderTransparent()
		{
			return !IsRoomLocked() && !CanUse() && !CanRemove();
		}

		public bool IsDraggable()
		{
			return CanUse() || CanRemove();
		}

		/// <summary>
		/// The room is locked while a diffuse runs or while its dust awaits collection; then
		/// neither Remove nor Use is offered and dragging is off.
		/// </summary>
		private bool IsRoomLocked()
		{
			return _room.HasActiveDiffuseElements() || _room.CanCollectDust();
		}
	}
}
