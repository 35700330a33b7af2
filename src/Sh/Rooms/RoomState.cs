/*
 * Tracks a room's active flag and creation time from a server room entry, and shows or hides a
 * colored selection frame over the room. Selecting builds the frame on the editor or location
 * canvas; deselecting, or disabling the component, destroys it.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
	public class RoomState : MonoBehaviour, IRoomStateHolder
	{
		[field: SerializeField] public bool IsActive { get; private set; }

		public int CreationTime { get; set; }

		public bool OriginalIsUnderConstruction { get; set; }

		private AnchoredUiObjectWithComponent<SelectedRoomGraphicsHolder> _selectedFrame;

		#region Unity

		private void Awake()
		{
			IsActive = true;
		}

		#endregion

		public void Load(RoomEntry roomEntry)
		{
			CreationTime = roomEntry.CreateTime;
			// A room counts as active only when its deactivation time is zero or negative.
			IsActive = roomEntry.DeactivationTime <= 0;
		}

		public void Save(RoomEntry builder)
		{
		}

		public void InitWithRoomProto(Room roomProto)
		{
		}

		public void Select()
		{
			Select(ColorUtils.Selection);
		}

		public void Select(Color color)
		{
			// A repeated Select while a frame exists does nothing, so a new color takes effect
			// only after Deselect.
			if (_selectedFrame == null)
			{
				var guiIsInLocationEditorCamera = Game.Instance.Location.Editor.IsActive;
				var parent = guiIsInLocationEditorCamera ? UIUtils.LocationEditorUICanvas : UIUtils.LocationUICanvas;
				_selectedFrame = Main.Instance.GuiFactory.CreateAnchoredUiObject<SelectedRoomGraphicsHolder>();
				_selectedFrame.GetAnchoredUiObject().MustShowInTutorialView = true;
				_selectedFrame.FitInRoom(parent, GetComponent<RoomBase>());
				_selectedFrame.GetComponent().SetColor(color);
			}
		}

		public void Deselect()
		{
			if (_selectedFrame != null)
			{
				_selectedFrame.Destroy();
				_selectedFrame = null;
			}
		}

		private void OnDisable()
		{
			Deselect();
		}
	}
}
