/*
 * Lists the caravan slots of one available zone and marks slots whose required grade is above the
 * player's caravan grade as locked. Slot sends and reward refreshes go back to the owner through
 * callbacks set in Init. Init must run before the panel is used, because Update reads the stored
 * zone every frame. Update uses it to show the refresh button once the zone's rewards update time
 * is earlier than server time.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class CaravanAvailablePanel : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _slotsList;

        [SerializeField]
        private RectTransform _refreshRewardsButton;

        [SerializeField]
        private CaravanSlotView _slotPrefab;

        private CaravanStateResponse.Types.CaravanAvailableZone _zone;
        private CaravanZoneSettings _settings;
        private int _currentGrade;
        private Action<int, int> _onSendCaravan;
        private Action<int/*ZoneId*/> _refreshRewardsAction; 

        protected void Update()
        {
            _refreshRewardsButton.gameObject.SetActive(_zone.UpdateRewardsAvailableTime < GameTime.ServerTime);
        }

        private void ShowAvailableCaravans()
        {
            // Rebuilding starts from an empty list, so repeated calls do not stack views. Each
            // settings slot gets a view, and its reward is matched by Index; the reward is null
            // when the zone has none for that slot.
            _slotsList.DestroyChildren();

            foreach (ZoneCaravanSlot slot in _settings.SlotsList)
            {
                CaravanSlotView caravan = Instantiate(_slotPrefab);
                var reward = _zone.RewardsList.FirstOrDefault(item => item.Index == slot.Index);
                caravan.Init(slot, reward, slot.RequiredCaravanGrade > _currentGrade, OnSlotSelected, OnSendCaravan);
                caravan.transform.SetParent(_slotsList, false);
            }
        }

        private void OnSlotSelected(int slotIndex)
        {
            // Selection is exclusive. Every child is set, so only the view whose index matches
            // stays selected.
            for (int i = 0; i < _slotsList.childCount; i++)
            {
                Transform slotTransform = _slotsList.GetChild(i);
                CaravanSlotView caravanSlotView = slotTransform.GetComponent<CaravanSlotView>();
                caravanSlotView.SetSelected(caravanSlotView.GetSlotIndex() == slotIndex);
            }
        }

        public void OnRefreshRewardsClicked()
        {
            if (_refreshRewardsAction != null)
            {
                _refreshRewardsAction(_zone.ZoneId);
                // Update recomputes this button's visibility every frame. It stays hidden only
                // while the zone's update time is not earlier than server time.
                _refreshRewardsButton.gameObject.SetActive(false);
            }
        }

        private void OnSendCaravan(int slotIndex)
        {
            if (_onSendCaravan != null)
            {
                // The owner receives the zone id together with the slot index, since one owner can
                // serve several zone panels.
                _onSendCaravan(_zone.ZoneId, slotIndex);
            }
        }

        public void Init(CaravanStateResponse.Types.CaravanAvailableZone zone, 
            CaravanZoneSettings settings, 
            int currentGrade,
            Action<int/*ZoneId*/> refreshRewards,
            Action<int, int>/*ZoneId, SlotIndex*/ onSendCaravanAction)
        {
            _zone = zone;
            _settings = settings;
            _currentGrade = currentGrade;

            _refreshRewardsAction = refreshRewards;
            _onSendCaravan = onSendCaravanAction;
            
            ShowAvailableCaravans();
        }
    }
}
