using System;
using UnityEngine;
using UnityEngine.UI;
using GemstoneType = Sh.Settings.Gemstone.Types.GemstoneType;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment
{
    /// <summary>
    /// One gemstone socket of the chosen item: the slot the gemstones drop into, whether the item
    /// has this socket at all, which type of gemstone fits it, and a shake that points a dragged
    /// gemstone to it. A click goes to the custom handler first; what it leaves goes to the item.
    /// </summary>
    public class EquipmentInfoPanelGemstoneSlotView : MonoBehaviour
    {
        private const float ShakeAngle = 5f;
        private const float ShakeSpeed = 20f;

        [SerializeField]
        private GemstoneSlot _slot;

        [SerializeField]
        private GameObject _activeRoot;

        [SerializeField]
        private GameObject _inactiveRoot;

        [SerializeField]
        private Button _button;

        private Func<GemDragItem, bool> _clickHandler;
        private bool _shaking;

        public GemstoneSlot Slot
        {
            get { return _slot; }
        }

        public bool IsActive { get; private set; }

        public GemstoneType SlotType { get; private set; }

        private void Awake()
        {
            Item.IsEmptySocket = true;
            _button.onClick.AddListener(OnClick);
        }

        private GemDragItem Item
        {
            get { return _slot.GetComponentInChildren<GemDragItem>(true); }
        }

        public void SetActiveState(bool active)
        {
            IsActive = active;
            _activeRoot.SetActive(active);
            _inactiveRoot.SetActive(!active);
            if (!active)
            {
                StopShake();
            }
        }

        public void SetSlotType(GemstoneType type)
        {
            SlotType = type;
        }

        public void SetCustomClickHandler(Func<GemDragItem, bool> clickHandler)
        {
            _clickHandler = clickHandler;
        }

        public void BeginShake()
        {
            _shaking = true;
        }

        public void StopShake()
        {
            _shaking = false;
            transform.localRotation = Quaternion.identity;
        }

        private void Update()
        {
            if (_shaking)
            {
                transform.localRotation = Quaternion.Euler(0f, 0f, Mathf.Sin(Time.time * ShakeSpeed) * ShakeAngle);
            }
        }

        private void OnClick()
        {
            if (!IsActive)
            {
                return;
            }

            var item = Item;
            if (_clickHandler != null && _clickHandler(item))
            {
                return;
            }

            item.OnClick();
        }
    }
}
