/*
 * Shows one room entry in a list. Init fills the title, short description and icon from a room,
 * and stores the room with its under-construction flag. A click passes both values to the handler
 * assigned to RoomSelected. SetCount shows a count badge only when there is more than one copy,
 * and SetSelected toggles a highlight object.
 */
using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    
    public class EditorRoomView : MonoBehaviour {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private Button _button;
        [SerializeField]
        private Text _title;
        [SerializeField]
        private Text _descriptionShort;
        [SerializeField]
        private GameObject _selection;
        [SerializeField]
        private RectTransform _countBg;
        [SerializeField]
        private Text _countValue;

        public Room Room { get; private set; }
        public bool IsUnderConstruction { get; private set; }
        public Action<Room, bool> RoomSelected;

        public void Init(Room roomProto, bool isUnderConstruction) {
            Room = roomProto;
            IsUnderConstruction = isUnderConstruction;
            _title.text = Localization.Get(Room.Name);
            _descriptionShort.text = Localization.Get(Room.ShortDescription);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(Room.Icon);
            // RoomSelected is read when the click happens, so it can be assigned after Init but
            // must be set before the first click.
            _button.onClick.AddListener(() => RoomSelected(Room, IsUnderConstruction));
            SetSelected(false);
        }

        public void SetCount(int count) {
            // For example, 3 shows the badge with the formatted number, while 1 or 0 hides the
            // badge and clears its text.
            if (count > 1) {
                _countBg.gameObject.SetActive(true);
                _countValue.text = StringUtils.FormatInt(count);
            } else {
                _countBg.gameObject.SetActive(false);
                _countValue.text = string.Empty;
            }
        }

        public void SetSelected(bool selected) {
            _selection.SetActive(selected);
        }
    }
}
