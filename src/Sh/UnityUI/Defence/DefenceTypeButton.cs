/*
 * Drives one defence-type button on the arsenal screen, styled from the type's unlock state and
 * showing its selected subtype's icon, or the default subtype's icon when none is selected. Init
 * takes a Data bundle and subscribes to the room's selected-subtype change and the type's unlock
 * event. Both events rerun Init to refresh the button. A click passes the type id to the callback,
 * and SetSelected only swaps the background sprite.
 */
using Sh.UI;
using Sh.Defence;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
    public class DefenceTypeButton : MonoBehaviour
    {
        /// <summary>
        /// Font sizes for unlocked and locked buttons; each is also written to resizeTextMaxSize.
        /// </summary>
        private const int MAX_FONT_SIZE = 50;
        private const int MIN_FONT_SIZE = 42;

        [SerializeField] private Image _buttonImage;
        [SerializeField] private Image _icon;
        [SerializeField] private Text _text;
        [SerializeField] private GameObject _lockedIcon;
        [SerializeField] private Sprite _selectedSprite;
        [SerializeField] private Sprite _normalSprite;
        [SerializeField] private GameObject _recoloredGameObject;

        private Data _data;

        public int TypeId
        {
            get { return _data.Type.Id; }
        }

        protected void Awake()
        {
            _lockedIcon.SetActive(false);
        }

        public void Init(Data data)
        {
            // Removes handlers from any earlier data, so reruns triggered by the change events do
            // not stack subscriptions.
            Clear();

            _data = data;
            _data.Room.OnSelectedSubtypeChanged += OnSomethingChanged;

            _data.Type.OnUnlocked += OnSomethingChanged;

            _text.text = Localization.Get(data.Type.Data.Name);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(GetIconName());
            var restriction = _data.Type.IsUnlocked();
            bool unlocked = restriction.Available;
            // Locked buttons get the desaturate material, dark grey text and a light outline;
            // unlocked ones get white text with a half-transparent black outline.
            UIUtils.SetImageMaterials(unlocked ? Main.Instance.MaterialsCollection.DefaultUIMaterial : Main.Instance.MaterialsCollection.DesaturateMaterial, _recoloredGameObject);
            _text.color = unlocked ? Color.white : new Color(0.267f, 0.267f, 0.267f);
            _text.GetComponent<Outline>().effectColor = unlocked ? new Color(0f, 0f, 0, .5f) : new Color(1f, 1f, 1f, .68f);
            _text.fontSize = _text.resizeTextMaxSize = unlocked ? MAX_FONT_SIZE : MIN_FONT_SIZE;

            CheckRestrictions();
        }

        private string GetIconName()
        {
            var selected = _data.Type.GetSelectedSubtype();
            if (selected != null)
            {
                return selected.Data.Icon;
            }
            // No subtype selected: uses the subtype whose id is the type's DefaultSubtypeId.
            return DataHelper.DefenceData.GetSubtype(_data.Type.Data.DefaultSubtypeId).Icon;
        }

        /// <summary>
        /// Returns early when no data is set; otherwise it detaches both handlers and drops the
        /// data, and TypeId needs data to be set.
        /// </summary>
        public virtual void Clear()
        {
            if (_data == null)
            {
                return;
            }

            if (_data.Room != null)
            {
                _data.Room.OnSelectedSubtypeChanged -= OnSomethingChanged;
            }

            _data.Type.OnUnlocked -= OnSomethingChanged;
            _data = null;
        }

        private void OnSomethingChanged()
        {
            Init(_data);
        }

        protected void OnDestroy()
        {
            Clear();
        }

        public void OnClick()
        {
            _data.SelectClassIdCallback(_data.Type.Id);
        }

        public void SetSelected(bool value)
        {   
            _buttonImage.sprite = value ? _selectedSprite : _normalSprite;
        }

        /// <summary>
        /// Runs after the styling in Init. It shows the lock icon and, when the type is locked,
        /// replaces the name with the short unlock text.
        /// </summary>
        private void CheckRestrictions()
        {
            var result = _data.Type.IsUnlocked();

            _lockedIcon.SetActive(!result.Available);
            _text.text = result.Available ? Localization.Get(_data.Type.Data.Name) : result.ShortDescription;
        }

        /// <summary>
        /// Bundle of what one button needs; the callback receives the type id on click.
        /// </summary>
        public class Data
        {
            public readonly IDefenceTypeRecord Type;
            public readonly ArsenalRoom Room;
            public readonly System.Action<int> SelectClassIdCallback;

            public Data(ArsenalRoom room, IDefenceTypeRecord type, System.Action<int> selectClassIdCallback)
            {
                Room = room;
                Type = type;
                SelectClassIdCallback = selectClassIdCallback;
            }
        }
    }
}
