/*
 * On any shown location other than the player's own normal one, places a power display over the
 * room this component sits on, filled from that room's workers. The display is made once in Start
 * and destroyed together with the component.
 */
using System.Linq;
using Sh.UI;
using Sh.Units.Power;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
    /// <summary>
    /// On a visited or scouted location, shows over the barracks the power of the squad that
    /// defends it.
    /// </summary>
    public class VisitBarraksPower : MonoBehaviour
    {
        private AnchoredUiObjectWithComponent<VisitBarraksPowerUiObject> _display;

        private void Start()
        {
            if (!Game.LocationExists() || Game.IsOurNormalLocation())
            {
                return;
            }

            var room = GetComponent<RoomBase>();
            var workers = room != null ? room.GetWorkers() : null;
            // A missing room or a room with no workers gets no display, so _display stays null and
            // OnDestroy does nothing.
            if (workers == null || workers.Empty())
            {
                return;
            }

            _display = Main.Instance.GuiFactory.CreateAnchoredUiObject<VisitBarraksPowerUiObject>();
            _display.FitInRoom(UIUtils.LocationUICanvas, room);
            _display.GetComponent().Init(PowerHelper.FromUnitsWithHeroFromLocation(workers.ToList()));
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
