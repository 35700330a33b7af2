using Sh.UI;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
    /// <summary>
    /// The trophy room: on our location it binds to the trophy manager and asks for the trophy
    /// state, shows a marker while new trophies wait, and a click on it opens them. The pedestals
    /// are the trophy manager's, so the room entry holds nothing of its own.
    /// </summary>
    public class TrophyRoom : MonoBehaviour, IRoomStateHolder
    {
        private RoomBase _room;
        private AnchoredUiObjectWithComponent<RoomCompleteCraftGraphicsHolder> _display;
        private bool _newTrophiesAvailable;

        private void Start()
        {
            _room = GetComponent<RoomBase>();
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.TrophyManager.InitRoom(this);
                // Our castle's answer carries no trophies: the room asks for the trophy state.
                ServerInteraction.Commands.TrophiesCommand.SendGetTrophyState();
            }
        }

        public void Load(ServerInteraction.RoomEntry roomEntry)
        {
        }

        public void Save(ServerInteraction.RoomEntry builder)
        {
        }

        public void InitWithRoomProto(Settings.Room roomProto)
        {
        }

        public void SetNewTrophiesAvailable()
        {
            _newTrophiesAvailable = true;
            if (_display == null && _room != null)
            {
                _display = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomCompleteCraftGraphicsHolder>();
                _display.FitInRoom(UIUtils.LocationUICanvas, _room);
            }
        }

        public void ClearNewTrophiesDisplay()
        {
            _newTrophiesAvailable = false;
            DestroyDisplay();
        }

        public bool CanCollectTrophies()
        {
            return _newTrophiesAvailable && Game.IsOurNormalLocation();
        }

        public void CollectTrophies()
        {
            Main.Instance.GuiManager.ShowDialog<OpenTrophyDialog>().Init(Game.Instance.Location.TrophyManager.GetTrophiesToOpen());
        }

        private void DestroyDisplay()
        {
            if (_display != null)
            {
                _display.Destroy();
                _display = null;
            }
        }

        private void OnDestroy()
        {
            DestroyDisplay();
        }
    }
}
