/*
 * Shows a complete-craft marker over a workshop room and checks each frame whether it is needed.
 * The marker is created once when the workshop reports a craft can be collected, and destroyed as
 * soon as it cannot. A room without a WorkshopRoomStateHolder never shows it.
 */
using Sh.UI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
    public class CompleteCraftDisplay : MonoBehaviour
    {
        private RoomBase _room;
        private WorkshopRoomStateHolder _workshop;
        private AnchoredUiObjectWithComponent<RoomCompleteCraftGraphicsHolder> _display;

        private void Awake()
        {
            _room = GetComponent<RoomBase>();
            _workshop = GetComponent<WorkshopRoomStateHolder>();
        }

        void Update()
        {
            bool shouldShow = _workshop != null && _workshop.CanCollectCraft();
            if (!shouldShow)
            {
                if (_display != null)
                {
                    _display.Destroy();
                    _display = null;
                }
            }
            else
            {
                if (_display == null)
                {
                    _display = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomCompleteCraftGraphicsHolder>();
                    _display.FitInRoom(UIUtils.LocationUICanvas, _room);
                    // The icon is set only at creation, from the active craft rules, and a marker
                    // that stays up keeps that icon.
                    _display.GetComponent().SetIcon(_workshop.ActiveCraftRules.CompleteCraftIcon);
                }
            }
        }

        private void OnDestroy()
        {
            if (_display != null)
            {
                _display.Destroy();
                _display = null;
            }
        }
    }
}
