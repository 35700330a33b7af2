/*
 * Builds a list entry for a room that can be upgraded, spawning one price view per upgrade
 * resource into a grid and sizing the grid and the entry to fit; its show button moves the camera
 * to the room and selects it in the location.
 */
using Sh.Rooms;
using static Sh.Settings.Resources.Types;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class PossibleGradeRoomItem : MonoBehaviour
    {
        [SerializeField] private Text _roomName;
        [SerializeField] private PriceView _pricePrefab;
        [SerializeField] private GridLayoutGroup _priceGrid;
        private RoomBase _room;
        private int _gridHeight;
        private bool _multyPrice;

        public void Init(RoomBase room)
        {
            _room = room;
            _roomName.text = Localization.Get(_room.Room.Name);
            // Prices sit two per row, so height grows by 55 only on every other item: three prices
            // give rows at the first and third, a grid of 110 and an entry of 190.
            bool inRow = true;
            _multyPrice = !_room.Room.UpgradePrice.ValuesNullOrEmpty && _room.Room.UpgradePrice.ValuesList.Count > 2;
            foreach (var resource in _room.Room.UpgradePrice.ValuesList)
            {
                var priceView = Instantiate(_pricePrefab);
                priceView.Init(resource.Type, resource.Value, Color.white);
                priceView.transform.SetParent(_priceGrid.transform, false);
                if (inRow)
                {
                    _gridHeight += 55;
                }

                inRow = !inRow;
            }

            RectTransform rect = _priceGrid.transform as RectTransform;
            rect.sizeDelta = new Vector2(rect.sizeDelta.x, _gridHeight);
            RectTransform thisRect = transform as RectTransform;
            thisRect.sizeDelta = new Vector2(thisRect.sizeDelta.x, _gridHeight + 80);
        }

        public void OnShowButtonClick()
        {
            Game.Instance.CameraNavigator.TweenTo(_room.GetCenter(), 3);
            Game.Instance.Location.SetState(LocationState.MainStateSelectedRoom.Create(_room));
        }

        public int GetHeight()
        {
            // Adds 20 when the grid holds more than two children, matching the
            // more-than-two-prices test behind PriceMoreTwoItems.
            return (int) (transform as RectTransform).sizeDelta.y + (_priceGrid.transform.childCount > 2 ? 20 : 0);
        }

        public bool PriceMoreTwoItems()
        {
            return _multyPrice;
        }
    }
}
