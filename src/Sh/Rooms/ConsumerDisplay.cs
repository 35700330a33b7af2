/*
 * Shows a RoomNotEnoughEnergyGraphicsHolder marker over the room while its RoomState is inactive,
 * removes it once the state is active again, and checks this each frame. When rooms are stacked or
 * unstacked, an existing marker is resized to the room's current size.
 */
using System.Collections.Generic;
using Sh.Rooms.StateListeners;
using Sh.UnityUI.LocationObjectsElements;

namespace Sh.Rooms
{
	public class ConsumerDisplay : UnityEngine.MonoBehaviour, IRoomStackListener
	{
		private AnchoredUiObjectWithComponent<RoomNotEnoughEnergyGraphicsHolder> _display;

		private RoomState _state;

		private void Awake()
		{
			_state = gameObject.GetComponent<RoomState>();
		}

		private void Update()
		{
			var needActive = !_state.IsActive;
			// Returns when the marker's presence already matches the state, so the marker is
			// created or destroyed only when the state changes.
			if(needActive == (_display != null))
				return;

			if(!needActive)
			{
				_display.Destroy();
				_display = null;
			}
			else
			{
				_display = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomNotEnoughEnergyGraphicsHolder>();
				_display.FitInRoom( Sh.UI.UIUtils.LocationUICanvas, gameObject.GetComponent<RoomBase>());
			}
		}

		public void OnStack(List<RoomBase> stackedRooms)
		{
		    if (_display != null)
		    {
		        _display.GetAnchoredUiObject().SetSize(GetComponent<RoomBase>().GetSizeInMeters());
		    }
		}

		public void OnUnstack(RoomBase unstackedRoom, bool isSource)
		{
            if (_display != null)
            {
                _display.GetAnchoredUiObject().SetSize(GetComponent<RoomBase>().GetSizeInMeters());
            }
		}

		private void OnDestroy()
		{
			if(_display != null)
			{
				_display.Destroy();
				_display = null;
			}
		}
	}
}
