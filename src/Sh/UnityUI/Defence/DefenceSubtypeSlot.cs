/*
 * A clickable slot for one defence subtype. It shows the subtype's icon, scales and tints itself
 * when selected, and keeps its applied mark in step with the subtype by handling
 * OnAppliedStateChanged. Init must run before SubtypeId, OnClick or EnableUpgradeArrow, because
 * those read _data. Clear removes the event handler both on re-init and on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Defence;
using System;

namespace Sh.UnityUI.Defence
{
    public class DefenceSubtypeSlot : MonoBehaviour
    {
        [SerializeField]
        private Color _selectedColor;

        [SerializeField]
        private Color _normalColor;

        [SerializeField]
        private float _selectedScale;

        [SerializeField]
        private float _normalScale;

        [SerializeField]
        private GameObject _arrow;

        [SerializeField]
        private GameObject _selectedMark;

        [SerializeField]
        private Image _frame;

        [SerializeField]
        private Image _icon;

        private Data _data;

        public int SubtypeId { get { return _data.DefenceSubtype.Id; } }

        /// <summary>
        /// Calling Clear first removes the handler from any earlier subtype, so reusing the slot
        /// does not leave it subscribed to two records.
        /// </summary>
        public void Init(Data data)
        {
            Clear();
            _data = data;
            _data.DefenceSubtype.OnAppliedStateChanged += OnAppliedStateChanged;
            _selectedMark.SetActive(_data.DefenceSubtype.IsApplied);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(data.DefenceSubtype.Data.Icon);
        }

        public void SetSelected(bool value)
        {
            // Scale is applied evenly on all three axes; for example, _selectedScale 1.2 gives
            // (1.2, 1.2, 1.2).
            transform.localScale = value ? new Vector3(_selectedScale, _selectedScale, _selectedScale) : new Vector3(_normalScale, _normalScale, _normalScale);
            _frame.color = value ? _selectedColor : _normalColor;
        }

        private void Clear()
        {
            // A null _data means no handler was ever added, so there is nothing to remove.
            if (_data == null)
                return;
            _data.DefenceSubtype.OnAppliedStateChanged -= OnAppliedStateChanged;
            _data = null;
        }

        private void OnAppliedStateChanged()
        {
            _selectedMark.SetActive(_data.DefenceSubtype.IsApplied);
        }

        /// <summary>
        /// Unsubscribing here stops the subtype record from calling back into a destroyed slot.
        /// </summary>
        protected void OnDestroy()
        {
            Clear();
        }

        public void OnClick()
        {
            _data.SelectCallback(_data.DefenceSubtype);
        }

        public void EnableUpgradeArrow(bool value)
        {
            _arrow.SetActive(value);
            // While the upgrade arrow shows, the applied mark is hidden even for an applied
            // subtype; hiding the arrow brings the mark back from IsApplied.
            _selectedMark.SetActive(_data.DefenceSubtype.IsApplied && !value);
        }

        /// <summary>
        /// Holds what a slot needs: the subtype, its room, and the callback that OnClick invokes
        /// with that subtype.
        /// </summary>
        public class Data
        {
            public readonly IDefenceSubtypeRecord DefenceSubtype;
            public readonly ArsenalRoom Room;
            public Action<IDefenceSubtypeRecord> SelectCallback;
            public Data(ArsenalRoom room, IDefenceSubtypeRecord defenceSubtype, Action<IDefenceSubtypeRecord> selectCallback)
            {
                Room = room;
                DefenceSubtype = defenceSubtype;
                SelectCallback = selectCallback;
            }
        }
    }
}
