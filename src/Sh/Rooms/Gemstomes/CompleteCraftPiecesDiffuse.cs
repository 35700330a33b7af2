/*
 * Each frame, shows a dust icon anchored over the room while the room's GemstonesRoom reports that
 * a finished diffuse is waiting to be collected. The icon is created the first time it is needed.
 * It is destroyed as soon as that condition ends, or when this component is destroyed.
 */
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms.Gemstomes
{
    public class CompleteCraftPiecesDiffuse : MonoBehaviour
    {
        private RoomBase _room;
        private GemstonesRoom _gemstonesRoom;

        private AnchoredUiObjectWithComponent<RoomCompleteCraftGraphicsHolder> _display;

        private void Awake()
        {
            _room = GetComponent<RoomBase>();
            _gemstonesRoom = GetComponent<GemstonesRoom>();
        }

        private void Update()
        {
            // Without a GemstonesRoom on the same object, nothing is shown.
            bool show = _gemstonesRoom != null && _gemstonesRoom.CanCollectDust();
            if (!show)
            {
                if (_display != null)
                {
                    _display.Destroy();
                    _display = null;
                }
                return;
            }
            
            // The display is created only once and then reused on later frames until it is
            // destroyed.
            if (_display == null)
            {
                _display = Main.Instance.GuiFactory
                    .CreateAnchoredUiObject<RoomCompleteCraftGraphicsHolder>();
                _display.FitInRoom(Sh.UI.UIUtils.LocationUICanvas, _room);
                _display.GetComponent().SetIcon(
                    Main.Instance.SpriteStorages.RoomProgressIcons.GetSprite("dust"));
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
